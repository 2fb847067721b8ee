/*
 * Runs one command on a remote host through an rsh-style exchange and returns its output. Execute
 * connects from a local port between 512 and 1023 and writes the client user name, the server user
 * name and the command as NUL-separated fields. It then reads one status byte: 0x01 throws
 * ProtocolException with the server's text, -1 throws a bare ProtocolException, and any other
 * value returns the rest of the stream as a Segment. BeginExecute runs Execute on a delegate
 * thread, and AsyncCallbackExecute raises EndExecute with the result or the error, marshalled
 * through SynchronizingObject when needed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace VALRIVIA.Framework.Net
{
	public class Rsh : Tcp
	{
		private ISynchronizeInvoke _synchronizingObject = null;

		public ISynchronizeInvoke SynchronizingObject
		{
			get { return _synchronizingObject; }
			set { _synchronizingObject = value; }
		}

		public new event EndExecuteEventHandler EndExecute;

		public Rsh()
		{
			ReceiveTimeout = 30000;
			SendTimeout = 30000;
		}

		public delegate void EndExecuteEventHandler(object sender, SegmentEventArgs e);
		private delegate Segment ExecuteDelegate(string server, string username, string command, string clientUsername, int serverPort);

		public IAsyncResult BeginExecute(string server, string username, string command, object state)
		{
			return BeginExecute(server, username, command, string.Empty, state);
		}

		public IAsyncResult BeginExecute(string server, string username, string command, string clientUsername, object state)
		{
			//Default port for connecting to the Remote Shell(rsh) UNIX command
			return BeginExecute(server, username, command, clientUsername, 514, state);
		}

		public IAsyncResult BeginExecute(string server, string username, string command, string clientUsername, int serverPort, object state)
		{
			ExecuteDelegate exec = new ExecuteDelegate(Execute);
			// The caller's state is passed as the async state; the callback takes the delegate
			// from the AsyncResult and calls EndInvoke.
			return exec.BeginInvoke(server, username, command, clientUsername, serverPort, AsyncCallbackExecute, state);
		}

		public Segment Execute(string server, string username, string command)
		{
			return Execute(server, username, command, string.Empty);
		}

		public Segment Execute(string server, string username, string command, string clientUsername)
		{
			//Default port for connecting to the Remote Shell(rsh) UNIX command
			return Execute(server, username, command, clientUsername, 514);
		}

		public Segment Execute(string server, string username, string command, string clientUsername, int serverPort)
		{
			// rsh servers accept requests only from reserved ports, so the client side binds
			// within 512 to 1023.
			base.Connect(server, serverPort, null, 512, 1023);

			List<byte> data = new List<byte>();
			// An empty client user name still yields both of its NULs, so user "u" and command
			// "ls" are sent as 00 00 75 00 6C 73 00.
			data.Add(0x00);
			data.AddRange(Encoding.GetBytes(clientUsername));
			data.Add(0x00);
			data.AddRange(Encoding.GetBytes(username));
			data.Add(0x00);
			data.AddRange(Encoding.GetBytes(command));
			data.Add(0x00);
			Stream.Write(data.ToArray());

			int status = Stream.ReadByte();
			switch (status)
			{
				case -1: throw new ProtocolException();
				case 0x00:
				default:
					System.IO.MemoryStream ms = new System.IO.MemoryStream();
					Stream.WriteTo(ms, false);
					byte[] buffer = ms.ToArray();
					return new Segment(buffer, 0, buffer.Length, false, this.Encoding, System.Net.Sockets.SocketFlags.None);
				case 0x01:
					throw new ProtocolException(Receive().ToString());
			}
		}

		private void AsyncCallbackExecute(IAsyncResult ar)
		{
			// The cast holds because a delegate's BeginInvoke returns a
			// System.Runtime.Remoting.Messaging.AsyncResult whose AsyncDelegate is that delegate.
			ExecuteDelegate delg = (ExecuteDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Segment value = null;
			Exception error = null;
			try
			{
				value = delg.EndInvoke(ar);
			}
			catch (Exception ex)
			{
				// EndInvoke rethrows whatever Execute threw; the error goes to handlers instead,
				// with a null segment.
				error = ex;
			}
			object state = ar.AsyncState;

			EndExecuteEventHandler handler = EndExecute;
			if (handler != null)
			{
				SegmentEventArgs args = new SegmentEventArgs(value, error, state);
				if (_synchronizingObject != null && _synchronizingObject.InvokeRequired)
				{
					_synchronizingObject.Invoke(handler, new object[] { this, args });
				}
				else
				{
					handler(this, args);
				}
			}
		}
	}

}
