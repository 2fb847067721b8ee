using System;

namespace VALRIVIA.Framework
{
	/// <summary>
	/// Base of the framework's and the application's serializable entities.
	/// </summary>
	[Serializable]
	public abstract class AbstractEntity
	{
		/// <summary>
		/// Shallow copy: reference members are shared with the clone, not duplicated.
		/// </summary>
		protected object ShallowClone()
		{
			return this.MemberwiseClone();
		}
	}
}
