/*
 * Builds a month's totals from its daily results. Each instance keeps the month's date, a
 * pulse-counter flag, a collection of daily results and a monthly ResultCollection.
 * MakeMonthlyFromDaily rebuilds the monthly collection by merging every daily row keyed by No and
 * TenantNo. With the flag set, expense, power and operating times are summed; without it,
 * operating times are summed and the ratios are averaged over the number of daily entries.
 * Instances order by MonthlyDate, which MonthlyResultCollection uses for lookup.
 */
using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity{
	public class MonthlyResultEntity : System.IComparable, System.IComparable<MonthlyResultEntity> {
        #region Fields
        private bool _usePulseCounter;
        private DateTime _monthlyDate;
        #endregion Fields
        
        #region Properties
        /// <summary>
        /// パルスカウンタを使用してるかどうか
        /// </summary>
        public bool UsePulseCounter{
            get { return _usePulseCounter; }
            set { _usePulseCounter = value; }
        }

        /// <summary>
        /// 月間集計年月(日付はダミー)
        /// </summary>
        public DateTime MonthlyDate{
            get { return _monthlyDate; }
            set { _monthlyDate = value; }
        }

        /// <summary>
        /// 本月間集計年月の集計結果
        /// </summary>
        public ResultCollection MonthlyResult{
            get { return _monthlyResult; }
            set { _monthlyResult = value; }
        }

        /// <summary>
        /// 本月間集計年月の日次集計結果一覧
        /// </summary>
        public DailyResultCollection DailyResultCollection{
            get { return _dailyResultCollection; }
            set { _dailyResultCollection = value; }
            
        }
        #endregion Properties

        #region Fields
        /// <summary>
        /// Both collections start empty, so a new instance can be filled or aggregated without null
        /// checks unless a caller assigns null through the properties.
        /// </summary>
        private ResultCollection _monthlyResult = new ResultCollection();
        private DailyResultCollection _dailyResultCollection = new DailyResultCollection();
        #endregion Fields

        /// <summary>
        /// MonthlyResultEntityのインスタンスを生成します
        /// </summary>
        public MonthlyResultEntity():this(DateTime.Today){}

        /// <summary>
        /// MonthlyResultEntityのインスタンスを生成します
        /// </summary>
        public MonthlyResultEntity(DateTime monthlyDate){
            // Only the date is set here and the pulse-counter flag stays false. The parameterless
            // constructor uses today's date.
            _monthlyDate = monthlyDate;
        }

        #region 月間集計結果の生成
        /// <summary>
        /// 日次から月間の集計結果を作成します。
        /// </summary>
        public void MakeMonthlyFromDaily(){
            
            // The previous monthly result is discarded, so calling this twice gives the same
            // totals instead of doubling them.
            this.MonthlyResult = new ResultCollection();

			if (this.UsePulseCounter) {
				foreach (DailyResultEntity dailyResultEntity in this.DailyResultCollection) {
					foreach (ResultEntity result in dailyResultEntity.DailyResult) {
						// Rows from different days with the same No and TenantNo merge into one
						// monthly row. The first such row met creates it and supplies StartDate
						// and the server, interface and line address values.
						ResultEntity resultEntity = this.MonthlyResult.GetEntity(result.No, result.TenantNo);
						if (resultEntity == null) {
							resultEntity = new ResultEntity(result.No, result.TenantNo);
							resultEntity.StartDate = result.StartDate;
							resultEntity.LocalServerNo = result.LocalServerNo;
							resultEntity.InterfaceNo = result.InterfaceNo;
							resultEntity.LineAddress = result.LineAddress;
							this.MonthlyResult.Add(resultEntity);
							// Re-sorting after each insert keeps the collection ordered while
							// later rows are looked up by No and TenantNo.
							this.MonthlyResult.Sort();
						}
						resultEntity.InTimeExpence += result.InTimeExpence;
						resultEntity.InTimePower += result.InTimePower;
						resultEntity.InTimeOperationTime += result.InTimeOperationTime;
						resultEntity.OutTimeExpence += result.OutTimeExpence;
						resultEntity.OutTimePower += result.OutTimePower;
						resultEntity.OutTimeOperationTime += result.OutTimeOperationTime;
						resultEntity.TotalOperationTime += result.TotalOperationTime;
			
						// Keeps the later of the current FinalDate and the day's one, so the
						// monthly row ends at the latest final date merged.
						if (resultEntity.FinalDate < result.FinalDate) {
							resultEntity.FinalDate = result.FinalDate;
						}
					}
				}
			} else {
				foreach (DailyResultEntity dailyResultEntity in this.DailyResultCollection) {
					// Each day's rows are sorted first on this path only; the pulse path reads
					// them in stored order.
					dailyResultEntity.DailyResult.Sort();
					foreach (ResultEntity result in dailyResultEntity.DailyResult) {
						ResultEntity resultEntity = this.MonthlyResult.GetEntity(result.No, result.TenantNo);
						if (resultEntity == null) {
							resultEntity = new ResultEntity(result.No, result.TenantNo);
							resultEntity.StartDate = result.StartDate;
							resultEntity.LocalServerNo = result.LocalServerNo;
							resultEntity.InterfaceNo = result.InterfaceNo;
                            resultEntity.LineAddress = result.LineAddress;
                            this.MonthlyResult.Add(resultEntity);
							this.MonthlyResult.Sort();
						}
						resultEntity.TotalOperationTime += result.TotalOperationTime;
						resultEntity.InTimeOperationTime += result.InTimeOperationTime;
						resultEntity.OutTimeOperationTime += result.OutTimeOperationTime;
						// Ratios are summed here and divided only after all days are merged.
						resultEntity.RatioInTime += result.RatioInTime;
						resultEntity.RatioOutTime += result.RatioOutTime;
						resultEntity.RatioAllTime += result.RatioAllTime;
						if (resultEntity.FinalDate < result.FinalDate) {
							resultEntity.FinalDate = result.FinalDate;
						}
					}
				}
				// With no daily entries the monthly collection is empty, and this check keeps the
				// division from running.
				if (this.DailyResultCollection.Count > 0) {
					foreach (ResultEntity result in this.MonthlyResult) {
						// The divisor is the number of daily entries, not the number of days the
						// row appeared on. Example: with three days, a row with ratios 0.3 and 0.3
						// on two of them becomes 0.6 / 3 = 0.2.
						result.RatioInTime = result.RatioInTime / this.DailyResultCollection.Count;
						result.RatioOutTime = result.RatioOutTime / this.DailyResultCollection.Count;
						result.RatioAllTime = result.RatioAllTime / this.DailyResultCollection.Count;
					}
				}
			}
        }
        #endregion 月間集計結果の生成

        #region 比較演算子実装
        /// <summary>
        /// このインスタンスと指定したオブジェクトを比較し、へ相対値を示す符号付き整数を返します。
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
        public int CompareTo(object obj){
            if (obj is MonthlyResultEntity)
                return this.CompareTo((MonthlyResultEntity)obj);
            else
                throw new ArgumentException("obj");
        }

        /// <summary>
        /// このインスタンスと指定したオブジェクトを比較し、関係を示す符号付き整数を返します。
        /// </summary>
        /// <param name="other">比較対象オブジェクト</param>
        /// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
        public int CompareTo(MonthlyResultEntity other)
        {
            if (other == null)
                throw new ArgumentNullException("other");

            return this.MonthlyDate.CompareTo(other.MonthlyDate);
        }
        #endregion 比較演算子実装
    }
}
