/*
 * Holds the backup settings shown on the list screen and tracks one active item, from which every
 * Can* flag and the single-item vertical view are computed. The constructor builds the bound list
 * and hooks each added item's PropertyChanged, so a change on any item re-announces CanBackup. It
 * then picks the layout from the item count and selects the first item. Navigation and deletion
 * change the selection through the ActiveItem setter, which re-announces the selection and every
 * flag that depends on it. SelectPrevious and SelectNext index from the active item's position, so
 * they rely on CanSelectPrevious and CanSelectNext being true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Midarel.RCS.Collections;
using Midarel.RCS.Extensions;
using System.Windows.Forms;
using System.IO;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// バックアップ設定一覧画面のビューモデルクラス。
    /// </summary>
    public class BackupListViewModel : ViewModelBase
    {
        /// <summary>
        /// Bound list of settings; its ListChanging event lets item subscriptions be attached as
        /// items arrive.
        /// </summary>
        private AdvanceNoticeBindingList<BackupSettingViewModel> items;
        private VALRIVIA.Framework.UI.Forms.Control.MessageManager messageManager;
        /// <summary>
        /// Currently selected setting, or null when the list is empty; every Can* flag and
        /// VerticalItems read it.
        /// </summary>
        private BackupSettingViewModel activeItem;
        /// <summary>
        /// Layout chosen in the constructor from the item count; read through Direction,
        /// IsHorizontal, IsVertical and Title.
        /// </summary>
        private ViewDirection direction;

        /// <summary>
        /// <see cref="BackupListViewModel"/>クラスの新しいインスタンスを生成する。
        /// </summary>
        /// <param name="baseItems">バックアップ設定初期値群。</param>
        /// <param name="messageManager">メッセージ情報の管理者。</param>
        public BackupListViewModel( IEnumerable<BackupSettingViewModel> baseItems, VALRIVIA.Framework.UI.Forms.Control.MessageManager messageManager )
        {
            this.items = new AdvanceNoticeBindingList<BackupSettingViewModel>();

            // 項目の追加・削除に合わせてプロパティ変更の監視を登録・解除する。
            this.items.ListChanging += ( s, e ) =>
            {
                switch ( e.ListChangingType )
                {
                    case ListChangingType.Added:
                        // Any property change on a listed item now reaches Item_PropertyChanged,
                        // which re-announces CanBackup.
                        e.NewItem.PropertyChanged += Item_PropertyChanged;

                        break;

                    case ListChangingType.Removed:
                        e.NewItem.PropertyChanged -= Item_PropertyChanged;

                        break;

                    default:
                        break;
                }
            };

            // The ListChanging handler is attached before this fill, so each initial item is
            // subscribed as it is added.
            baseItems.Iterate( this.items.Add );

            this.messageManager = messageManager;

            // More than one setting starts the screen horizontal, zero or one starts it vertical:
            // 3 items give Horizontal, 1 item gives Vertical.
            this.direction = this.items.Count > 1
                             ? ViewDirection.Horizontal
                             : ViewDirection.Vertical;

            // 先頭の項目を選択する。
            this.activeItem = this.items.FirstOrDefault();
        }

        /// <summary>
        /// バックアップ設定項目を編集可能かどうかを取得する。
        /// </summary>
        public bool CanEdit => this.activeItem != null;

        /// <summary>
        /// バックアップ設定項目を削除可能かどうかを取得する。
        /// </summary>
        public bool CanDelete => this.activeItem != null;

        /// <summary>
        /// バックアップ実行可能かどうかを取得する。
        /// </summary>
        public bool CanBackup
        {
            // Directory.Exists queries the file system on every read and returns false for a null,
            // empty or missing path, so this flag can change without any property change here.
            get
            {
                // 取得方法がオフラインで、バックアップ先ディレクトリが存在する場合に実行可能とする。
                return ( this.activeItem != null ) && ( this.activeItem.GetMethod == ReportGetMethod.Offline ) && Directory.Exists( this.activeItem.BackupDirectory );
            }
        }

        /// <summary>
        /// 1つ前の選択行へ移動可能かどうかを取得する。
        /// </summary>
        public bool CanSelectPrevious
        {
            get
            {
                // アクティブな項目のインデックスを取得
                var index = this.items.IndexOf( this.activeItem );

                // IndexOf returns -1 when there is no active item, so the flag is false then as
                // well as at the first row.
                return index > 0;
            }
        }

        /// <summary>
        /// 1つ次の選択行へ移動可能かどうかを取得する。
        /// </summary>
        public bool CanSelectNext
        {
            get
            {
                // アクティブな項目のインデックスを取得
                var index = this.items.IndexOf( this.activeItem );

                // The lower bound excludes a missing active item (-1); with 3 items, index 1 gives
                // true and index 2 gives false.
                return ( 0 <= index ) && ( index < this.items.Count - 1 );
            }
        }

        /// <summary>
        /// 画面の向きを取得または設定する。
        /// </summary>
        public ViewDirection Direction
        {
            get
            {
                return direction;
            }
            set
            {
                // Notifies only on a real change, and only under the name Direction.
                if ( this.direction != value )
                {
                    this.direction = value;
                    this.OnPropertyChanged( "Direction" );
                }
            }
        }

        /// <summary>
        /// 横画面に移行しているかどうかを取得する。
        /// </summary>
        public bool IsHorizontal => this.direction == ViewDirection.Horizontal;

        /// <summary>
        /// 縦画面に移行しているかどうかを取得する。
        /// </summary>
        public bool IsVertical => this.direction == ViewDirection.Vertical;

        /// <summary>
        /// 画面のサブタイトルを取得する。
        /// </summary>
        public string Title => this.IsHorizontal
                               ? messageManager.GetMessage( 702 )
                               : messageManager.GetMessage( 703 );

        /// <summary>
        /// バインドされている項目群を取得する。
        /// </summary>
        public System.ComponentModel.IBindingList Items => this.items;

        /// <summary>
        /// アクティブな項目を取得または設定する。
        /// </summary>
        public BackupSettingViewModel ActiveItem
        {
            get
            {
                return this.activeItem;
            }
            set
            {
                // Each dependent flag and VerticalItems is re-announced because all are computed
                // from activeItem rather than stored.
                if ( this.activeItem != value )
                {
                    this.activeItem = value;
                    this.OnPropertyChanged( "ActiveItem" );
                    this.OnPropertyChanged( "CanEdit" );
                    this.OnPropertyChanged( "CanDelete" );
                    this.OnPropertyChanged( "CanBackup" );
                    this.OnPropertyChanged( "CanSelectPrevious" );
                    this.OnPropertyChanged( "CanSelectNext" );
                    this.OnPropertyChanged( "VerticalItems" );
                }
            }
        }

        /// <summary>
        /// 縦画面用に表示するアイテム群を取得する。
        /// </summary>
        public IEnumerable<BackupSettingViewModel> VerticalItems => new[]
        {
            this.activeItem
        };

        /// <summary>
        /// Raised for any property of any listed item, because CanBackup reads the active item's
        /// GetMethod and BackupDirectory; the handler does not check which item or property
        /// changed.
        /// </summary>
        private void Item_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            OnPropertyChanged( "CanBackup" );
        }

        #region Public メソッド

        /// <summary>
        /// 選択中の対象を削除する。
        /// </summary>
        public void DeleteSelectedItems( )
        {
            // The position is taken before removal so that the next selection can be derived from
            // it.
            var index = this.items.IndexOf( this.activeItem );

            // Requires an active item; Delete runs on the item while it is still listed, and
            // Remove then raises the ListChanging Removed case.
            this.activeItem.Delete();
            this.items.Remove( this.activeItem );

            // 選択項目を変更
            var newIndex = Math.Max( index - 1, 0 );
            // The new selection is one row up, clamped at 0: deleting row 2 of 3 selects row 1,
            // deleting row 0 of 3 selects the former row 1 (now at 0), and deleting the only row
            // leaves null; going through ActiveItem raises every flag notification.
            this.ActiveItem = this.items.Count > 0
                              ? this.items[ newIndex ]
                              : null;
        }

        /// <summary>
        /// 1つ上のアイテムへ移動する。
        /// </summary>
        public void SelectPrevious( )
        {
            var index = this.items.IndexOf( this.activeItem );
            // Relies on CanSelectPrevious being true, so that index - 1 stays within the list.
            this.ActiveItem = this.items[ index - 1 ];
        }

        /// <summary>
        /// 1つ下のアイテムへ移動する。
        /// </summary>
        public void SelectNext( )
        {
            var index = this.items.IndexOf( this.activeItem );
            // Relies on CanSelectNext being true, so that index + 1 stays below Count.
            this.ActiveItem = this.items[ index + 1 ];
        }

        #endregion // >>>>> Public メソッド <<<<<
    }
}
