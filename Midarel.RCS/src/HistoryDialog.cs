/*
 * Shows operation history entries in a grid and routes deletion through a presenter that works
 * against the IHistoryView interface. The constructor builds the controls, creates and initializes
 * the presenter, then binds the grid to the Items member of MasterBindingSource and the Enabled
 * state of both delete controls to CanDelete. The model reaches the form only through
 * ShowViewModel, which sets the binding source and keeps a reference that OnLoad later reads for
 * the date format. Grid selection is copied onto each item's Selected flag.
 */
using System;
using Midarel.RCS.Controls;
using Midarel.RCS.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Windows = System.Windows.Forms;

#region Infragistics
using Infragistics.Win.UltraWinGrid;
using Midarel.RCS.Properties;
using Midarel.RCS.Views;
#endregion

namespace Midarel.RCS
{
    public partial class HistoryDialog : BaseWindow, IHistoryView
    {
        /// <summary>プレゼンター</summary>
        private HistoryPresenter presenter;

        /// <summary>画面表示用モデル</summary>
        private HistoryViewModel viewModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HistoryDialog()
        {
            InitializeComponent();

            // The presenter is initialized before any binding is added, so the bindings attach to
            // MasterBindingSource after the presenter has had its chance to set it up.
            InitializePresenter();
            InitializeBinding();

        }

        #region FileメニューのClickイベント

        /// <summary>
        /// 閉じるメニューのClickイベント
        /// </summary>
        /// <param name="sender">FileCloseToolStripMenuItem</param>
        /// <param name="e">イベント引数</param>
        private void FileCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion  // FileメニューのClickイベント

        #region ExecuteメニューのClickイベント

        /// <summary>
        ///  削除イベントハンドラ
        /// </summary>
        /// <param name="sender">ExecuteDeleteToolStripMenuItem</param>
        /// <param name="e">イベント情報</param>
        private void ExecuteDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the toolbar handler, so both entry points run the same
            // presenter call.
            this.DeleteToolStripButton_Click(sender, e);
        }

        #endregion  // ExecuteメニューのClickイベント

        #region HelpメニューのClickイベント

        /// <summary>
        /// バージョン情報メニューのClickイベント
        /// </summary>
        /// <param name="sender">HelpVersionToolStripMenuItem</param>
        /// <param name="e">イベント引数</param>
        private void HelpVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SplashWindow dialog = new SplashWindow())
            {
                dialog.ShowDialog(this);
            }
        }
        #endregion  // HelpメニューのClickイベント

        #region ツールバーのClickイベント

        /// <summary>
        /// 削除のClickイベント
        /// </summary>
        /// <param name="sender">DeleteToolStripButton</param>
        /// <param name="e">イベント引数</param>
        private void DeleteToolStripButton_Click(object sender, EventArgs e)
        {
            // The grid's own AllowDelete is off in the layout, so rows leave the grid only through
            // this presenter call.
            this.presenter.ExecuteDelete();
        }

        #endregion

        #region UltraWinGrid グリッド系メソッド
        /// <summary>
        /// 選択行が無い場合、アクティブ行を選択状態にします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HistoryGrid_AfterRowActivate(object sender, EventArgs e)
        {
            // 選択している行があれば、抜ける
            if (this.HistoryGrid.Selected.Rows.Count != 0) return;
            // Selection is forced only when nothing is selected, so an existing multi-row
            // selection is never replaced by the active row.
            UltraGridRow historyRow = this.HistoryGrid.ActiveRow;
            if (historyRow == null) return;
            historyRow.Selected = true;
        }

        /// <summary>
        /// Keeps each bound item's Selected flag equal to its row's selection state, including
        /// clearing it on rows that were deselected.
        /// </summary>
        private void HistoryGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        { 
            foreach (UltraGridRow row in this.HistoryGrid.Rows)
            {
                OperationHistoryItemViewModel item = row.ListObject as OperationHistoryItemViewModel;
                
                // Rows whose bound object is not an OperationHistoryItemViewModel are skipped
                // rather than failing the cast.
                if (item != null)
                {
                    item.Selected = row.Selected;
                }
            }
        }
        #endregion



        #region Load時に実行する

        /// <summary>
        /// OnLoadメソッドのオーバーライド
        /// </summary>
        ///
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad so the grid layout exists, and relies on viewModel having
            // been set through ShowViewModel beforehand.
            InitializeFormat();
        }
        #endregion  // Load時に実行する

        #region プレゼンターの初期化

        /// <summary>
        /// プレゼンターを初期化します。
        /// </summary>
        private void InitializePresenter()
        {
            // The presenter receives this form as its view and calls back through IHistoryView
            // members.
            this.presenter = new HistoryPresenter(this);
            this.presenter.Initialize();
        }

        #endregion // プレゼンターの初期化

        #region バインディング設定

        /// <summary>
        /// バインディング設定
        /// </summary>
        private void InitializeBinding()
        {
            // バインディングソース取得
            var master_bind_source = this.MasterBindingSource;

            // Both delete controls bind to the same CanDelete property, so they always enable and
            // disable together; the Bindable control types supply DataBindings, which plain
            // ToolStripItems lack.
            this.ExecuteDeleteToolStripMenuItem.DataBindings.Add("Enabled", master_bind_source, "CanDelete", false, Windows.DataSourceUpdateMode.OnPropertyChanged);

            this.DeleteToolStripButton.DataBindings.Add("Enabled", master_bind_source, "CanDelete", false, Windows.DataSourceUpdateMode.OnPropertyChanged);

            // The two true arguments hide columns and bands not in the designer layout, so only
            // Date and Content show and IsError stays hidden.
            this.HistoryGrid.SetDataBinding(master_bind_source, "Items", true, true);
        }

        /// <summary>
        ///  フォーマットを設定します。
        /// </summary>
        private void InitializeFormat()
        {
            // Replaces the designer's fixed format with the model's DateFormat; this throws if
            // ShowViewModel has not been called yet.
            this.HistoryGrid.DisplayLayout.Bands[0].Columns["Date"].Format = this.viewModel.DateFormat;
        }

        #endregion // バインディング設定

        #region IHistoryView メンバ

        /// <summary>
        /// 指定したビューモデルを表示します。
        /// </summary>
        /// <param name="dataSource">画面表示用モデル</param>
        void IHistoryView.ShowViewModel(HistoryViewModel dataSource)
        {
            this.MasterBindingSource.DataSource = dataSource;
            this.viewModel = dataSource;
        }


        /// <summary>
        /// 削除処理を行ってよいかを確認する。
        /// </summary>
        /// <returns>true：処理続行、false：処理中止</returns>
        bool IHistoryView.IsAllowedDeletion(MessageID confirmationMessageID)
        {
            // Only a Yes answer returns true; No or closing the box cancels the deletion.
            return this.MessageManager.Show(confirmationMessageID, Windows.MessageBoxButtons.YesNo, Windows.MessageBoxIcon.Question) == Windows.DialogResult.Yes;
        }
        #endregion  // IHistoryView メンバ
    }
}
