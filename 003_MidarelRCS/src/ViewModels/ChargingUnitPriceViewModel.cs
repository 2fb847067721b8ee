/*
 * Lets a view edit one ChargeAmountSettings entry's time-zone category and unit price on copies
 * held in fields, then write them back. The constructor copies the setting's Time (cast to int)
 * and UnitPrice into those fields. The Time and UnitPrice setters raise a change notification only
 * when the value actually differs. Dirty compares the copies with the setting, and Register copies
 * them back into it.
 */
using System;

using Midarel.RCS.Preferences;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// 請求金額の算出に使用する時間帯別単価に関する ViewModel を表します。
	/// </summary>
	public class ChargingUnitPriceViewModel : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// 基準となる請求金額設定。
		/// </summary>
		private ChargeAmountSettings baseSetting;

		/// <summary>
		/// 時間帯カテゴリ。
		/// </summary>
		private int time;

		/// <summary>
		/// 時間帯別単価。
		/// </summary>
		private float unitPrice;

		#endregion

		#region Constructors

		/// <summary>
		/// 請求金額の算出に使用する時間帯別単価を表す
		/// <see cref="ChargingUnitPriceViewModel"/> クラスの既定の初期化を行います。
		/// </summary>
		/// <param name="baseSetting">基準となる時間帯別単価設定。</param>
		public ChargingUnitPriceViewModel( ChargeAmountSettings baseSetting )
		{
			this.baseSetting = baseSetting;
			this.InitializeFields();
		}

		#endregion

		#region Properties

		/// <summary>
		/// ビューで表示する時間帯の項目名を取得します。
		/// </summary>
		public string TimeZoneName
		{
			get
			{
				// A Time of 0 shows InTimeName; every other value shows OutTimeName.
				return this.Time == 0 ?
					DomainContext.DefaultSetting.InTimeName :
					DomainContext.DefaultSetting.OutTimeName;
			}
		}

		/// <summary>
		/// 時間帯カテゴリを取得または設定します。
		/// </summary>
		public int Time
		{
			get { return this.time; }
			set
			{
				if ( this.time != value )
				{
					this.time = value;
					this.OnPropertyChanged( "Time" );
				}
			}
		}

		/// <summary>
		/// 単価を取得または設定します。
		/// </summary>
		public float UnitPrice
		{
			get { return this.unitPrice; }
			set
			{
				if ( this.unitPrice != value )
				{
					this.unitPrice = value;
					this.OnPropertyChanged( "UnitPrice" );
				}
			}
		}

		/// <summary>
		/// 最初に読み込んだ状態から値が変更されているかどうかを取得します。
		/// </summary>
		public bool Dirty
		{
			get
			{
				// Compares with the setting as it is now, not as first read, so after Register the
				// result is false until a field is edited again.
				return
					this.time != (int)this.baseSetting.Time ||
					this.unitPrice != this.baseSetting.UnitPrice;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// フィールドを初期化します。
		/// </summary>
		private void InitializeFields()
		{
			this.time = (int)this.baseSetting.Time;
			this.unitPrice = this.baseSetting.UnitPrice;
		}

		/// <summary>
		/// 画面で入力された値を、もとになった請求金額設定に反映させます。
		/// </summary>
		public void Register()
		{
			// The int is cast back to Preferences.TimeZone, and the cast keeps any int value as it
			// is.
			this.baseSetting.Time = (Preferences.TimeZone)this.time;
			this.baseSetting.UnitPrice = this.unitPrice;
		}

		#endregion
	}
}
