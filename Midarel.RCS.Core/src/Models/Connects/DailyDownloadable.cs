using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Connects
{
	/// <summary>
	/// ファイル名から取得した情報で日報ファイルのダウンロード可否を判定する機能を提供します。
	/// </summary>
	public class DailyDownloadable
	{
		/// <summary>
		/// The pattern finds the first run of eight digits anywhere in the file name. The match is
		/// not anchored, so the first eight of a longer digit run are used.
		/// </summary>
		private const string Pattern = @"(?<YEAR>\d{4})(?<MONTH>\d{2})(?<DAY>\d{2})";

		/// <summary>
		/// 指定のファイル名から取得できる情報で新しいインスタンスを生成します。
		/// </summary>
		/// <param name="fromFileName">ファイル名</param>
		/// <returns><see cref="DailyDownloadable"/> のインスタンス</returns>
		public static DailyDownloadable Match( string fromFileName )
		{
			var result = new DailyDownloadable();
			var match = Regex.Match( fromFileName, Pattern, RegexOptions.CultureInvariant );
			result.IsMatch = match.Success;
			if ( match.Success )
			{
				DateTime date;
				var text = string.Format( "{0}/{1}/{2}", match.Result( "${YEAR}" ), match.Result( "${MONTH}" ), match.Result( "${DAY}" ) );
				// An impossible day, such as 20230231, fails to parse. In that case the date falls
				// back to the last day of that month, giving 2023-02-28 as the Candidate.
				if ( DateTime.TryParse( text, CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out date ) )
				{
					result.Date = date;
				}
				else
				{
					// An invalid month, such as 13, or year 0 gives no usable date, so a name like
					// that is not treated as a match.
					var year = int.Parse( match.Result( "${YEAR}" ), CultureInfo.InvariantCulture );
					var month = int.Parse( match.Result( "${MONTH}" ), CultureInfo.InvariantCulture );
					if ( year < 1 || month < 1 || month > 12 )
					{
						result.IsMatch = false;
					}
					else
					{
						var day = DateTime.DaysInMonth( year, month );
						result.Candidate = new DateTime( year, month, day );
					}
				}
			}
			return result;
		}

		private DailyDownloadable()
		{
		}

		/// <summary>
		/// 日報ファイルとして条件に合致したかどうかを取得します。
		/// </summary>
		public bool IsMatch { get; private set; }

		/// <summary>
		/// ファイル名から取得した日付を取得します。
		/// </summary>
		public DateTime? Date { get; private set; }

		/// <summary>
		/// ファイル名から推察した日付を取得します。
		/// </summary>
		public DateTime? Candidate { get; private set; }

		/// <summary>
		/// 有効な日付を取得します。
		/// </summary>
		/// <exception cref="InvalidOperationException">ダウンロード対象でない場合。</exception>
		public DateTime ValidDate
		{
			get
			{
				if ( !this.IsMatch )
				{
					throw new InvalidOperationException( "ダウンロード対象でないときは有効な日付がありません。" );
				}
				// When IsMatch is true, exactly one of Date or Candidate has been set, so
				// Candidate.Value is reached only when Date is null.
				return this.Date ?? this.Candidate.Value;
			}
		}

		/// <summary>
		/// 日付が指定の範囲内にあるかどうかを取得します。
		/// </summary>
		/// <param name="beginDate">検査対象の期間開始</param>
		/// <param name="endDate">検査対象の期間終了</param>
		/// <returns>いずれかが指定期間内にある場合は、結果は <c>true</c>。それ以外は <c>false</c>。</returns>
		public bool Within( DateTime beginDate, DateTime endDate )
		{
			// The two bounds may be passed in either order. Both bounds are inclusive and are
			// compared with the time of day included.
			if ( beginDate > endDate )
			{
				OperationUtility.Swap( ref beginDate, ref endDate );
			}

			if ( this.Date != null && ( beginDate <= this.Date.Value && this.Date.Value <= endDate ) )
			{
				return true;
			}

			if ( this.Candidate != null && ( beginDate <= this.Candidate.Value && this.Candidate.Value <= endDate ) )
			{
				return true;
			}

			return false;
		}
	}
}
