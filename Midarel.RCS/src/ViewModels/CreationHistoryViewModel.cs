/*
 * Lists the invoice creation history of the selected system and tracks which rows are selected.
 * Changing SelectedSystem swaps in a Lazy that either loads PeriodLog entries from the system's
 * ReportDirectory on the first read of Items, or yields an empty list. Each loaded row is
 * subscribed, so its Selected changes add it to or remove it from SelectedHistories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Histories;

namespace Midarel.RCS.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;

    using Models.Def;
    using Preferences;
    using Utilities;

    /// <summary>
    /// 履歴を管理するビューモデルを提供します。
    /// </summary>
    public class CreationHistoryViewModel : ViewModelBase
    {
        #region Private Fields

        private SystemSettingViewModel selectedSystem;
        /// <summary>
        /// Wrapped in Lazy so the directory is read only when Items is first read after a system
        /// change. UpdateHistoryItems replaces the Lazy rather than resetting it.
        /// </summary>
        private Lazy<BindingList<CreationHistoryItemViewModel>> items;
        /// <summary>
        /// Holds the rows whose Selected is true, in the order they were selected, kept in step by
        /// Item_PropertyChanged.
        /// </summary>
        private ObservableCollection<CreationHistoryItemViewModel> selectedHistories;

        #endregion

        #region Constructor & Dispose

        /// <summary>
        /// <see cref="CreationHistoryViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CreationHistoryViewModel()
        {
            this.InitializeFields();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 現在選択されているシステム設定を取得または設定します。
        /// </summary>
        public SystemSettingViewModel SelectedSystem
        {
            get
            {
                return this.selectedSystem;
            }

            set
            {
                if (this.selectedSystem != value)
                {
                    this.selectedSystem = value;
                    this.OnPropertyChanged("SelectedSystem");
                    // Runs after the SelectedSystem notification, so the Items notification
                    // follows it and reflects the new system.
                    this.UpdateHistoryItems();
                }
            }
        }

        /// <summary>
        /// 請求書作成履歴の一覧を取得します。
        /// </summary>
        public BindingList<CreationHistoryItemViewModel> Items
        {
            get { return this.items.Value; }
        }

        /// <summary>
        /// 選択されている請求書作成履歴を取得します。
        /// </summary>
        public ObservableCollection<CreationHistoryItemViewModel> SelectedHistories
        {
            get { return this.selectedHistories; }
        }

        #endregion

        #region Private Methods

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the Selected property matters; other notifications from a row are ignored.
            if (e.PropertyName == "Selected")
            {
                CreationHistoryItemViewModel item = (CreationHistoryItemViewModel)sender;
                if (item.Selected)
                {
                    // Relies on Selected raising only on a real change; otherwise the same row
                    // could be added twice.
                    this.selectedHistories.Add(item);
                }
                else
                {
                    this.selectedHistories.Remove(item);
                }
            }
        }

        /// <summary>
        /// フィールドを初期化します。
        /// </summary>
        private void InitializeFields()
        {
            this.items = this.CreateEmptyLazy();

            this.selectedHistories = new ObservableCollection<CreationHistoryItemViewModel>();
        }

        /// <summary>
        /// 選択システムの情報を元に請求書作成履歴を更新します。
        /// </summary>
        public void UpdateHistoryItems()
        {
            // Availability is decided now, but the logs are read only when Items.Value is first
            // read.
            items = this.IsAvailableHistory() ? this.CreateProducingLazy() : this.CreateEmptyLazy();
            // The old rows belong to the replaced list, so the selection is cleared rather than
            // carried over.
            selectedHistories.Clear();

            // Listeners re-read Items, which creates the new list on demand.
            OnPropertyChanged("Items");
        }

        /// <summary>
        /// 現在選択されているシステムが請求書作成履歴を取得できるかどうかを評価します。
        /// </summary>
        /// <returns>取得できるならば <c>True</c>。それ以外は <c>False</c>。</returns>
        private bool IsAvailableHistory()
        {
            // With no system, or a ReportDirectory that does not exist, Items becomes an empty
            // list and no read is attempted.
            return this.selectedSystem != null
                   && Directory.Exists(this.selectedSystem.ReportDirectory);
        }

        /// <summary>
        /// 空の請求書作成履歴一覧を生成する Lazy{T} を初期化します。
        /// </summary>
        /// <returns>空の請求書作成履歴一覧用 Lazy{T}。</returns>
        private Lazy<BindingList<CreationHistoryItemViewModel>> CreateEmptyLazy()
        {
            return new Lazy<BindingList<CreationHistoryItemViewModel>>(this.CreateEmptyList);
        }

        /// <summary>
        /// 空の請求書作成履歴一覧を生成します。
        /// </summary>
        /// <returns>空の請求書作成履歴一覧。</returns>
        private BindingList<CreationHistoryItemViewModel> CreateEmptyList()
        {
            return new BindingList<CreationHistoryItemViewModel>();
        }

        /// <summary>
        /// 初期化に請求書作成履歴の取得が含まれる List{T} に接続する Lazy{T} を初期化します。
        /// </summary>
        /// <returns>初期化に請求書作成履歴の取得が含まれる List{T} 用 Lazy{T}。</returns>
        private Lazy<BindingList<CreationHistoryItemViewModel>> CreateProducingLazy()
        {
            return new Lazy<BindingList<CreationHistoryItemViewModel>>(this.CreateProducingList);
        }

        /// <summary>
        /// 初期化に請求書作成履歴の取得が含まれる List{T} を初期化します。
        /// </summary>
        /// <returns>初期化に請求書作成履歴の取得が含まれる List{T}。</returns>
        private BindingList<CreationHistoryItemViewModel> CreateProducingList()
        {
            PeriodLogProducer producer = new PeriodLogProducer();
            // Each log becomes one row tied to the currently selected system. The list is built in
            // full so every row can be subscribed before it is exposed.
            List<CreationHistoryItemViewModel> items = producer.Reproduce(this.selectedSystem.ReportDirectory)
                .Select(log => new CreationHistoryItemViewModel(log, this.selectedSystem))
                .ToList();
            items.ForEach(
                log =>
                    {
                        log.PropertyChanged += this.Item_PropertyChanged;
                    });
            return new BindingList<CreationHistoryItemViewModel>(items);
        }

        /// <summary>
        /// 請求書作成履歴一覧の選択を解除します。
        /// </summary>
        public void ClearSelectedItems()
        {
            // Reading Value here creates the list if it was not yet loaded. Setting Selected to
            // false fires Item_PropertyChanged, which removes each selected row, and the Clear
            // afterwards empties whatever remains.
            this.items.Value.Iterate(item => item.Selected = false);
            this.selectedHistories.Clear();
        }

        #endregion
    }
}
