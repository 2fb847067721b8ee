namespace VALRIVIA.Framework.UI.Forms.Control
{
	using System.ComponentModel;
	using System.Windows.Forms;

	using VALRIVIA.Framework;
	using VALRIVIA.Framework.Globalization.Localizer;

	using Infragistics.Win.UltraWinGrid;

	/// <summary>
	/// ステータスマネージャクラスです.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class StatusStripManager
	{
		/// <summary>
		/// <see cref="ToolStripItem"/> を取得、設定します。
		/// </summary>
		private ToolStripItem _statusStripItem;

		/// <summary>
		/// フォーム内に格納されている ToolStripLabel コントロールを取得します。
		/// </summary>
		[Category("フレームワーク拡張"), Description("フォーム内に格納されている ToolStripLabel コントロールを取得します。")]
		public ToolStripItem StatusStripItem
		{
			get { return _statusStripItem; }
			set { _statusStripItem = value; }
		}

		/// <summary>
		/// <see cref="ResourceCollection"/> を取得、設定します。
		/// </summary>
		private ResourceCollection _resource;
		public ResourceCollection Resource
		{
			get { return _resource; }
			set { _resource = value; }
		}

		/// <summary>
		/// デフォルトコンストラクタです.
		/// </summary>
		public StatusStripManager()
			: this(null, null)
		{
		}

		/// <summary>
		/// <see cref="StatusStripManager"/> を指定してインスタンスを初期化します。
		/// </summary>
		/// <param name="statusStrip"></param>
		public StatusStripManager(ToolStripItem statusStrip, ResourceCollection resource)
		{
			_statusStripItem = statusStrip;
			_resource = resource;
		}

		/// <summary>
		/// フォームの読み込み時に制御を行います。
		/// </summary>
		/// <param name="baseControl">呼び出し基となる Control インスタンスです。</param>
		public void Load(Control baseControl)
		{
			// Without a resource collection or a target status item no handlers are attached, so
			// status text never changes for this grid.
			if (Resource == null || StatusStripItem == null)
			{
				return;
			}

			UltraGrid control = (UltraGrid)baseControl;
			control.BeforeCellActivate += OnEnteredCell;
			control.BeforeCellDeactivate += OnLeaveCell;
		}

		/// <summary>
		/// <see cref="UltraGrid.BeforeCellActivate"/> のイベントハンドラです。
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The message that triggered the event.</param>
		private void OnEnteredCell(object sender, CancelableCellEventArgs e)
		{
			if (Resource == null || StatusStripItem == null)
			{
				return;
			}

			UltraGrid control = (UltraGrid)sender;
			if (control == null || control.FindForm() == null)
			{
				return;
			}

			UltraGridCell cell = e.Cell;

			// Help text is keyed by column index and row index as strings, so column 3 in row 0
			// looks up ("3", "0"); with no entry the previous text stays.
			ResourceEntity entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, control.Name, cell.Column.Index.ToString(), cell.Row.Index.ToString()));
			if (entity != null)
			{
				StatusStripItem.Text = entity.Text;
			}
		}

		/// <summary>
		/// <see cref="UltraGrid.BeforeCellDeactivate"/> のイベントハンドラです。
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The message that triggered the event.</param>
		private void OnLeaveCell(object sender, CancelEventArgs e)
		{
			if (Resource == null || StatusStripItem == null)
			{
				return;
			}

			UltraGrid control = (UltraGrid)sender;
			if (control == null || control.FindForm() == null)
			{
				return;
			}

			// On leaving a cell the form-level "*" entry is shown as default text; with no entry
			// the status text is cleared.
			ResourceEntity entity = Resource.GetResourceEntity(new ResourceEntity(control.FindForm().Name, "*"));
			if (entity != null)
			{
				StatusStripItem.Text = entity.Text;
			}
			else
			{
				StatusStripItem.Text = string.Empty;
			}
		}
	}
}
