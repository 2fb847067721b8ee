using Midarel.RCS.Models.Documents.Data;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// 指示書リストのヘッダー部分に関するビューモデルを表します。
	/// </summary>
	public class ListHeaderViewModel : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// 指示書リストのヘッダー部分。
		/// </summary>
		private readonly IListHeader listHeader;

		#endregion

		#region Constructors

		/// <summary>
		/// <see cref="ListHeaderViewModel"/> クラスの既定の初期化を行います。
		/// </summary>
		/// <param name="listHeader">指示書リストのヘッダー部分。</param>
		public ListHeaderViewModel( IListHeader listHeader )
		{
			// Each property reads through to the header on every get and raises no change
			// notification, so a view shows new values only when it reads again.
			this.listHeader = listHeader;
		}

		#endregion

		#region Properties

		/// <summary>
		/// フロア番号を取得します。
		/// </summary>
		public string FloorName
		{
			get { return this.listHeader.FloorName; }
		}

		/// <summary>
		/// テナント名を取得します。
		/// </summary>
		public string TenantName
		{
			get { return this.listHeader.TenantName; }
		}

		/// <summary>
		/// エリア名を取得します。
		/// </summary>
		public string AreaName
		{
			get { return this.listHeader.AreaName; }
		}

		#endregion
	}
}
