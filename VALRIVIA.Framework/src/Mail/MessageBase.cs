using System;
using System.IO;

namespace VALRIVIA.Framework.Net.Mail
{
	/// <summary>
	/// An mail message, useful for both sending and storing read messages locally.
	/// </summary>
	public abstract class MessageBase
	{
		#region Properties

		/// <summary>
		/// Returns a bool indicating whether the message is still on the server.
		/// </summary>
		/// <value>The type is <see langword="bool"/>.</value>
		protected virtual bool Connected
		{
			// Nothing in the class sets this field, so the property returns its default value.
			get { return _connected; }
		}

		/// <summary>
		/// Gets or sets a bool indicating whether the message has been read/retrieved from the server.
		/// </summary>
		public bool Complete
		{
			get { return _complete; }
			set { _complete = value; }
		}

		/// <summary>
		/// Gets or sets a bool indicating whether the message should be deleted from the server when the connection is closed.
		/// </summary>
		public virtual bool Delete
		{
			get { return _delete; }
			set { _delete = value; }
		}

		public string Uid
		{
			get { return _uid; }
			protected set { _uid = value; }
		}

		/// <summary>
		/// Gets the message ID.
		/// </summary>
		public string Id
		{
			get { return _id; }
			protected set { _id = value; }
		}

		/// <summary>
		/// Gets the size of the message in bytes.  Returns 0 if the message has been fully read or it was created locally.
		/// </summary>
		public long Size
		{
			get { return _size; }
			protected set { _size = value; }
		}

		/// <summary>
		/// Retrieves the message stream.  Instantiates the MessageStream if needed.
		/// </summary>
		public virtual MessageStream Message
		{
			get { return _message; }
		}

		/// <summary>
		/// Returns the message raw stream.
		/// </summary>
		public virtual Stream Stream
		{
			get { return _stream; }
			protected set { _stream = value; }
		}

		/// <summary>
		/// Returns the UseMemoryStreams bool indicating whether the MessageStream was constructed with the useMemoryStreams
		/// bool set to true.
		/// </summary>
		/// <value>The type is <see langword="bool"/>.</value>
		protected virtual bool UseMemoryStreams
		{
			get { return _useMemoryStreams; }
		}

		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public Exception Exception
		{
			get { return _exception; }
		}

		#endregion

		private bool _connected;
		private bool _complete;
		private bool _delete;
		private string _uid;
		private string _id;
		private long _size;
		private MessageStream _message;
		private Stream _stream;
		private bool _useMemoryStreams;
		private object _tag;
		private Exception _exception;

		/// <summary>
		/// Protected, so only derived classes can create messages.
		/// </summary>
		protected MessageBase()
		{
		}
	}
}
