/*
 * Holds proxy settings (a ProxyType, server host, port, username and password) as plain read-write
 * properties with no validation. The constructor sets the type to ProxyType.None and the three
 * strings to empty, so none of them starts out null, while ServerPort stays 0 until it is
 * assigned.
 */
using System;
using System.Net.Sockets;

namespace VALRIVIA.Framework.Net
{
	public class Proxy
	{
        #region Members

        private ProxyType _type;
		private string _server;
		private int _serverPort;
		private string _username;
		private string _password;

        #endregion

        #region Properties

        public ProxyType Type
		{
			get { return this._type; }
			set { this._type = value; }
		}

		public string Server
		{
			get { return this._server; }
			set { this._server = value; }
		}

		public int ServerPort
		{
			get { return this._serverPort; }
			set { this._serverPort = value; }
		}

		public string Username
		{
			get { return this._username; }
			set { this._username = value; }
		}

		public string Password
		{
			get { return this._password; }
			set { this._password = value; }
		}

        #endregion

        #region Constructors

        public Proxy()
		{
			this._type = ProxyType.None;
			this._server = string.Empty;
			this._username = string.Empty;
			this._password = string.Empty;
		}

        #endregion
    }
}
