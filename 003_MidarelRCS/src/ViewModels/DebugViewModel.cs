/*
 * Holds one BindingList of OperationHistoryItemViewModel, created empty at construction and
 * exposed without a setter. Callers add and remove items in place, and bound controls follow
 * BindingList's change events.
 */
using System.ComponentModel;

namespace Midarel.RCS.ViewModels {
    public class DebugViewModel {

        BindingList<OperationHistoryItemViewModel> items;

        public DebugViewModel() {
            InitializeFields();
        }

        /// <summary>
        /// 操作ログ用のViewModel用のコレクションを取得します。
        /// </summary>
        public BindingList<OperationHistoryItemViewModel> Items {
            get {
                return this.items;
            }
        }

        /// <summary>
        /// フィールドの初期化を行います。
        /// </summary>
        void InitializeFields() {
            items = new BindingList<OperationHistoryItemViewModel>();
        }
    }

}
