/*
 * Applies localized resource settings to an Infragistics UltraGrid when its form loads, and writes
 * the grid's header captions and drop-down items back to the resource collection on save. Every
 * lookup builds a ResourceEntity key from the form name, the grid name and column/row strings:
 * "H{n}" with row "0" for column headers, "G{n}" for groups, the column index with row "*" for
 * column settings, and "*" for grid-wide fallbacks. Load also attaches row-initialization and
 * row-layout resize handlers, which raise row heights and column widths to configured minimums
 * through GetMinimumWidth and GetMinimumHeight. Only band 0 is read or changed.
 */
namespace VALRIVIA.Framework.UI.Forms.Control
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.ComponentModel;

	using VALRIVIA.Framework;
	using VALRIVIA.Framework.Globalization.Localizer;

	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win;

	/// <summary>
	/// コントロールマネージャクラスです.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class ControlManager
	{
		/// <summary>
		/// <see cref="ResourceCollection"/> を取得、設定します。
		/// </summary>
		private ResourceCollection _resource;
		/// <summary>
		/// When null, Load and both event handlers return without changing the grid; Save calls
		/// Resource.Add and so needs it set.
		/// </summary>
		public ResourceCollection Resource
		{
			get { return _resource; }
			set { _resource = value; }
		}

		/// <summary>
		/// デフォルトコンストラクタです.
		/// </summary>
		public ControlManager()
			: this(null)
		{
		}

		/// <summary>
		/// <see cref="ResourceCollection"/> を指定してインスタンスを初期化します。
		/// </summary>
		/// <param name="resource"></param>
		public ControlManager(ResourceCollection resource)
		{
			_resource = resource;
		}

		/// <summary>
		/// フォームの読み込み時に制御を行います。
		/// </summary>
		/// <param name="baseControl">呼び出し基となる Control インスタンスです。</param>
		public void Load(Control baseControl)
		{
			// Returning here also skips attaching the handlers, so minimum sizes are never
			// enforced for this grid.
			if (Resource == null)
			{
				return;
			}

			// The cast throws InvalidCastException for a non-UltraGrid control; it runs before the
			// try, so no BeginUpdate/EndUpdate pair is started.
			UltraGrid control = (UltraGrid)baseControl;

			try
			{
				// Paired with EndUpdate in the finally block so the grid is redrawn once, even if
				// a lookup throws partway through.
				control.BeginUpdate();

				ResourceEntity entity;
				// The two-part key addresses the grid as a whole; FindForm() must return the
				// hosting form or this throws.
				entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name));

				if (entity != null)
				{
					if (entity.Text != null)
					{
						control.Text = entity.Text;
					}

					if (entity.ToolTipText != null)
					{
						// A new ToolTip is created on each call and is not kept in a field.
						ToolTip toolTip1 = new ToolTip();
						toolTip1.SetToolTip(control, entity.ToolTipText);
					}

					// Enabled and Visible are nullable; null leaves the grid's current value
					// unchanged.
					if (entity.Enabled != null)
					{
						control.Enabled = entity.Enabled.Value;
					}

					if (entity.Visible != null)
					{
						control.Visible = entity.Visible.Value;
					}
				}

				// Column 2's caption, for example, is looked up with column "H2" and row "0"; the
				// row part is always "0" here and in Save.
				for (int iColIndex = 0; iColIndex <= control.DisplayLayout.Bands[0].Columns.Count - 1; iColIndex++)
				{
					int iRowIndex = 0;
					entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, string.Format("H{0}", iColIndex), string.Format("{0}", iRowIndex)));

					if (entity != null)
					{
						control.DisplayLayout.Bands[0].Columns[iColIndex].Header.Caption = entity.Text;
					}
				}

				// Group headers follow the same scheme with a "G" prefix, so group 1 uses column
				// "G1", row "0".
				for (int group = 0; group <= control.DisplayLayout.Bands[0].Groups.Count - 1; group++)
				{
					int iRowIndex = 0;
					entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, string.Format("G{0}", group), string.Format("{0}", iRowIndex)));

					if (entity != null)
					{
						control.DisplayLayout.Bands[0].Groups[group].Header.Caption = entity.Text;
					}
				}
				// Column-wide settings use row "*". SetEntity already applies Enabled, Visible,
				// MinimumWidth and drop-down items; the checks below repeat the Enabled and
				// Visible assignments. A null entity leaves the column unchanged.
				for (int iColIndex = 0; iColIndex <= control.DisplayLayout.Bands[0].Columns.Count - 1; iColIndex++)
				{
					entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, string.Format("{0}", iColIndex), "*"));
					SetEntity(control.DisplayLayout.Bands[0].Columns[iColIndex], entity);

					if (entity != null)
					{
						if (entity.Enabled != null)
						{
							if (entity.Enabled.Value == false)
							{
								// Only a false value acts: cells become NoEdit, while true does
								// not restore any earlier activation.
								control.DisplayLayout.Bands[0].Columns[iColIndex].CellActivation = Activation.NoEdit;
							}
						}

						if (entity.Visible != null)
						{
							control.DisplayLayout.Bands[0].Columns[iColIndex].Hidden = !entity.Visible.Value;
						}
					}
				}

				// Each Load call adds another subscription; the handlers read Resource at event
				// time.
				control.InitializeRow += OnInitializeRow;
				control.AfterRowLayoutItemResized += OnRowLayoutItemResized;
				// Widens existing columns now; later row creation and resizes are covered by the
				// two handlers.
				InitializeColumn(control);
			}
			finally
			{
				control.EndUpdate();
			}
		}

		/// <summary>
		/// フォームの保存時に制御を行います。
		/// </summary>
		/// <param name="baseControl">呼び出し基となる Control インスタンスです。</param>
		public void Save(Control baseControl)
		{
			UltraGrid control = (UltraGrid)baseControl;

			try
			{
				// Keys mirror those read in Load, so a saved caption is found again on the next
				// Load; empty or null captions are not stored.
				for (int iColIndex = 0; iColIndex <= control.DisplayLayout.Bands[0].Columns.Count - 1; iColIndex++)
				{
					int iRowIndex = 0;
					string text = control.DisplayLayout.Bands[0].Columns[iColIndex].Header.Caption;

					if (string.IsNullOrEmpty(text) == false)
					{
						ResourceEntity entity;

						entity = new ResourceEntity();
						entity.Window = control.FindForm().Name;
						entity.Control = control.Name;
						entity.Column = string.Format("H{0}", iColIndex);
						entity.Row = string.Format("{0}", iRowIndex);
						entity.Text = text;

						Resource.Add(entity);
					}
				}

				for (int group = 0; group <= control.DisplayLayout.Bands[0].Groups.Count - 1; group++)
				{
					int iRowIndex = 0;
					string text = control.DisplayLayout.Bands[0].Groups[group].Header.Caption;

					if (string.IsNullOrEmpty(text) == false)
					{
						ResourceEntity entity;

						entity = new ResourceEntity();
						entity.Window = control.FindForm().Name;
						entity.Control = control.Name;
						entity.Column = string.Format("G{0}", group);
						entity.Row = string.Format("{0}", iRowIndex);
						entity.Text = text;

						Resource.Add(entity);
					}
				}
				// GetEntity returns an entity only for DropDownList columns, and its Items is
				// always non-null, so every such column is stored, even one with zero items.
				for (int iColIndex = 0; iColIndex <= control.DisplayLayout.Bands[0].Columns.Count - 1; iColIndex++)
				{
					ResourceEntity entity = GetEntity(control.DisplayLayout.Bands[0].Columns[iColIndex]);

					if (entity != null)
					{
						if (string.IsNullOrEmpty(entity.Text) == false || entity.Items != null)
						{
							entity.Window = control.FindForm().Name;
							entity.Control = control.Name;
							entity.Column = string.Format("{0}", iColIndex);
							entity.Row = "*";

							Resource.Add(entity);
						}
					}
				}
			}
			catch (Exception)
			{
				// Rethrowing with a bare throw keeps the original stack trace.
				throw;
			}
		}

		/// <summary>
		/// <see cref="UltraGridColumn"/> の情報を取得します。
		/// </summary>
		/// <param name="column">対象の <see cref="UltraGridColumn"/>。</param>
		/// <returns><see cref="UltraGridColumn"/> の情報を示す <see cref="ResourceEntity"/>。</returns>
		private ResourceEntity GetEntity(UltraGridColumn column)
		{
			// Stays null for any style other than DropDownList, including DropDownValidate, which
			// SetEntity does handle.
			ResourceEntity entity = null;

			if (column.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList)
			{
				List<ResourceItem> items = new List<ResourceItem>();

				// Copies each ValueList entry's display text and data value in list order.
				for (int i = 0; i < column.ValueList.ItemCount; i++)
				{
					string content = column.ValueList.GetText(i);
					object value = column.ValueList.GetValue(i);

					items.Add(new ResourceItem(content, value));
				}

				entity = new ResourceEntity();

				// Relies on the ResourceEntity constructor having created Items.
				entity.Items.AddRange(items);
			}

			return entity;
		}

		/// <summary>
		/// <see cref="UltraGridColumn"/> に情報を設定します。
		/// </summary>
		/// <param name="column">対象の <see cref="UltraGridColumn"/>。</param>
		/// <param name="entity">設定する <see cref="UltraGridColumn"/> の情報を示す <see cref="ResourceEntity"/>。</param>
		private void SetEntity(UltraGridColumn column, ResourceEntity entity)
		{
			if (entity != null)
			{
				if (entity.Enabled != null)
				{
					if (entity.Enabled.Value == false)
					{
						column.CellActivation = Activation.NoEdit;
					}
				}

				if (entity.Visible != null)
				{
					column.Hidden = !entity.Visible.Value;
				}

				if (entity.MinimumWidth != null)
				{
					column.MinWidth = entity.MinimumWidth.Value;
				}
			}

			// MaxLength and the item list are applied only to DropDownList and DropDownValidate
			// columns.
			if (column.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList || column.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate)
			{
				if (entity != null)
				{
					if (entity.MaxLength != null)
					{
						column.MaxLength = (int)entity.MaxLength;
					}

					if (entity.Items != null && entity.Items.Count > 0)
					{
						// An existing ValueList is reused; otherwise a new one is created and
						// keyed with entity.Key.
						ValueList valueList = column.ValueList as ValueList;
						if (valueList == null)
						{
							valueList = new ValueList();
							valueList.Key = entity.Key;
						}

						// Clearing first means repeated Loads replace the items instead of
						// appending duplicates.
						valueList.ValueListItems.Clear();
						foreach (ResourceItem item in entity.Items)
						{
							valueList.ValueListItems.Add(item.Value, item.Content.ToString());
						}

						// Needed for a newly created list to take effect; for a reused list it
						// reassigns the same object.
						column.ValueList = valueList;
					}
				}
			}
		}

		/// <summary>
		/// 列情報を調整します。
		/// </summary>
		/// <param name="control">対象の <see cref="UltraGrid"/>。</param>
		private void InitializeColumn(UltraGrid control)
		{
			if (Resource == null)
			{
				return;
			}

			if (control == null || control.FindForm() == null)
			{
				return;
			}

			if (control.DisplayLayout == null)
			{
				return;
			}

			foreach (UltraGridColumn column in control.DisplayLayout.Bands[0].Columns)
			{
				// GetMinimumWidth returns -1 when nothing is configured, so no width is below it
				// and the column is left as is; with a minimum of 80, a 60-wide column becomes 80.
				int minumumWidth = GetMinimumWidth(control, column.Index.ToString());
				if (column.Width < minumumWidth)
				{
					column.Width = minumumWidth;
				}
			}
		}

		/// <summary>
		/// <see cref="InitializeRowEventArgs"/> のイベントハンドラです。
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The message that triggered the event.</param>
		private void OnInitializeRow(object sender, InitializeRowEventArgs e)
		{
			if (Resource == null)
			{
				return;
			}

			UltraGrid control = (UltraGrid)sender;
			if (control == null || control.FindForm() == null)
			{
				return;
			}

			// Row 3, for example, is looked up with column "*", row "3", falling back to "*", "*".
			int minimumHeight = GetMinimumHeight(control, e.Row.Index.ToString());
			if (e.Row.Height < minimumHeight)
			{
				e.Row.Height = minimumHeight;
			}
		}

		/// <summary>
		///  <see cref="UltraGrid.AfterRowLayoutItemResized"/> のイベントハンドラです。
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The message that triggered the event.</param>
		private void OnRowLayoutItemResized(object sender, AfterRowLayoutItemResizedEventArgs e)
		{
			if (Resource == null)
			{
				return;
			}

			UltraGrid control = (UltraGrid)sender;
			if (control == null || control.FindForm() == null)
			{
				return;
			}

			UltraGridColumn column = null;
			UltraGridRow row = null;

			// The resized item may be a column, a column header (mapped to its column), or another
			// item whose row is read below.
			if (e.RowLayoutItem is UltraGridColumn)
			{
				column = (UltraGridColumn)e.RowLayoutItem;
			}
			else if (e.RowLayoutItem is Infragistics.Win.UltraWinGrid.ColumnHeader)
			{
				Infragistics.Win.UltraWinGrid.ColumnHeader header = (Infragistics.Win.UltraWinGrid.ColumnHeader)e.RowLayoutItem;
				column = header.Column;
			}
			else
			{
				// Reads a non-public "Row" property by reflection; if the item type has none, row
				// stays null and nothing is resized.
				System.Reflection.PropertyInfo propertyInfo = e.RowLayoutItem.GetType().GetProperty("Row", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
				if (propertyInfo != null)
				{
					row = propertyInfo.GetValue(e.RowLayoutItem, null) as UltraGridRow;
				}
			}

			if (column != null)
			{
				int minimumWidth = GetMinimumWidth(control, column.Index.ToString());
				// The column's layout info is a non-public property of its header, read by
				// reflection; its preferred label width is compared with the minimum.
				System.Reflection.PropertyInfo propertyInfo = column.Header.GetType().GetProperty("RowLayoutColumnInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
				RowLayoutColumnInfo info = (RowLayoutColumnInfo)propertyInfo.GetValue(column.Header, null);

				if (info.PreferredLabelSize.Width < minimumWidth)
				{
					column.Width = minimumWidth;
					// Raises both the column width and the label's preferred width, keeping the
					// label's current height.
					info.PreferredLabelSize = new System.Drawing.Size(minimumWidth, info.PreferredLabelSize.Height);
				}
			}

			if (row != null)
			{
				int minimumHeight = GetMinimumHeight(control, row.Index.ToString());
				if (row.Height < minimumHeight)
				{
					row.Height = minimumHeight;
				}
			}
		}

		/// <summary>
		/// 列の最小幅を取得します。
		/// </summary>
		/// <param name="control">現在の <see cref="UltraGrid"/> コントロール。</param>
		/// <param name="columnIndex">最小の幅を取得する列非依存値。</param>
		/// <returns>最小の幅。</returns>
		private int GetMinimumWidth(UltraGrid control, string columnIndex)
		{
			// Tries the column-specific entry (column "2", row "*" for column 2), the same key
			// Load uses for column settings, then the grid-wide "*", "*" entry; -1 means neither
			// gives a MinimumWidth.
			ResourceEntity entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, columnIndex, "*"));
			if (entity == null)
			{
				entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, "*", "*"));
			}

			if (entity != null && entity.MinimumWidth != null)
			{
				return (int)entity.MinimumWidth;
			}

			return -1;
		}

		/// <summary>
		/// 行の最小の高さを取得します。
		/// </summary>
		/// <param name="control">現在の <see cref="UltraGrid"/> コントロール。</param>
		/// <param name="rowIndex">最小の高さを取得する列非依存値。</param>
		/// <returns>最小の高さ。</returns>
		private int GetMinimumHeight(UltraGrid control, string rowIndex)
		{
			// Tries the row-specific entry (column "*", row "5" for row 5), then "*", "*"; -1
			// means no MinimumHeight is configured.
			ResourceEntity entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, "*", rowIndex));
			if (entity == null)
			{
				entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, "*", "*"));
			}

			if (entity != null && entity.MinimumHeight != null)
			{
				return (int)entity.MinimumHeight;
			}

			return -1;
		}
	}
}
