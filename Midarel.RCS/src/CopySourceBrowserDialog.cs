/*
 * A dialog that lets the user pick a copy source from a tree and runs the file copy, acting as the
 * view for a CopySourcePresenter. The presenter is created with this dialog and a setting GUID,
 * and it hands over the view model through BindingDataSource, which sets both the viewModel field
 * and MasterBindingSource. Tree selection writes SelectedNode into the view model, and the OK
 * button asks the presenter to confirm. The presenter then calls back through ConfirmCopySource,
 * StartCopySource, EndCopySource, CancelProcess, ShowCopyError and the warning methods.
 * StartCopySource blocks on a modal DownloadDialog until EndCopySource or CancelProcess hides it
 * and sets this dialog's DialogResult, which closes it.
 */
using Infragistics.Win.UltraWinTree;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Midarel.RCS.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.Progress;
using Midarel.RCS.Properties;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS
{
    /// <summary>
    /// コピー元を選択するためのダイアログ クラスです。
    /// </summary>
    public class CopySourceBrowserDialog : BaseWindow, ICopySourceView, IManuallyRunnableView
    {
        #region Private Fields

        /// <summary>
        /// このダイアログのプレゼンターを表します。
        /// </summary>
        private CopySourcePresenter presenter = null;

        /// <summary>
        /// このダイアログのビューモデルを表します。
        /// </summary>
        private CopySourceViewModel viewModel = null;

        /// <summary>
        /// 実行中に表示する進捗ダイアログを表します。
        /// </summary>
        private DownloadDialog progressDialog = null;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="CopySourceBrowserDialog"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CopySourceBrowserDialog()
        {
            // コンポーネントを初期化します。
            this.InitializeComponent();
        }

        /// <summary>
        /// <see cref="CopySourceBrowserDialog"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="settingGuid">設定GUIDです。</param>
        public CopySourceBrowserDialog( string settingGuid )
            : this()
        {
            // プレゼンターを初期化します。
            this.InitializePresenter( settingGuid );
            // Bindings are attached after the presenter has been initialized.
            this.InitializeBinding();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// ファイルのコピーに成功したかどうかを取得また設定します。
        /// </summary>
        [Browsable( false )]
        public bool CopiedFile { get; set; }

        #endregion

        #region Event Handlers

        /// <summary>
        /// 保管場所ツリーのノードを初期化するときに発生します。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクトです。</param>
        /// <param name="e">イベントデータです。</param>
        private void CopySourceTree_InitializeDataNode( object sender, InitializeDataNodeEventArgs e )
        {
            // ノードを展開状態に設定します。
            e.Node.Expanded = true;
        }

        /// <summary>
        /// 現在の選択が選択後に変更されるときに発生します。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクトです。</param>
        /// <param name="e">イベントデータです。</param>
        private void CopySourceTree_AfterSelect( object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e )
        {
            // ツリーの選択に基づいて選択ノードを設定します。
            this.viewModel.SelectedNode = e.NewSelections
                .OfType<UltraTreeNode>()
                .Select( node => node.ListObject as CopySourceNodeViewModel )
                .FirstOrDefault();
        }

        /// <summary>
        /// <see cref="OkActionButton"/> で発生する <see cref="Button.Click"/> イベントを処理します。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクトです。</param>
        /// <param name="e">イベントデータです。</param>
        private void OkActionButton_Click( object sender, EventArgs e )
        {
            // The OK button has no DialogResult, so clicking it does not close the form; the
            // dialog closes only when the presenter's callbacks set DialogResult.
            this.presenter.ConfirmCopySource();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// プレゼンターを初期化します。
        /// </summary>
        /// <param name="settingGuid">設定GUIDです。</param>
        private void InitializePresenter( string settingGuid )
        {
            // The presenter receives this dialog as its ICopySourceView and IManuallyRunnableView.
            this.presenter = new CopySourcePresenter( this, settingGuid );
            this.presenter.Initialize();
        }

        /// <summary>
        /// コントロールへのデータのバインドを設定します。
        /// </summary>
        private void InitializeBinding()
        {
            var source = this.MasterBindingSource;
            // The tree's node data follows the view model's Nodes property; formatting is off
            // because a collection is bound, not a displayed value.
            this.CopySourceTree.DataBindings.Add( "DataSource", source, "Nodes", false, DataSourceUpdateMode.OnValidation );
            // OK is enabled only while the view model reports CanCopy, so a copy cannot be
            // confirmed until that holds.
            this.OkActionButton.DataBindings.Add( "Enabled", source, "CanCopy", false, DataSourceUpdateMode.OnPropertyChanged );
        }

        /// <summary>
        /// ビューにビューモデルをバインドします。
        /// </summary>
        /// <param name="dataSource">ビューにバインドするビューモデルです。</param>
        void ICopySourceView.BindingDataSource( CopySourceViewModel dataSource )
        {
            // Both the field and the binding source are set, because CopySourceTree_AfterSelect
            // dereferences viewModel directly and needs it before any selection event.
            this.MasterBindingSource.DataSource = this.viewModel = dataSource;
        }

        /// <summary>
        /// ファイルのコピーの実行確認のためのビューを表示します。
        /// </summary>
        /// <param name="sourcePath">コピー元のパスです。</param>
        /// <param name="targetSystemName">コピー先のRCS名です。</param>
        /// <returns>はいが選択された場合は true。それ以外の場合は false。</returns>
        bool ICopySourceView.ConfirmCopySource( string sourcePath, string targetSystemName )
        {
            // M1601 is formatted with the source path and the target system name; only a Yes
            // answer returns true.
            return MessageBox.Show( this.MessageManager.GetMessage( MessageID.M1601, sourcePath, targetSystemName ),
                this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes;
        }

        /// <summary>
        /// ファイルのコピー処理のビューを開始します。
        /// </summary>
        void ICopySourceView.StartCopySource()
        {
            // 進捗ダイアログを初期化します。
            this.progressDialog = new DownloadDialog( progress => this.presenter.CopyFiles( progress ), this.presenter.CancelProcess );
            // The work delegate forwards the dialog's progress object to presenter.CopyFiles, and
            // presenter.CancelProcess serves as the cancel callback. ShowDialog below blocks until
            // EndCopySource or CancelProcess hides the progress dialog.
            this.progressDialog.Message = this.MessageManager.GetMessage( MessageID.M1602 );

            // 進捗ダイアログを表示して、処理の終了を待機します。
            this.progressDialog.ShowDialog( this );
        }

        /// <summary>
        /// ファイルのコピー処理のエラー表示を行います。
        /// </summary>
        /// <param name="ex">発生したエラー情報です。</param>
        void ICopySourceView.ShowCopyError( AggregateException ex )
        {
            // Flatten unwraps nested AggregateExceptions so every leaf error gets its own box in
            // turn; for example, two failed copies produce two message boxes.
            foreach ( var exception in ex.Flatten().InnerExceptions )
            {
                // 例外のメッセージをMessageBoxで表示します。
                var invokeException = exception as CommandInvokeException;
                // A CommandInvokeException with a non-blank Title supplies the box caption; any
                // other exception uses this dialog's caption.
                var title = invokeException != null && !string.IsNullOrWhiteSpace( invokeException.Title ) ? invokeException.Title : this.Text;
                MessageBox.Show( this, exception.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// 日を跨ぐ時刻帯に実行された旨を表示します。
        /// </summary>
        void IManuallyRunnableView.ShowProhibitedTimeWarning()
        {
            // Shown as a warning with a single OK button; the message text comes from M004.
            this.MessageManager.Show( MessageID.M004, MessageBoxButtons.OK, MessageBoxIcon.Warning );
        }

        /// <summary>
        /// 指定したメッセージを表示します。
        /// </summary>
        /// <param name="messageID">表示するメッセージのIDです。</param>
        void IManuallyRunnableView.ShowOperationWarning( MessageID messageID )
        {
            // The caller chooses the message; it is always shown as an OK-only warning.
            this.MessageManager.Show( messageID, MessageBoxButtons.OK, MessageBoxIcon.Warning );
        }

        /// <summary>
        /// ファイルのコピー処理のビューを完了します。
        /// </summary>
        void ICopySourceView.EndCopySource()
        {
            // 進捗ダイアログを閉じます。
            this.progressDialog.Hide();

            // 完了した旨をメッセージボックスで表示します。
            this.MessageManager.Show( MessageID.M1603, MessageBoxButtons.OK, MessageBoxIcon.Information );

            // DialogResultにOKを設定してフォームを閉じます。
            this.CopiedFile = true;
            // Setting DialogResult on this modal form closes it; CopiedFile lets the caller check
            // the outcome after ShowDialog returns.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 処理のキャンセルを行います。
        /// </summary>
        void ICopySourceView.CancelProcess()
        {
            // Hiding the progress dialog ends its modal ShowDialog in StartCopySource.
            this.progressDialog.Hide();
            this.CopiedFile = true;
            // A Cancel result closes this dialog as well.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Designer

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The tree shows a drive icon on first-level nodes and folder or open-folder icons on
        /// second-level nodes. It allows single selection with no label editing, and
        /// CopySourceTree_InitializeDataNode expands every node as it is created.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree CopySourceTree;
        private System.Windows.Forms.Button OkActionButton;
        private System.Windows.Forms.Button CancelActionButton;
        /// <summary>
        /// Owned by the components container and released through Dispose.
        /// </summary>
        private System.Windows.Forms.BindingSource MasterBindingSource;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose( bool disposing )
        {
            // The container, which includes MasterBindingSource, is disposed only on an explicit
            // dispose.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override3 = new Infragistics.Win.UltraWinTree.Override();
            this.CopySourceTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.OkActionButton = new System.Windows.Forms.Button();
            this.CancelActionButton = new System.Windows.Forms.Button();
            this.MasterBindingSource = new System.Windows.Forms.BindingSource( this.components );
            ( (System.ComponentModel.ISupportInitialize)( this.CopySourceTree ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.MasterBindingSource ) ).BeginInit();
            this.SuspendLayout();
            // 
            // CopySourceTree
            // 
            this.CopySourceTree.HideSelection = false;
            this.CopySourceTree.Location = new System.Drawing.Point( 12, 12 );
            this.CopySourceTree.Name = "CopySourceTree";
            appearance1.Image = Resources.EmptyDrive16;
            _override1.NodeAppearance = appearance1;
            appearance2.Image = Resources.FolderOpen16;
            _override2.ExpandedNodeAppearance = appearance2;
            appearance3.Image = Resources.Folder16;
            _override2.NodeAppearance = appearance3;
            this.CopySourceTree.NodeLevelOverrides.Add( _override1 );
            this.CopySourceTree.NodeLevelOverrides.Add( _override2 );
            _override3.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            _override3.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            _override3.TipStyleNode = Infragistics.Win.UltraWinTree.TipStyleNode.Show;
            this.CopySourceTree.Override = _override3;
            this.CopySourceTree.Size = new System.Drawing.Size( 260, 197 );
            this.CopySourceTree.TabIndex = 0;
            this.CopySourceTree.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.CopySourceTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            this.CopySourceTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler( this.CopySourceTree_AfterSelect );
            this.CopySourceTree.InitializeDataNode += new Infragistics.Win.UltraWinTree.InitializeDataNodeEventHandler( this.CopySourceTree_InitializeDataNode );
            // 
            // OkActionButton
            // 
            this.OkActionButton.Location = new System.Drawing.Point( 84, 225 );
            this.OkActionButton.Name = "OkActionButton";
            this.OkActionButton.Size = new System.Drawing.Size( 90, 23 );
            this.OkActionButton.TabIndex = 1;
            this.OkActionButton.Text = "OK";
            this.OkActionButton.UseVisualStyleBackColor = true;
            this.OkActionButton.Click += new System.EventHandler( this.OkActionButton_Click );
            // 
            // CancelActionButton
            // 
            this.CancelActionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelActionButton.Location = new System.Drawing.Point( 182, 225 );
            this.CancelActionButton.Name = "CancelActionButton";
            this.CancelActionButton.Size = new System.Drawing.Size( 90, 23 );
            this.CancelActionButton.TabIndex = 2;
            this.CancelActionButton.Text = "キャンセル";
            this.CancelActionButton.UseVisualStyleBackColor = true;
            // 
            // CopySourceBrowserDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.CancelButton = this.CancelActionButton;
            this.ClientSize = new System.Drawing.Size( 284, 262 );
            this.Controls.Add( this.CancelActionButton );
            this.Controls.Add( this.OkActionButton );
            this.Controls.Add( this.CopySourceTree );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopySourceBrowserDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "コピー元を選択";
            ( (System.ComponentModel.ISupportInitialize)( this.CopySourceTree ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.MasterBindingSource ) ).EndInit();
            this.ResumeLayout( false );
        }

        #endregion
    }
}
