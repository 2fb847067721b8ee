using System;
using System.Linq;
using System.ComponentModel;

using Midarel.RCS.Extensions;
using Midarel.RCS.Models;
using Midarel.RCS.Models.Specifications;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// 検針画面の ViewModel を表します。
	/// </summary>
	public class MeterReadingViewModel : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// 検針データが保存されているディレクトリのパス。
		/// </summary>
		private readonly string dataDirectory;

		/// <summary>
		/// 対象日。
		/// </summary>
		private readonly DateTime targetDate;

		/// <summary>
		/// チェックスタイル。
		/// </summary>
		private readonly ReadingNoSelectionStyle selectionStyle;

		/// <summary>
		/// 初期値の開始点。
		/// </summary>
		private readonly int initialFirstNo;

		/// <summary>
		/// 初期値の終了点。
		/// </summary>
		private readonly int initialLastNo;

		/// <summary>
		/// 検針項目の一覧。
		/// </summary>
		private BindingList<MeterReadingItemViewModel> items;

		#endregion

		#region Constructors

		/// <summary>
		/// <see cref="MeterReadingViewModel"/> クラスの既定の初期化を行います。
		/// </summary>
		/// <param name="dataDirectory">検針データが保存されているディレクトリのパス。</param>
		/// <param name="targetDate">対象日。</param>
		/// <param name="selectionStyle">チェックスタイル。</param>
		/// <param name="initialFirstNo">初期値の開始点。</param>
		/// <param name="initialLastNo">初期値の終了点。</param>
		public MeterReadingViewModel(
			string dataDirectory, DateTime targetDate, ReadingNoSelectionStyle selectionStyle,
			int initialFirstNo, int initialLastNo )
		{
			this.dataDirectory = dataDirectory;
			this.targetDate = targetDate;
			this.selectionStyle = selectionStyle;
			this.initialFirstNo = initialFirstNo;
			this.initialLastNo = initialLastNo;
		}

		#endregion

		#region Properties

		/// <summary>
		/// 選択方法の種類を取得します。
		/// </summary>
		public ReadingNoSelectionStyle SelectionStyle
		{
			get { return this.selectionStyle; }
		}

		/// <summary>
		/// 選択範囲の開始点を表す整数値を取得します。
		/// </summary>
		public int FirstNo
		{
			get
			{
				// This takes the first selected item in list order, not the smallest number. The
				// result is 0 when nothing is selected.
				var item = this.Items.FirstOrDefault( item2 => item2.Selected );
				if ( item == null )
				{
					return 0;
				}
				return item.MeterReadingNo;
			}
		}

		/// <summary>
		/// 選択範囲の終了点を表す整数値を取得します。
		/// </summary>
		public int LastNo
		{
			get
			{
				var item = this.Items.LastOrDefault( item2 => item2.Selected );
				if ( item == null )
				{
					return 0;
				}
				return item.MeterReadingNo;
			}
		}

		/// <summary>
		/// 選択肢の一覧を取得します。
		/// </summary>
		public BindingList<MeterReadingItemViewModel> Items
		{
			get
			{
				// The list is built on first access, which reads the data directory. The
				// constructor does no I/O.
				if ( this.items == null )
				{
					this.InitializeMeterReadingItem();
				}

				return this.items;
			}
		}

		/// <summary>
		/// 登録が可能かどうかを取得します。
		/// このプロパティが <c>true</c> のときは、
		/// <see cref="SelectionStyle"/>、
		/// <see cref="FirstNo"/>、および
		/// <see cref="LastNo"/>
		/// から全てのデータが読み取り可能な状態にあります。
		/// </summary>
		/// <value>
		/// 登録可能な場合は <c>true</c>。それ以外の場合は <c>false</c>。
		/// </value>
		public bool CanRegister
		{
			get
			{
				var items = this.Items;
				// Registering needs at least one selected item and no item in error. An empty list
				// gives false.
				return items.Any( item => item.Selected ) && items.All( item => !item.HasError );
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// 検針項目のプロパティが変更されたときの処理を行います。
		/// </summary>
		/// <param name="sender">イベントの発生源のオブジェクト。</param>
		/// <param name="e">イベントの発生状況を格納する引数。</param>
		private void Item_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// Every item property change raises this, including the cascaded Selected changes, so
			// one click can raise it once for each item touched.
			this.OnPropertyChanged( "CanRegister" );
		}

		/// <summary>
		/// 検針項目を初期化します。
		/// </summary>
		private void InitializeMeterReadingItem()
		{
			var spec = new MeterReadingSpecification( FileStage.PrintData );
			var targets = spec.GetTargets( this.dataDirectory, this.targetDate, true );

			// The list must exist before items are created, because each item is given this same
			// list as the neighbour set it cascades over.
			this.items = new BindingList<MeterReadingItemViewModel>();

			// Each item is subscribed before it is added, so the initial selection below already
			// raises CanRegister.
			targets
				.Select( t => new MeterReadingItemViewModel( t.No, this.items, this.selectionStyle ) )
				.Do( item => item.PropertyChanged += this.Item_PropertyChanged )
				.Iterate( this.items.Add );

			var firstIndex = this.items.IndexBy( item => item.MeterReadingNo == this.initialFirstNo );
			var lastIndex = this.items.IndexBy( item => item.MeterReadingNo == this.initialLastNo );
			// The initial range is applied only when firstIndex is not negative and not after
			// lastIndex. For example, indexes 2 and 4 select items 2, 3 and 4. Otherwise nothing
			// starts selected.
			if ( 0 <= firstIndex && firstIndex <= lastIndex )
			{
				for ( int i = firstIndex; i <= lastIndex; i++ )
				{
					this.items[i].Selected = true;
				}
			}
		}

		#endregion
	}
}
