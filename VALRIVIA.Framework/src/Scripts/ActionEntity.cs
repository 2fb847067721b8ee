using System;
using System.ComponentModel;
using System.Net.Sockets;
using VALRIVIA.Framework.Collections;
using System.Xml.Serialization;

namespace VALRIVIA.Framework.Net.Scripts
{
	/// <summary>
	/// One scripted step: the request sent to a device, the response expected back, and how
	/// failures are handled.
	/// </summary>
	public class ActionEntity : AbstractEntity
	{
		#region Members

		private string _identifier;
		private Block _block;
		private Service _service;
		private string _request;
		private string _response;
		private int _retry;
		private bool _ignoreException;
        private string _exceptionMessage;
		private string _progress;

		#endregion

		#region Properties

        /// <summary>
        /// Gets or sets a value indicating the identifier associated with the action. 
        /// The identifier allows you to explicitly reference the action in another context. 
        /// </summary>
        [DefaultValue(null)]
		public string Identifier
		{
			get { return this._identifier; }
			set { this._identifier = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating the block associated with the action.
        /// </summary>
        [DefaultValue(Block.None)]
		public Block Block
		{
			get { return this._block; }
			set { this._block = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating the service associated with the action.
        /// </summary>
        [DefaultValue(Service.None)]
		public Service Service
		{
			get { return this._service; }
			set { this._service = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating the request associated with the action.
        /// </summary>
        [DefaultValue(null)]        
		public string Request
		{
			get { return this._request; }
			set { this._request = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating the response associated with the action.
        /// </summary>
        [DefaultValue(null)]        
		public string Response
		{
			get { return this._response; }
			set { this._response = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating the number of retries to perform before
        /// declaring the action incapable of executing.
        /// </summary>
        [DefaultValue(0)]
		public int Retry
		{
			get { return this._retry; }
			set { this._retry = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating whether to throw exception if present 
        /// or ignore when executing the action.
        /// </summary>
        [DefaultValue(false)]
		public bool IgnoreException
		{
			get { return this._ignoreException; }
			set { this._ignoreException = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the message to display to the user 
        /// if an exception is thrown.
        /// </summary>
        public string ExceptionMessage
        {
            get { return this._exceptionMessage; }
            set { this._exceptionMessage = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the progress to display to the user 
        /// if the specific action is executing.
        /// </summary>
        [DefaultValue(null)]
		public string Progress
		{
			get { return this._progress; }
			set { this._progress = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shallow copy: reference members are shared with the clone, not duplicated.
		/// </summary>
		public ActionEntity Clone()
		{
			return (ActionEntity) this.ShallowClone();
		}

		#endregion
	}
}
