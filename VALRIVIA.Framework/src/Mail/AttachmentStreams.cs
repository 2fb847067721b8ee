using System.Collections;

namespace VALRIVIA.Framework.Net.Mail
{
	/// <summary>
	/// Encapsulates a collection of AttachmentStream objects.
	/// </summary>
	public class AttachmentStreams : ArrayList
	{
		#region Properties

		/// <summary>
		/// Indexer property used to get or set an AttachmentStream at a given index in the collection.
		/// </summary>
		public new AttachmentStream this[int index]
		{
			// Casts, so foreign objects added through the base ArrayList throw
			// InvalidCastException here.
			get { return (AttachmentStream)base[index]; }
			// The setter accepts only AttachmentStream through its signature.
			set { base[index] = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds an AttachmentStream to the collection at the end of the current collection.
		/// </summary>
		/// <param name="value">The AttachmentStream to add to the end of the current collection.</param>
		/// <returns>The index at which the value has been added.</returns>
		public int Add(AttachmentStream value)
		{
			// Returns the new element's index.
			return base.Add(value);
		}

		#endregion
	}
}
