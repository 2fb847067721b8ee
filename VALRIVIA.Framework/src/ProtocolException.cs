/*
 * Defines a serializable ApplicationException subtype that adds no state; its four constructors
 * pass a message, an inner exception or serialization data straight to the base.
 */
using System;
using System.Runtime.Serialization;

namespace VALRIVIA.Framework.Net
{
	[Serializable()]
	public class ProtocolException : ApplicationException 
	{
		public ProtocolException() : base() { }
		public ProtocolException(string message) : base(message) { }
		public ProtocolException(string message, Exception innerException) : base(message, innerException) { }
		protected ProtocolException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
