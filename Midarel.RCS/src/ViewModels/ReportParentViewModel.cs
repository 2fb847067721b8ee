/*
 * Groups the report child view models that belong to one setting id. Adding to or removing from
 * Children raises ReportCollectionChanged with this object as the sender and the original event
 * arguments. Title is looked up by the id on each read.
 */
namespace Midarel.RCS.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using Midarel.RCS.Extensions;

    /// <summary>
    /// 帳票設定毎に表示を切り替えるために子要素の画面項目を保持します。
    /// </summary>
    public class ReportParentViewModel
    {
        #region Fields

        private readonly string guid;

        private ObservableCollection<ReportChildViewModel> children;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="ReportParentViewModel"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="guid">Id</param>
        public ReportParentViewModel(string guid)
        {
            this.guid = guid;
            this.children = new ObservableCollection<ReportChildViewModel>();
            // Children exposes this ObservableCollection as an IList, so changes made through the
            // property still raise the forwarded event.
            this.children.CollectionChanged += this.Children_CollectionChanged;
        }

        #endregion

        #region Events
        /// <summary>
        /// CollectionChanged 時処理発生。
        /// </summary>
        public event NotifyCollectionChangedEventHandler ReportCollectionChanged;
        #endregion

        #region Properties

        /// <summary>
        /// 帳票の設定IDを取得します。
        /// </summary>
        public string Guid
        {
            get { return this.guid; }
        }

        /// <summary>
        /// 帳票の名称を取得します。
        /// </summary>
        public string Title
        {
            // Looked up on each read, with string.Empty given to Maybe as the fallback.
            get { return DomainContext.Parameter.GetSystemSetting(this.guid).Maybe(s => s.Name, string.Empty); }
        }

        /// <summary>
        /// 子要素の画面項目を取得します。
        /// </summary>
        public IList<ReportChildViewModel> Children
        {
            get { return this.children; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// コレクション変更時。
        /// </summary>
        /// <param name="sender">画面項目</param>
        /// <param name="e">イベント変更</param>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Passes the collection's arguments on unchanged, replacing only the sender.
            this.OnReportCollectionChanged(e);
        }

        /// <summary>
        /// 報表集合变更事件。
        /// </summary>
        /// <param name="e">引数</param>
        protected void OnReportCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // The delegate is null while nothing is subscribed.
            if (this.ReportCollectionChanged != null)
            {
                this.ReportCollectionChanged(this, e);
            }
        }
        #endregion
    }
}
