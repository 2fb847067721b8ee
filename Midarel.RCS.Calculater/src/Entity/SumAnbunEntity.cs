/*
 * Groups the line-and-tenant apportioning data and the per-meter grand totals in one object; both
 * collections start empty and can be replaced through their setters.
 */
namespace Midarel.RCS.Entity
{
	/// <summary>
	/// テナント按分エンティティ
	/// </summary>
	public class SumAnbunEntity
	{
		/// <summary>
		/// 空調機系按分コレクション
		/// </summary>
		public SumAnbunDataCollection SumAnbunDataCollection { get { return _sumAnbunDataCollection; } set { _sumAnbunDataCollection = value; } }
		private SumAnbunDataCollection _sumAnbunDataCollection = new SumAnbunDataCollection();
		/// <summary>
		/// テナント按分コレクション
		/// </summary>
		public SumAnbunTotalCollection SumAnbunTotalCollection { get { return _sumAnbunTotalCollection; } set { _sumAnbunTotalCollection = value; } }
		private SumAnbunTotalCollection _sumAnbunTotalCollection = new SumAnbunTotalCollection();

		/// <summary>
		/// 内容を消去します。
		/// </summary>
		public void Clear()
		{
			// Empties the current collections in place instead of creating new ones, so any other
			// holder of these collection references sees them emptied too.
			_sumAnbunDataCollection.Clear();
			_sumAnbunTotalCollection.Clear();
		}
	}


}
