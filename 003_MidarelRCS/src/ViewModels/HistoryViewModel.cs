/*
 * Shows the operation log entries stored in one directory as selectable rows and deletes the
 * selected ones. The constructor reads every entry at once through OperationLogSerializer and
 * subscribes to each row's PropertyChanged, so a change to Selected re-raises CanDelete.
 * DeleteSelectedItems removes the selected rows and hands the remaining models to a new serializer
 * on the same directory.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using Midarel.RCS.Utilities;
using Midarel.RCS.Models.Histories;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// 操作履歴画面のビューモデルを表します。
	/// </summary>
	public class HistoryViewModel : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// 操作履歴の一覧。
		/// </summary>
		private BindingList<OperationHistoryItemViewModel> items;

		/// <summary>
		/// 操作ログファイルが保存されているディレクトリのパス。
		/// </summary>
		private string logDirectory;

		#endregion

		#region Constructors

		/// <summary>
		/// <see cref="HistoryViewModel"/> クラスの既定の初期化を行います。
		/// </summary>
		public HistoryViewModel()
			: this( ApplicationUtility.GetLocalUsersDataPath() )
		{
		}

		/// <summary>
		/// <see cref="HistoryViewModel"/> クラスの既定の初期化を行います。
		/// </summary>
		/// <param name="logDirectory">操作ログファイルが保存されているディレクトリのパス。</param>
		public HistoryViewModel( string logDirectory )
		{
			this.logDirectory = logDirectory;

			this.InitializeFields();
		}

		#endregion

		#region Properties

		/// <summary>
		/// 選択状態の項目を削除可能かどうかを取得します。
		/// </summary>
		public bool CanDelete
		{
			get
			{
				// Scans every row on each call; an empty list gives false.
				return this.items.Any( vm => vm.Selected );
			}
		}

		/// <summary>
		/// 年月日時分秒の入力書式を表す文字列。
		/// </summary>
		public string DateFormat
		{
			get
			{
				var type = DomainContext.DefaultSetting.DateFormatType;
				return DomainContext.DefaultSetting.GetDateFormat( type, false, false, true, false, false, 0 );
			}
		}

		/// <summary>
		/// 操作ログの一覧を取得します。
		/// </summary>
		public BindingList<OperationHistoryItemViewModel> Items
		{
			get { return this.items; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// 操作履歴項目に関するプロパティが変更されたときの処理を行います。
		/// </summary>
		/// <param name="sender">イベントの発生源のオブジェクト。</param>
		/// <param name="e">イベントの発生状況を格納する引数。</param>
		private void Item_PropertyChangedEventArgs( object sender, PropertyChangedEventArgs e )
		{
			// Other properties are ignored because only Selected affects CanDelete.
			if ( e.PropertyName == "Selected" )
			{
				this.OnPropertyChanged( "CanDelete" );
			}
		}

		/// <summary>
		/// フィールドを初期化します。
		/// </summary>
		private void InitializeFields()
		{
			var serializer = new OperationLogSerializer( this.logDirectory );
			// ToList runs the projection once, so each row is created and subscribed a single time
			// and BindingList gets the IList it needs.
			var logs = serializer.Read()
				.Select( log =>
				{
					var vm = new OperationHistoryItemViewModel( log );
					vm.PropertyChanged += this.Item_PropertyChangedEventArgs;
					return vm;
				} )
				.ToList();
			this.items = new BindingList<OperationHistoryItemViewModel>( logs );
		}

		/// <summary>
		/// 選択状態の項目を削除します。
		/// </summary>
		public void DeleteSelectedItems()
		{
			// ToArray snapshots the selection first, so the loop does not remove from the
			// collection it is enumerating.
			var removings = this.items.Where( vm => vm.Selected ).ToArray();
			foreach ( var removing in removings )
			{
				this.items.Remove( removing );
			}

			{
				var serializer = new OperationLogSerializer( this.logDirectory );
				// Only the rows left after removal are passed, in list order.
				serializer.Write( from vm in this.items
								  select vm.Model );
				// After removal no selected row remains, so listeners see CanDelete turn false.
				this.OnPropertyChanged( "CanDelete" );
			}
		}

		#endregion
	}
}
