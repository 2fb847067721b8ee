/*
 * Typed collection of CommonDataEntity cells, which CommonEntity.GetData binary-searches by No.
 */
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity
{
	public class CommonDataCollection : GenericCollection<CommonDataEntity>
	{
		#region ◆コンストラクタ◆
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommonDataCollection() { }

		#endregion
	}
}
