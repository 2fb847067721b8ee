/*
 * Prices electricity use for one entity in two periods, in-time and out-of-time. Each period has a
 * decimal unit price kept here and four energy amounts (SCode, Fan, Heater, Crank), which are
 * stored in a private EnergyEntity and only passed through by the properties. InTimeTotal and
 * OutTimeTotal multiply those amounts by their period's price and add them up. When the flag is
 * true, they leave out the Crank amount.
 */
using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity{
	public class ExpenceEntity : BasicEntity{
        private decimal _inTimePrice;
        private decimal _outTimePrice;
        /// <summary>
        /// Created with the entity, so the eight energy properties can be read and set at once
        /// without a null check. Every get and set goes straight to this object.
        /// </summary>
        private EnergyEntity _energy = new EnergyEntity();

		/// <summary>
        /// 時間内の電気料金単価
		/// </summary>
        [Attribute.Debuggable(true, "時間内の電気料金単価")] 
        public decimal InTimePrice{
			get{ return _inTimePrice; }
            set{ _inTimePrice = value; }
		}

		/// <summary>
        /// 時間内Sコード
		/// </summary>
        [Attribute.Debuggable(true, "時間内Sコード")] 
        public float InTimeSCode{
			get{ return _energy.InTimeSCode; }
            set{ _energy.InTimeSCode = value; }
		}

		/// <summary>
        /// 時間内ファン
		/// </summary>
        [Attribute.Debuggable(true, "時間内ファン")] 
        public float InTimeFan{
			get{ return _energy.InTimeFan; }
            set{ _energy.InTimeFan = value; }
		}

		/// <summary>
        /// 時間内ヒータ
		/// </summary>
        [Attribute.Debuggable(true, "時間内ヒータ")] 
        public float InTimeHeater{
			get{ return _energy.InTimeHeater; }
            set{ _energy.InTimeHeater = value; }
		}

		/// <summary>
        /// 時間内クランク
		/// </summary>
        [Attribute.Debuggable(true, "時間内クランク")] 
        public float InTimeCrank{
			get{ return _energy.InTimeCrank; }
            set{ _energy.InTimeCrank = value; }
		}

		/// <summary>
        /// 時間外の電気料金単価
		/// </summary>
        [Attribute.Debuggable(true, "時間外の電気料金単価")] 
        public decimal OutTimePrice{
			get{ return _outTimePrice; }
            set{ _outTimePrice = value; }
		}

		/// <summary>
        /// 時間外Sコード
		/// </summary>
        [Attribute.Debuggable(true, "時間外Sコード")] 
        public float OutTimeSCode{
			get{ return _energy.OutTimeSCode; }
            set{ _energy.OutTimeSCode = value; }
		}

		/// <summary>
        /// 時間外ファン
		/// </summary>
        [Attribute.Debuggable(true, "時間外ファン")] 
        public float OutTimeFan{
			get{ return _energy.OutTimeFan; }
            set{ _energy.OutTimeFan = value; }
		}

		/// <summary>
        /// 時間外ヒータ
		/// </summary>
        [Attribute.Debuggable(true, "時間外ヒータ")] 
        public float OutTimeHeater{
			get{ return _energy.OutTimeHeater; }
            set{ _energy.OutTimeHeater = value; }
		}

		/// <summary>
        /// 時間外クランク
		/// </summary>
        [Attribute.Debuggable(true, "時間外クランク")] 
        public float OutTimeCrank{
			get{ return _energy.OutTimeCrank; }
            set{ _energy.OutTimeCrank = value; }
		}

        /// <summary>
        /// 時間内の合計
        /// </summary>
        /// <param name="minusCount">false:インバータ1　true:インバータ2</param>
        /// <returns>時間内の合計</returns>
        public float InTimeTotal(bool minusCount){
            // Each amount is multiplied by the price converted to float, so the sum is a float.
            // Example: SCode 10, Fan 2, Heater 3 and Crank 5 at price 20 give 200 + 40 + 60 + 100
            // = 400 when minusCount is false.
            float returnValue = 0;
            returnValue += this.InTimeSCode * (float)this.InTimePrice;
            returnValue += this.InTimeFan * (float)this.InTimePrice;
            returnValue += this.InTimeHeater * (float)this.InTimePrice;
            // With minusCount true the crank term is skipped, so the same example gives 300.
            if (!minusCount){
                returnValue += this.InTimeCrank * (float)this.InTimePrice;
            }

            return returnValue;
        }

        /// <summary>
        /// 時間外の合計
        /// </summary>
        /// <param name="minusCount">false:インバータ1　true:インバータ2</param>
        /// <returns>時間外の合計</returns>
        public float OutTimeTotal(bool minusCount){
            // Same steps as InTimeTotal but with the out-of-time amounts and OutTimePrice. A price
            // of 0 makes the total 0 whatever the amounts.
            float returnValue = 0;
            returnValue += this.OutTimeSCode * (float)this.OutTimePrice;
            returnValue += this.OutTimeFan * (float)this.OutTimePrice;
            returnValue += this.OutTimeHeater * (float)this.OutTimePrice;
            if (!minusCount){
                returnValue += this.OutTimeCrank * (float)this.OutTimePrice;
            }

            return returnValue;
        }
    }
}
