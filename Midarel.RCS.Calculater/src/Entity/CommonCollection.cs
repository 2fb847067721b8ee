/*
 * Typed collection of CommonEntity rows; Sort and BinarySearch order them by No.
 */
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity
{
	public class CommonCollection : GenericCollection<CommonEntity>
	{
		#region ◆コンストラクタ◆
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommonCollection() { }

		#endregion

	}
}
