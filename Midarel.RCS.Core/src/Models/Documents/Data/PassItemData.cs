using System;
using System.Globalization;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// One pass data record: building code (5 digits), meter number = unit number (4), year and
    /// month (yyyyMM), hour and minute of the closing time (2 + 2), reserve (4 blanks) and the
    /// usage time in whole minutes (8), every number zero-padded.
    /// </summary>
    public class PassItemData : IPassItemData
    {
        private const int BuildingCodeLength = 5;
        private const int MeterNoLength = 4;
        private const int DataLength = 8;

        public PassItemData(IListData listData, IListItemData item, SystemSetting systemSetting)
        {
            DateTime time;
            if (!DateTime.TryParseExact(systemSetting.ScheduleTime, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                time = DateTime.MinValue;
            }
            this.BuildingCode = systemSetting.PassData.BuildingCode.ToString("D" + BuildingCodeLength, CultureInfo.InvariantCulture);
            this.MeterNo = item.No.ToString("D" + MeterNoLength, CultureInfo.InvariantCulture);
            this.YearMonth = listData.TargetYearMonth.ToString("yyyyMM", CultureInfo.InvariantCulture);
            this.Hour = time.ToString("HH", CultureInfo.InvariantCulture);
            this.Minute = time.ToString("mm", CultureInfo.InvariantCulture);
            this.Reserve = new string(' ', 4);
            this.Data = ((long)Math.Round(item.PassDataOperationTime, MidpointRounding.AwayFromZero)).ToString("D" + DataLength, CultureInfo.InvariantCulture);
        }

        public string BuildingCode { get; private set; }

        public string MeterNo { get; private set; }

        public string YearMonth { get; private set; }

        public string Hour { get; private set; }

        public string Minute { get; private set; }

        public string Reserve { get; private set; }

        public string Data { get; private set; }

        /// <summary>
        /// Throws when a number is negative or does not fit its field.
        /// </summary>
        public void ThrowIfInvalidFormatRange()
        {
            ThrowIfOutOfRange("BuildingCode", this.BuildingCode, BuildingCodeLength);
            ThrowIfOutOfRange("MeterNo", this.MeterNo, MeterNoLength);
            ThrowIfOutOfRange("Data", this.Data, DataLength);
        }

        /// <summary>The record as one line of fixed-width fields.</summary>
        public override string ToString()
        {
            return String.Concat(this.BuildingCode, this.MeterNo, this.YearMonth, this.Hour, this.Minute, this.Reserve, this.Data);
        }

        private static void ThrowIfOutOfRange(string name, string value, int length)
        {
            if (value.Length > length || value.StartsWith("-"))
            {
                throw new FormatException(String.Format("通行データの {0} が範囲外です。: {1}", name, value));
            }
        }
    }
}
