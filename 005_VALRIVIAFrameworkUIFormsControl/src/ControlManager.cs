/*
 * Applies stored resource entries to an UltraGrid and writes some of its settings back. Each entry
 * is keyed by form name, grid name and a column/row pair. The pairs used are: the grid itself,
 * column headers ("H" plus index), group headers ("G" plus index), whole columns (index, "*"),
 * whole rows ("*", index) and single cells (column, row). After applying them, Load hooks
 * row-initialize and resize events that hold columns and rows to minimum sizes. Save writes
 * captions and drop-down column items under the same keys Load reads, and only the first band is
 * handled.
 */
namespace VALRIVIA.Framework.UI.Forms.Control
{
	using System;
	using Infragistics.Shared;
	using Infragistics.Win;
	using Win = Infragistics.Win.UltraWinGrid;
	using Ctl = System.Windows.Forms;
	using VALRIVIA.Framework.Globalization.Localizer;

	//====================================================================
	// 概要
	//--------------------------------------------------------------------
	// フォームレイヤをコントロール単位で処理します。
	//====================================================================
	internal class ControlManager
	{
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
		public ControlManager() : this(null)
		{
		}
		//====================================================================
		// コンストラクタ
		//--------------------------------------------------------------------
		// ○引数
		//   resource : リソースを指定します。
		//====================================================================
		public ControlManager(ResourceCollection resource)
		{
			// With the parameterless constructor this is null, and Load and the event handlers
			// return without doing anything until Resource is set.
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
			// Returning here, before BeginUpdate, means a manager without resources never touches
			// the grid; the cast below throws InvalidCastException for any control that is not an
			// UltraGrid.
			if (Resource == null) return;
			// データグリッドの場合
			Win.UltraGrid grid = (Win.UltraGrid)baseControl;
			// The try/finally pairs BeginUpdate with EndUpdate so drawing resumes even if a lookup
			// or setter throws partway through.
			try
			{
				// 描画を止める
				grid.BeginUpdate();
				// コントロールを読み込む
				ResourceEntity entity = Resource.GetResourceEntity(new ResourceEntity(grid.FindForm().Name, grid.Name));
				// The grid-level entry uses only form and grid names; each property is applied
				// only when the entry carries a value, so absent settings leave the current values
				// in place.
				if (entity != null)
				{
					if (entity.Text != null) grid.Text = entity.Text;
					if (entity.ToolTipText != null)
					{
						Ctl.ToolTip toolTip = new Ctl.ToolTip();
						toolTip.SetToolTip(grid, entity.ToolTipText);
					}
					if (entity.Enabled != null) grid.Enabled = entity.Enabled.Value;
					if (entity.Visible != null) grid.Visible = entity.Visible.Value;
				}
				// ヘッダを読み込む（幅自動変更対応のため最大幅のみ解析）
				for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
				{
					// The row part of the header key is always "0", the same value Save writes, so
					// a caption saved for column 2 is read back from ("H2", "0").
					int j = 0;
					ResourceEntity entity1 = Resource.GetResourceEntity(new ResourceEntity(grid.FindForm().Name, grid.Name, string.Format("H{0}", i), string.Format("{0}", j)));
					if (entity1 != null)
					{
						// A found entry replaces the caption even when its Text is null.
						grid.DisplayLayout.Bands[0].Columns[i].Header.Caption = entity1.Text;
					}
				}
				// グループヘッダを読み込む（幅自動変更対応のため最大幅のみ解析）
				for (int i = 0; i < grid.DisplayLayout.Bands[0].Groups.Count; i++)
				{
					// Group captions follow the same scheme with a "G" prefix, indexed by position
					// in the first band's Groups collection.
					int j = 0;
					ResourceEntity entity1 = Resource.GetResourceEntity(new ResourceEntity(grid.FindForm().Name, grid.Name, string.Format("G{0}", i), string.Format("{0}", j)));
					if (entity1 != null)
					{
						grid.DisplayLayout.Bands[0].Groups[i].Header.Caption = entity1.Text;
					}
				}
				// 列と行を読み込む（幅・高さ自動変更対応のため最大幅・最大高さのみ解析）
				for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
				{
					// 列を読み込む
					ResourceEntity entity1 = Resource.GetResourceEntity(new ResourceEntity(grid.FindForm().Name, grid.Name, string.Format("{0}", i), "*"));
					// The row loop is nested inside the column loop, so each row entry is looked
					// up and applied once per column; for example, 3 columns and 4 rows give 12
					// row lookups and 12 cell lookups.
					SetEntity(grid.DisplayLayout.Bands[0].Columns[i], entity1);
					for (int j = 0; j < grid.Rows.Count; j++)
					{
						// 行を読み込む
						ResourceEntity entity2 = Resource.GetResourceEntity(new ResourceEntity(grid.FindForm().Name, grid.Name, "*", string.Format("{0}", j)));
						SetEntity(grid.Rows[j], entity2);
						// セルを読み込む
						ResourceEntity entity3 = Resource.GetResourceEntity(new ResourceEntity(grid.FindForm().Name, grid.Name, string.Format("{0}", i), string.Format("{0}", j)));
						// Cell entries are applied after the column and row entries that cover the
						// same cell.
						SetEntity(grid.Rows[j].Cells[i], entity3);
					}
				}

				// イベントの登録
				grid.InitializeRow += new Win.InitializeRowEventHandler(OnInitializeRow);
				// Like the InitializeRow subscription above, this one is added on every Load call,
				// so loading the same grid twice runs each handler twice per event.
				grid.AfterRowLayoutItemResized += new Win.AfterRowLayoutItemResizedEventHandler(OnRowLayoutItemResized);
				// コントロールの初期化
				InitializeColumn(grid);
			}
			finally
			{
				// 描画を再開
				grid.EndUpdate();
			}
		}

		//====================================================================
		// プロパティのセーブ
		//--------------------------------------------------------------------
		// ○引数
		//  baseControl : 対象コントロール
		//====================================================================
		public void Save(Ctl.Control baseControl)
		{
			// データグリッドの場合
			Win.UltraGrid grid = (Win.UltraGrid)baseControl;
			// Only first-band header captions, group captions and drop-down column items are
			// written; grid-level, row and cell settings are not saved, and null or empty captions
			// are skipped.
			try
			{
				// ヘッダを書き出す
				for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
				{
					// The row part is fixed at "0" to match the key Load reads for headers and
					// groups.
					int j = 0;
					string caption = grid.DisplayLayout.Bands[0].Columns[i].Header.Caption;
					if (!String.IsNullOrEmpty(caption))
					{
						ResourceEntity entity = new ResourceEntity
						{
							Window = grid.FindForm().Name,
							Control = grid.Name,
							Column = string.Format("H{0}", i),
							Row = string.Format("{0}", j),
							Text = caption
						};
						Resource.Add(entity);
					}
				}
				// グループヘッダを書き出す
				for (int i = 0; i < grid.DisplayLayout.Bands[0].Groups.Count; i++)
				{
					int j = 0;
					string caption = grid.DisplayLayout.Bands[0].Groups[i].Header.Caption;
					if (!String.IsNullOrEmpty(caption))
					{
						ResourceEntity entity = new ResourceEntity
						{
							Window = grid.FindForm().Name,
							Control = grid.Name,
							Column = string.Format("G{0}", i),
							Row = string.Format("{0}", j),
							Text = caption
						};
						Resource.Add(entity);
					}
				}
				// 列と行を書き出す
				for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
				{
					// 列情報を書き出す
					ResourceEntity entity = GetEntity(grid.DisplayLayout.Bands[0].Columns[i]);
					// GetEntity returns an entity only for DropDown-style columns, so other
					// columns are skipped. The key fields are filled in here because GetEntity
					// leaves them unset, and the row part "*" matches the column key Load reads.
					if (entity != null && (!string.IsNullOrEmpty(entity.Text) || entity.Items != null))
					{
						entity.Window = grid.FindForm().Name;
						entity.Control = grid.Name;
						entity.Column = string.Format("{0}", i);
						entity.Row = "*";
						Resource.Add(entity);
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		//====================================================================
		// 項目エンティティの取得
		//--------------------------------------------------------------------
		// ○引数
		//  column : 列情報
		//====================================================================
		private ResourceEntity GetEntity(Win.UltraGridColumn column)
		{
			// Builds a column entry holding the column's value-list items as text/value pairs in
			// list order; for any style other than DropDown it returns null.
			ResourceEntity entity = null;
			if (column.Style == Win.ColumnStyle.DropDown)
			{
				// 列がドロップダウン
				System.Collections.Generic.List<ResourceItem> items = new System.Collections.Generic.List<ResourceItem>();
				for (int i = 0; column.ValueList != null && i < column.ValueList.ItemCount; i++)
				{
					string content = column.ValueList.GetText(i);
					object value = column.ValueList.GetValue(i);
					// The display text becomes the item's content and the data value its value,
					// the pairing SetEntity reverses when it refills a ValueList.
					items.Add(new ResourceItem(content, value));
				}
				entity = new ResourceEntity();
				entity.Items.AddRange(items);
			}
			return entity;
		}
		//====================================================================
		// 項目エンティティの設定
		//--------------------------------------------------------------------
		// ○引数
		//  column : 対象情報
		//  entity : 列情報
		//====================================================================
		private void SetEntity(Win.UltraGridColumn column, ResourceEntity entity)
		{
			// Enabled false makes the column's cells NoEdit, but Enabled true leaves
			// CellActivation as it was; Visible is applied to Hidden inverted.
			if (entity == null) return;
			if (entity.Enabled != null) if (!entity.Enabled.Value) column.CellActivation = Win.Activation.NoEdit;
			if (entity.Visible != null) column.Hidden = !entity.Visible.Value;
			if (entity.MinimumWidth != null) column.MinWidth = entity.MinimumWidth.Value;
			if (column.Style == Win.ColumnStyle.DropDown || column.Style == Win.ColumnStyle.DropDownList)
			{
				// 列がドロップダウン and ドロップダウンリスト
				ValueList vl = null;
				if (entity.MaxLength != null) column.MaxLength = entity.MaxLength.Value;
				if (entity.Items != null && entity.Items.Count > 0)
				{
					// An existing ValueList is cleared and reused, so loading twice does not
					// duplicate items; if the column has no list or a list of another type, a new
					// ValueList with the entity's Key replaces it.
					vl = column.ValueList as ValueList ?? new ValueList { Key = entity.Key };
					vl.ValueListItems.Clear();
					foreach (ResourceItem item in entity.Items) vl.ValueListItems.Add(item.Value, item.Content.ToString());
					column.ValueList = vl;
				}
			}
		}
		//====================================================================
		// 項目エンティティの設定
		//--------------------------------------------------------------------
		// ○引数
		//  row : 対象情報
		//  entity : 行情報
		//====================================================================
		private void SetEntity(Win.UltraGridRow row, ResourceEntity entity)
		{
			// Rows follow the same rule: only Enabled false changes Activation, and Visible is
			// applied to Hidden inverted.
			if (entity == null) return;
			if (entity.Enabled != null) if (!entity.Enabled.Value) row.Activation = Win.Activation.NoEdit;
			if (entity.Visible != null) row.Hidden = !entity.Visible.Value;
		}
		//====================================================================
		// 項目エンティティの設定
		//--------------------------------------------------------------------
		// ○引数
		//  cell : 対象情報
		//  entity : セル情報
		//====================================================================
		private void SetEntity(Win.UltraGridCell cell, ResourceEntity entity)
		{
			if (entity == null) return;
			if (entity.Enabled != null) if (!entity.Enabled.Value) cell.Activation = Win.Activation.NoEdit;
			if (entity.Visible != null) cell.Hidden = !entity.Visible.Value;
			// Drop-down cells get their own ValueList, filled the same way as for columns, with an
			// existing ValueList on the cell cleared and reused.
			if (cell.Column.Style == Win.ColumnStyle.DropDown || cell.Column.Style == Win.ColumnStyle.DropDownList)
			{
				ValueList vl = null;
				if (entity.Items != null && entity.Items.Count > 0)
				{
					vl = cell.ValueList as ValueList ?? new ValueList { Key = entity.Key };
					vl.ValueListItems.Clear();
					foreach (ResourceItem item in entity.Items) vl.ValueListItems.Add(item.Value, item.Content.ToString());
					cell.ValueList = vl;
				}
			}
		}

		//====================================================================
		// 初期化
		//--------------------------------------------------------------------
		// ○引数
		//   control : コントロール
		//====================================================================
		private void InitializeColumn(Win.UltraGrid control)
		{
			// Widens each first-band column to its configured minimum. GetMinimumWidth returns -1
			// when none is set, and no width is below -1, so such columns keep their width; for
			// example, a minimum of 80 with a width of 60 gives 80, while a width of 100 stays
			// 100.
			if (Resource == null) return;
			if (control == null || control.FindForm() == null) return;
			if (control.DisplayLayout == null) return;
			foreach (Win.UltraGridColumn column in control.DisplayLayout.Bands[0].Columns)
			{
				// 列ごとの幅を取得する
				int minWidth = GetMinimumWidth(control, column.Index.ToString());
				if (column.Width < minWidth) column.Width = minWidth;
			}
		}

		//====================================================================
		// 行初期化イベント
		//--------------------------------------------------------------------
		// ○引数
		//   sender : イベント・ソース
		//    e     : イベント引数
		//====================================================================
		private void OnInitializeRow(object sender , Win.InitializeRowEventArgs e)
		{
			// Runs for each row the grid initializes, raising the row's height to the minimum
			// found for its index; -1 from GetMinimumHeight leaves the row unchanged.
			if (Resource == null) return;
			Win.UltraGrid control = (Win.UltraGrid)sender;
			if (control == null || control.FindForm() == null) return;
			// 行ごとの高さを取得する
			int minHeight = GetMinimumHeight(control, e.Row.Index.ToString());
			if (e.Row.Height < minHeight) e.Row.Height = minHeight;

		}

		//====================================================================
		// レイアウト変更後イベント
		//--------------------------------------------------------------------
		// ○引数
		//   sender : イベント・ソース
		//    e     : イベント引数
		//====================================================================
		private void OnRowLayoutItemResized(object sender , Win.AfterRowLayoutItemResizedEventArgs e)
		{
			if (Resource == null) return;
			Win.UltraGrid control = (Win.UltraGrid)sender;
			if (control == null || control.FindForm() == null) return;
			Win.UltraGridColumn column = null;
			Win.UltraGridRow row = null;
			// Resize events can carry a column, a column header or another layout item. For the
			// last, a non-public Row property is read by reflection, and an item without one
			// leaves both column and row null so nothing changes.
			if (e.RowLayoutItem is Win.UltraGridColumn)
			{
				column = (Win.UltraGridColumn)e.RowLayoutItem;
			}
			else if (e.RowLayoutItem is Win.ColumnHeader)
			{
				Win.ColumnHeader header = (Win.ColumnHeader)e.RowLayoutItem;
				column = header.Column;
			}
			else
			{
				System.Reflection.PropertyInfo pi = e.RowLayoutItem.GetType().GetProperty("Row", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				if (pi != null) row = pi.GetValue(e.RowLayoutItem, null) as Win.UltraGridRow;
			}
			if (column != null)
			{
				// 最小幅よりも小さくならない
				int minWidth = GetMinimumWidth(control, column.Index.ToString());

				// The header's non-public RowLayoutColumnInfo is read by reflection to get the
				// label size. For example, with a minimum of 80, a label width of 50 after a drag
				// is reset to 80 on both the column and the label, keeping the label height; with
				// no minimum (-1) nothing changes.
				System.Reflection.PropertyInfo pi = column.Header.GetType().GetProperty("RowLayoutColumnInfo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				Win.RowLayoutColumnInfo rowLayoutColumnInfo = (Win.RowLayoutColumnInfo)pi.GetValue(column.Header, null);
				if (rowLayoutColumnInfo.PreferredLabelSize.Width < minWidth)
				{
					column.Width = minWidth;
					rowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(minWidth, rowLayoutColumnInfo.PreferredLabelSize.Height);
				}
			}
			// Rows are held to the height from GetMinimumHeight the same way.
			if (row != null)
			{
				// 最小高さよりも小さくならない
				int minHeight = GetMinimumHeight(control, row.Index.ToString());
				if (row.Height < minHeight) row.Height = minHeight;
			}
		}

		//====================================================================
		// 最小幅の取得
		//--------------------------------------------------------------------
		// ○引数
		//   control : コントロール
		//   columnIndex : 列番号
		//====================================================================
		private int GetMinimumWidth(Win.UltraGrid control , string columnIndex)
		{
			// The column-specific entry (index, "*") is used first, the grid-wide entry ("*", "*")
			// is the fallback, and -1 means no minimum; for example, a column with no entry of its
			// own under a grid-wide MinimumWidth of 60 returns 60.
			ResourceEntity entity1 = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, columnIndex, "*"));
			if (entity1 == null) entity1 = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, "*", "*"));
			if (entity1 == null || entity1.MinimumWidth == null) return -1;
			return entity1.MinimumWidth.Value;
		}
		//====================================================================
		// 最小高さの取得
		//--------------------------------------------------------------------
		// ○引数
		//   control : コントロール
		//   rowIndex : 行番号
		//====================================================================
		private int GetMinimumHeight(Win.UltraGrid control , string rowIndex)
		{
			// Same lookup for heights: ("*", row index) first, then ("*", "*"), otherwise -1.
			ResourceEntity entity1 = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, "*", rowIndex));
			if (entity1 == null) entity1 = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, "*", "*"));
			if (entity1 == null || entity1.MinimumHeight == null) return -1;
			return entity1.MinimumHeight.Value;
		}
	}
}
