using System;
using System.Collections.Generic;

namespace Midarel.RCS.Entity
{
    /// <summary>
    /// Holds the period dates, the meter-reading number range and the report rows. Both dates are
    /// DateTime.MinValue until set.
    /// </summary>
    public class ReportFileEntity
    {
        /// <summary>
        /// 期間開始日
        /// </summary>
        private DateTime _fileDate;
        /// <summary>
        /// 期間開始日2
        /// </summary>
        private DateTime _fileDate2;

        /// <summary>
        /// 期間開始日
        /// </summary>
        public DateTime FileDate
        {
            get { return _fileDate; }
            set { _fileDate = value; }
        }
        /// <summary>
        /// 期間開始日2
        /// </summary>
        public DateTime FileDate2
        {
            get { return _fileDate2; }
            set { _fileDate2 = value; }
        }
        /// <summary>
        /// 検針開始No.
        /// </summary>
        public int StartMeterReadingNo { get; set; }
        /// <summary>
        /// 検針終了No.
        /// </summary>
        public int FinalMeterReadingNo { get; set; }

        /// <summary>
        /// 集計情報コレクション
        /// </summary>
        public List<CommonEntity> ReportData
        {
            get { return _reportData; }
            set { _reportData = value; }
        }

        /// <summary>
        /// 集計情報コレクション
        /// </summary>
        private List<CommonEntity> _reportData = new List<CommonEntity>();

        ///<summary>
        ///レポートデータを並び替える
        ///</summary>
        public void SortReport()
        {
            // Rows are sorted with the default comparer, then each row's items are sorted. After
            // this call, GetData indices refer to the sorted order.
            this.ReportData.Sort();

            //レポートアイテムもソートをしておく
            foreach (var item in this.ReportData)
            {
                item.Items.Sort();
            }
        }

        /// <summary>
        /// データを取得する。
        /// </summary>
        /// <param name="rowNo">
        /// 行番号
        /// </param>
        /// <param name="columnNo">
        /// 列番号
        /// </param>
        /// <returns>
        /// 行番号、列番号に相当するデータ文字列
        /// </returns>
        public string GetData(int rowNo, int columnNo)
        {
            // Both indices are zero-based. An out-of-range rowNo throws
            // ArgumentOutOfRangeException.
            return this.ReportData[rowNo].Items[columnNo].Data;
        }
    }
}
