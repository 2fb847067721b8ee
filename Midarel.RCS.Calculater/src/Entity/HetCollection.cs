/*
 * Keeps HetEntity items and finds one by its No. It also carries a start date, a final date and
 * two meter reading numbers for the whole set; these four values are only stored and take no part
 * in lookups.
 */
using System;
using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity{
	public class HetCollection : GenericCollection<HetEntity> {

	    /// <summary>
        /// 集計・出力開始日(HET起動タイミング同期時刻)
        /// </summary>
        private DateTime _startDate;
        /// <summary>
        /// 集計・出力終了日(HET起動タイミング同期時刻)
        /// </summary>
        private DateTime _finalDate;

        /// <summary>
        /// 集計・出力開始日(HET起動タイミング同期時刻)
        /// </summary>
        public DateTime StartDate{
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// 集計・出力終了日(HET起動タイミング同期時刻)
        /// </summary>
        public DateTime FinalDate{
            get { return _finalDate; }
            set { _finalDate = value; }
        }

        /// <summary>
        /// 室外機電力量用開始期計器番号
        /// </summary>
        public int StartMeterReadingNo{ get; set; }

        /// <summary>
        /// 室外機電力量用終了期計器番号
        /// </summary>
        public int FinalMeterReadingNo{ get; set; }

		/// <summary>
		/// HetCollectionのインスタンスを生成します
		/// </summary>
		public HetCollection() : base() { }

		#region GetEntityメソッド
		/// <summary>
		/// HetCollectionから、指定キーのHetEntityを取得します
		/// </summary>
		/// <param name="no">取得するHetEntityのHeatpumpGroupNo</param>
		public HetEntity GetEntity(int no) {
			return this.GetEntity(no,false);
		}

		/// <summary>
		/// HetCollectionから、指定キーのHetEntityを取得します
		/// </summary>
		/// <param name="no">取得するHetEntityのHeatpumpGroupNo</param>
		/// <param name="throwException">true:見つからないときにNullSettingExceptionをスローする  false:見つからないときにnullを返す</param>
		public HetEntity GetEntity(int no, bool throwException) {
			// The probe entity holds only the number, and HetEntity.CompareTo compares No alone,
			// so any stored entry with that No matches. The search assumes the items are in No
			// order. A negative index means no match, which gives null or NullSettingException
			// depending on the flag.
			int index = BinarySearch(new HetEntity(no));
			if (index > -1) {
				return (HetEntity)this[index];
			}else{
				if(throwException)
					throw new NullSettingException(no,"HetEntity");
				else
					return null;
			}
		}
		#endregion GetEntityメソッド

	}
}
