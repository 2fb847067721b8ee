/*
 * Runs one command on a remote host over a single TCP connection and returns its output. Execute
 * connects, writes a NUL-separated request of user name, password and command, reads one status
 * byte, and then either returns everything after that byte as a Segment or throws
 * ProtocolException. BeginExecute runs Execute on a delegate thread, and AsyncCallbackExecute ends
 * that call and raises EndExecute, through SynchronizingObject when marshalling is needed. The
 * inherited connect methods are blocked, so a connection is opened only by Execute.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace VALRIVIA.Framework.Net
{
	public class Rexec : Tcp
	{
		/// <summary>
		/// When this is set and its InvokeRequired is true, EndExecute is raised through its
		/// Invoke; otherwise handlers run on the thread that finished the call.
		/// </summary>
		private ISynchronizeInvoke _synchronizingObject = null;

		public ISynchronizeInvoke SynchronizingObject
		{
			get { return _synchronizingObject; }
			set { _synchronizingObject = value; }
		}

		public new event EndExecuteEventHandler EndExecute;

		public Rexec()
		{
			ReceiveTimeout = 30000;
			SendTimeout = 30000;
		}

		public new IAsyncResult BeginConnect(string server, int serverPort, string client, int clientPortMin, int clientPortMax, object state)
		{
			// Connecting happens only inside Execute, which calls base.Connect itself, so the
			// public connect overloads always throw.
			throw new System.InvalidOperationException();
		}

		public new void Connect(string server, int serverPort, string client, int clientPortMin, int clientPortMax)
		{
			throw new System.InvalidOperationException();
		}
		
		public delegate void EndExecuteEventHandler(object sender, SegmentEventArgs e);
		private delegate Segment ExecuteDelegate(string server, string username, string password, string command, int serverPort);

		public IAsyncResult BeginExecute(string server, string username, string password, string command, object state)
		{
			return BeginExecute(server, username, password, command, -1, state);
		}

		public IAsyncResult BeginExecute(string server, string username, string password, string command, int serverPort, object state)
		{
			ExecuteDelegate exec = new ExecuteDelegate(Execute);
			// The caller's state is passed as the async state; the callback takes the delegate
			// from the AsyncResult and calls EndInvoke.
			return exec.BeginInvoke(server, username, password, command, serverPort, AsyncCallbackExecute, state);
		}

		public Segment Execute(string server, string username, string password, string command)
		{
			return Execute(server, username, password, command, -1);
		}

		public Segment Execute(string server, string username, string password, string command, int serverPort)
		{
			base.Connect(server, serverPort, null, 0, 0);

			List<byte> data = new List<byte>();
			// With a one-byte-per-character encoding, user "u", password "p" and command "ls" give
			// 00 75 00 70 00 6C 73 00, eight bytes in all.
			data.Add(0x00);
			data.AddRange(Encoding.GetBytes(username));
			data.Add(0x00);
			data.AddRange(Encoding.GetBytes(password));
			data.Add(0x00);
			data.AddRange(Encoding.GetBytes(command));
			data.Add(0x00);
			Stream.Write(data.ToArray());

			int status = Stream.ReadByte();
			switch (status)
			{
				case -1: throw new ProtocolException();
				case 0x00:
				// 0x00 and any other value except -1 and 0x01 share this branch; the status byte
				// has already been consumed, so the Segment holds only what follows it.
				default:
					System.IO.MemoryStream ms = new System.IO.MemoryStream();
					Stream.WriteTo(ms, false);
					byte[] buffer = ms.ToArray();
					return new Segment(buffer, 0, buffer.Length, false, this.Encoding, System.Net.Sockets.SocketFlags.None);
				case 0x01:
					// On 0x01 the text received after the status byte becomes the exception
					// message.
					throw new ProtocolException(Receive().ToString());
			}
		}

		private void AsyncCallbackExecute(IAsyncResult ar)
		{
			ExecuteDelegate delg = (ExecuteDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
			Segment value = null;
			Exception error = null;
			try
			{
				value = delg.EndInvoke(ar);
			}
			catch (Exception ex)
			{
				// A failed execute is reported through EndExecute with a null segment and the error.
				error = ex;
			}
			object state = ar.AsyncState;

			// Copying to a local means a handler removed after the null check cannot cause a
			// NullReferenceException.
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
