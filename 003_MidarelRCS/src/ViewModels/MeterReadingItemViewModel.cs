/*
 * One checkable meter-reading number in a list shared by reference among all its items. Depending
 * on the selection style, checking or unchecking one item spreads to items on one side of it. The
 * Selected setter stores the value, spreads it, then notifies. Validate, wired through
 * CustomValidation, flags a selected item when the selected items form more than one run.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;

using Midarel.RCS.Extensions;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// 検針項目の ViewModel を表します。
	/// </summary>
	public class MeterReadingItemViewModel : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// 検針項目の一覧。
		/// </summary>
		private readonly IList<MeterReadingItemViewModel> items;

		/// <summary>
		/// 選択範囲のスタイル。
		/// </summary>
		private readonly ReadingNoSelectionStyle selectionStyle;

		/// <summary>
		/// 選択されているかどうか。
		/// </summary>
		private bool selected;

		#endregion

		#region Constructors

		/// <summary>
		/// <see cref="MeterReadingItemViewModel"/> クラスの既定の初期化を行います。
		/// </summary>
		/// <param name="meterReadingNo">検針項目番号。</param>
		/// <param name="items">検針項目の一覧。</param>
		/// <param name="selectionStyle">選択範囲のスタイル。</param>
		public MeterReadingItemViewModel( int meterReadingNo, IList<MeterReadingItemViewModel> items, ReadingNoSelectionStyle selectionStyle )
		{
			this.MeterReadingNo = meterReadingNo;
			this.items = items;
			this.selectionStyle = selectionStyle;
		}

		#endregion

		#region Properties

		/// <summary>
		/// 選択されているかどうかを取得または設定します。
		/// </summary>
		public bool Selected
		{
			get { return this.selected; }
			set
			{
				// Returning on an unchanged value ends the spreading, since neighbours already at
				// the value do not recurse further.
				if ( this.selected == value )
				{
					return;
				}

				this.selected = value;

				this.ChangeContinuousSelected();

				this.OnPropertyChanged( "Selected" );
			}
		}

		/// <summary>
		/// 検針項目番号を取得します。
		/// </summary>
		[CustomValidation( typeof( MeterReadingItemViewModel ), "Validate" )]
		public int MeterReadingNo { get; private set; }

		#endregion

		#region Methods

		/// <summary>
		/// 状態の連続性を変更します。
		/// </summary>
		private void ChangeContinuousSelected()
		{
			var targets = Enumerable.Empty<MeterReadingItemViewModel>();

			switch ( this.selectionStyle )
			{
			case ReadingNoSelectionStyle.ContinuousBegin:
				// With ContinuousBegin among numbers 1 to 5, selecting 3 selects 4 and 5, and
				// deselecting 3 deselects 1 and 2; ContinuousEnd mirrors this. Other styles leave
				// targets empty, so only this item changes.
				targets = this.selected ?
					this.items.Where( vm => vm.MeterReadingNo > this.MeterReadingNo ) :
					this.items.Where( vm => vm.MeterReadingNo < this.MeterReadingNo );
				break;

			case ReadingNoSelectionStyle.ContinuousEnd:
				targets = this.selected ?
					this.items.Where( vm => vm.MeterReadingNo < this.MeterReadingNo ) :
					this.items.Where( vm => vm.MeterReadingNo > this.MeterReadingNo );
				break;
			}

			// Each target's own setter runs and may spread again, but items already set by an
			// outer call return early.
			targets.Iterate( vm => vm.Selected = this.selected );
		}

		/// <summary>
		/// 連続性の検証を行います。
		/// </summary>
		/// <param name="value">検証する値。</param>
		/// <param name="context">検証の情報。</param>
		/// <returns>検証結果。</returns>
		public static ValidationResult Validate( string value, ValidationContext context )
		{
			// The cast throws if the validated object is not a MeterReadingItemViewModel.
			var item = (MeterReadingItemViewModel)context.ObjectInstance;
			// Unselected items always pass, so only selected ones can show the error.
			if ( !item.selected )
			{
				return ValidationResult.Success;
			}

			var items = item.items;

			var hasSelectedPrevious = false;
			var count = 0;
			// Counts runs in list order, where a run begins at a selected item whose predecessor
			// is unselected: selections on, on, off, on give 2, while off, on, on, off give 1.
			foreach ( var i in items )
			{
				if ( !hasSelectedPrevious && i.selected )
				{
					count++;
				}

				hasSelectedPrevious = i.selected;
			}

			// This item is selected, so count is at least 1 here, and exactly one run passes.
			if ( count <= 1 )
			{
				return ValidationResult.Success;
			}

			// エラーが発生したことを示す空文字列でない文字列を戻す。
			return new ValidationResult( "!" );
		}

		#endregion
	}
}
