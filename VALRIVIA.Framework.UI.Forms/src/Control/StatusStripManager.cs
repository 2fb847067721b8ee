/*
 * Shows resource-driven status text in a single ToolStripItem. Load() sets the form's status from
 * its (form name, "*") entry and walks the control tree. Load(grid) hooks each Infragistics grid
 * so that entering a cell shows that cell's entry and leaving it restores the form's status. Every
 * method returns early unless both Resource and StatusStripItem are set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win.UltraWinGrid;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// ステータスバーの情報を管理するクラスです。
    /// </summary>
    public class StatusStripManager
    {
        /// <summary>
        /// ステータスバーに表示するアイテムを取得または設定します。
        /// </summary>
        private ToolStripItem _statusStripItem = null;

        /// <summary>
        /// ツールストリップの表示情報を取得または設定します。
        /// </summary>
        private VALRIVIA.Framework.Globalization.Localizer.ResourceCollection _resource = null;

        /// <summary>
        /// ステータスバーに表示する ToolStripItem クラスを取得または設定します。
        /// </summary>
        [Category("フレームワーク拡張"), Description("フォーム内に格納されている ToolStripLabel コントロールを取得します。")]
        public ToolStripItem StatusStripItem
        {
            get { return this._statusStripItem; }
            set { this._statusStripItem = value; }
        }

        /// <summary>
        /// ツールストリップの表示情報を取得または設定します。
        /// </summary>
        public VALRIVIA.Framework.Globalization.Localizer.ResourceCollection Resource
        {
            get { return this._resource; }
            set { this._resource = value; }
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public StatusStripManager() : this(null, null) { }

        /// <summary>
        /// 指定された引数を利用して初期化を行います。
        /// </summary>
        /// <param name="statusStrip">StatusStripItem（ステータスバーに表示するアイテム）をセットします。</param>
        /// <param name="resource">Resource（ツールストリップの表示情報）をセットします。</param>
        public StatusStripManager(ToolStripItem statusStrip, VALRIVIA.Framework.Globalization.Localizer.ResourceCollection resource)
        {
            this._statusStripItem = statusStrip;
            this._resource = resource;
        }

        /// <summary>
        /// 設定を適用するフォームを取得または設定します。
        /// </summary>
        public System.Windows.Forms.Control Target { get; set; }

        /// <summary>
        /// Target のフォームのステータス（フォーム名、"*"）を表示し、フォーム内のグリッドに Load(grid) を行います。
        /// </summary>
        public void Load()
        {
            // Target is also required because its name forms the status key; the grid handlers use
            // each grid's FindForm() name instead.
            if (this.Resource == null || this.StatusStripItem == null || this.Target == null) { return; }

            VALRIVIA.Framework.Globalization.Localizer.ResourceEntity resourceEntity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(this.Target.Name, "*"));
            // With no entry, the item is cleared rather than keeping its previous text.
            this.StatusStripItem.Text = resourceEntity != null ? resourceEntity.Text : string.Empty;
            this.LoadGrids(this.Target.Controls);
        }

        /// <summary>
        /// After hooking a grid, the walk still continues into the grid's child controls.
        /// </summary>
        private void LoadGrids(System.Windows.Forms.Control.ControlCollection controls)
        {
            foreach (System.Windows.Forms.Control control in controls)
            {
                if (control is UltraGrid) { this.Load(control); }
                this.LoadGrids(control.Controls);
            }
        }

        /// <summary>
        /// コントロールの設定を行います。
        /// </summary>
        public void Load(System.Windows.Forms.Control baseControl)
        {
            if (this.Resource == null || this.StatusStripItem == null) { return; }

            UltraGrid grid = (UltraGrid)baseControl;
            // Each call adds another pair of handlers, so calling Load twice on one grid runs each
            // handler twice per cell change.
            grid.BeforeCellActivate += new CancelableCellEventHandler(OnEnteredCell);
            grid.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(OnLeaveCell);
        }

        /// <summary>
        /// ステータスバーの Cell ステータスを変更するイベントを実装します。
        /// </summary>
        private void OnEnteredCell(object sender, CancelableCellEventArgs e)
        {
            if (this.Resource == null || this.StatusStripItem == null) { return; }

            UltraGrid grid = (UltraGrid)sender;
            if (grid == null || grid.FindForm() == null) { return; }

            UltraGridCell cell = e.Cell;
            // The key is the cell's column and row index; column 1 of row 5 is (form, grid, "1",
            // "5"). Without an entry, the status keeps its current text.
            VALRIVIA.Framework.Globalization.Localizer.ResourceEntity resourceEntity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(grid.FindForm().Name, grid.Name, cell.Column.Index.ToString(), cell.Row.Index.ToString()));
            if (resourceEntity != null)
            {
                this.StatusStripItem.Text = resourceEntity.Text;
            }
        }
        /// <summary>
        /// ステータスバーの Form ステータスを変更するイベントを実装します。
        /// </summary>
        private void OnLeaveCell(object sender, CancelEventArgs e)
        {
            if (this.Resource == null || this.StatusStripItem == null) { return; }

            UltraGrid grid = (UltraGrid)sender;
            if (grid == null || grid.FindForm() == null) { return; }

            // Switching back to the two-part (form, "*") key restores the text Load() shows, so a
            // cell's text stays only while that cell is active.
            VALRIVIA.Framework.Globalization.Localizer.ResourceEntity resourceEntity = this.Resource.GetResourceEntity(new VALRIVIA.Framework.Globalization.Localizer.ResourceEntity(grid.FindForm().Name, "*"));
            if (resourceEntity != null)
            {
                this.StatusStripItem.Text = resourceEntity.Text;
            }
            else
            {
                this.StatusStripItem.Text = string.Empty;
            }
        }
    }
}
