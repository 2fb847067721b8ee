/*
 * Shows per-cell help text from the resource collection in a status strip item while the user
 * moves around an UltraGrid. Load subscribes two handlers to the grid. Entering a cell looks up
 * the entry keyed by form, grid, column index and row index and puts its Text in the item. Leaving
 * a cell shows the form-level entry keyed by form name and "*", or clears the item if there is
 * none. Both the item and the resource collection must be set before Load, because Load subscribes
 * nothing when either is null.
 */
namespace VALRIVIA.Framework.UI.Forms.Control
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using Win = Infragistics.Win.UltraWinGrid;
	using Ctl = System.Windows.Forms;
	using VALRIVIA.Framework.Globalization.Localizer;

	/// <summary>
	/// ステータスストリップ針路を処理します。
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1501")]
	internal class StatusStripManager
	{
		/// <summary>
		/// ステータスストリップ項目を取得または設定します。
		/// </summary>
		private Ctl.ToolStripItem _statusStripItem = null;
		/// <summary>
		/// ステータスストリップ項目を取得または設定します。
		/// </summary>
		[Description("フォーム内に格納されている ToolStripLabel コントロールを取得します。")]
		[Category("フレームワーク拡張")]
		public Ctl.ToolStripItem StatusStripItem { get { return _statusStripItem; } set { _statusStripItem = value; } }
		/// <summary>
		/// リソースを取得または設定します。
		/// </summary>
		private ResourceCollection _resource = null;
		/// <summary>
		/// リソースを取得または設定します。
		/// </summary>
		public ResourceCollection Resource { get { return _resource; } set { _resource = value; } }

		//====================================================================
		// コンストラクタ
		//====================================================================
		public StatusStripManager() : this(null , null)
		{
		}
		//====================================================================
		// コンストラクタ
		//--------------------------------------------------------------------
		// ○引数
		//   statusStrip : ステータスストリップ
		//   resource : リソース
		//====================================================================
		public StatusStripManager(Ctl.ToolStripItem statusStrip , ResourceCollection resource)
		{
			// The parameterless constructor leaves both null, so Load does nothing until both
			// properties are set.
			_statusStripItem = statusStrip;
			_resource = resource;
		}

		//====================================================================
		// プロパティのロード
		//--------------------------------------------------------------------
		// ○引数
		//  baseControl : 対象コントロール
		//====================================================================
		public void Load(Ctl.Control baseControl)
		{
			// The cast below throws for controls that are not UltraGrids, and each Load call adds
			// another pair of subscriptions.
			if (Resource == null || StatusStripItem == null) return;
			// データグリッドの場合
			Win.UltraGrid grid = (Win.UltraGrid)baseControl;
			// アクティブセルが移動した場合
			grid.BeforeCellActivate += new Win.CancelableCellEventHandler(OnEnteredCell);
			// アクティブセルから移動した場合
			grid.BeforeCellDeactivate += new CancelEventHandler(OnLeaveCell);
		}
		//====================================================================
		// アクティブセルが移動した場合
		//--------------------------------------------------------------------
		// ○引数
		//   sender : イベント・ソース
		//    e     : イベント引数
		//====================================================================
		private void OnEnteredCell(object sender , Win.CancelableCellEventArgs e)
		{
			if (Resource == null || StatusStripItem == null) return;
			Win.UltraGrid grid = (Win.UltraGrid)sender;
			if (grid == null || grid.FindForm() == null) return;
			Win.UltraGridCell cell = e.Cell;
			// The key uses the same column/row index shape as the cell entries ControlManager.Load
			// reads; for example, column 2 of row 5 is looked up as ("2", "5"). With no entry the
			// item keeps its previous text, and e.Cancel is never set, so activation proceeds.
			ResourceEntity entity1 = Resource.GetResourceEntity(new ResourceEntity(grid.FindForm().Name, grid.Name, cell.Column.Index.ToString(), cell.Row.Index.ToString()));
			if (entity1 != null) StatusStripItem.Text = entity1.Text;
		}
		//====================================================================
		// アクティブセルから移動した場合
		//--------------------------------------------------------------------
		// ○引数
		//   sender : イベント・ソース
		//    e     : イベント引数
		//====================================================================
		private void OnLeaveCell(object sender , CancelEventArgs e)
		{
			if (Resource == null || StatusStripItem == null) return;
			Win.UltraGrid grid = (Win.UltraGrid)sender;
			if (grid == null || grid.FindForm() == null) return;
			ResourceEntity entity1 = Resource.GetResourceEntity(new ResourceEntity(grid.FindForm().Name , "*"));
			// Unlike entering a cell, a missing entry here clears the text, so the last cell's
			// text does not linger.
			StatusStripItem.Text = (entity1 == null) ? string.Empty : entity1.Text;
		}
	}
}
