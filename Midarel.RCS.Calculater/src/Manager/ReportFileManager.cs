/*
 * Reads one report file from the work directory into the shared CalculateDataEntity. Read chooses
 * the daily folder (KIOKU plus a subfolder) or the monthly KIOKU folder from the file name. It
 * parses header lines for two dates and two meter reading numbers, then turns each comma row with
 * exactly maxColumn fields into a CommonEntity. SetData matches the file name against
 * MonthlyReportFile plus the RPT, WHM or HET extension and builds a typed collection, which
 * replaces the matching collection on CalculateDataEntity. WorkDirectory and MonthlyReportFile
 * must be set before Read is called.
 */
using System;
using System.Text;
using System.IO;

using Midarel.RCS.Manager;
using Midarel.RCS.Entity;
using Midarel.RCS.Properties;

namespace Midarel.RCS.Manager
{
	/// <summary>
	/// 集計データファイル読込クラス
	/// </summary>
	public class ReportFileManager
	{
		#region 定数

		/// <summary>
		/// 日報データが存在するディレクトリ
		/// </summary>
		private const string DailyDirectory = "KIOKU\\DAILY";

		/// <summary>
		/// 月報データが存在するディレクトリ
		/// </summary>
		private const string ReportDirectory = "KIOKU";

		/// <summary>
		/// Base folder that the KIOKU paths are combined onto; Read uses it, so it must be set
		/// first.
		/// </summary>
		private string _workDirectory;

		/// <summary>
		/// Base name that IsValidFileName appends each extension to; a file whose name matches none
		/// of these combinations is parsed but not stored.
		/// </summary>
		private string _monthlyReportFile;
		#endregion

		#region プロパティ
		/// <summary> ワークディレクトリ </summary>
		public string WorkDirectory
		{
			get { return _workDirectory; }
			set { _workDirectory = value; }
		}

		/// <summary>ファイル名</summary>
		public string MonthlyReportFile
		{
			get { return _monthlyReportFile; }
			set { _monthlyReportFile = value; }
		}

		#endregion

		/// <summary>
		/// Shared target: the Set methods assign its RPT, WHM and HET collections, and Read checks
		/// its AcMapSmms flag.
		/// </summary>
		private CalculateDataEntity _calculateData;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReportFileManager(CalculateDataEntity calculateData)
		{
			_calculateData = calculateData;
		}

		#region 読込メソッド

		/// <summary>
		/// 指定ディレクトリを基準に集計データファイルを読み込み、
		/// CalculateDataEntityに集計データを設定する
		/// </summary>
		/// <param name="dailyDir">日報格納ディレクトリ</param>
		/// <param name="fileName">対象ファイル名</param>
		/// <param name="maxColumn">最大項目数</param>
		/// <exception cref="ReportFileReadinException">ファイルの読込に失敗した場合</exception>
		public void Read(string dailyDir, string fileName, int maxColumn)
		{
			// Any name that does not start with an uppercase M, including one starting with a
			// lowercase m, is treated as a daily file.
			bool isDaily = !fileName.StartsWith("M");

			// For example, dailyDir DAILY gives KIOKU\DAILY under the work directory; monthly
			// files ignore dailyDir.
			string dailyReportDir = Path.Combine(ReportDirectory, dailyDir);

			//日報格納ディレクトリ
			string reportDirPath = Path.Combine(this._workDirectory, (isDaily) ? dailyReportDir : ReportDirectory);

			//マッピングファイルの判定
			if ((IsValidFileName(fileName, FileInfo.Het.Name) && !_calculateData.AcMapSmms))
			{
				// The HET file is skipped without error while AcMapSmms is false, so the existing
				// HetFile stays in place.
				return;
			}

			//対象ファイルが存在しない場合は
			if (!File.Exists(Path.Combine(reportDirPath, fileName)))
			{
				//例外
				throw new ReportFileReadinException(fileName);
			}

			//読込結果
			ReportFileEntity readData = new ReportFileEntity();

			//開始行は、日報の場合は5から、月報の場合は1から
			int line = 1;
			if (isDaily)
			{
				// Daily files carry their date in the first eight characters as yyyyMMdd; a
				// shorter name or one that is not a date throws here, before the file is opened.
				readData.FileDate = DateTime.ParseExact(fileName.Substring(0, 8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
				readData.FileDate2 = readData.FileDate;
				readData.StartMeterReadingNo = 0;
				readData.FinalMeterReadingNo = 0;
				// Starting the counter at 5 sends every counted line of a daily file past the date
				// and meter header branches, so daily files are read as data rows only.
				line += 4;
			}
			// SetData runs inside this using block, so the stream is still open while the
			// collections are built.
			using (StreamReader sr = new StreamReader(Path.Combine(reportDirPath, fileName), new UTF8Encoding(false)))
			{
				//ファイル終了まで
				while (!sr.EndOfStream)
				{
					//1行読込
					string buf = sr.ReadLine();
					//データが存在し、;で始まらない場合
					if (!string.IsNullOrEmpty(buf) && !buf.StartsWith(";") && buf != "0/0/0")
					{
						//指定のデータで分割する
						string[] data = buf.Split(new string[] { "," }, StringSplitOptions.None);

						//指定行前
						if (line <= 2)
						{
							//データ未設定の場合（読込の際に入力できない場合がある）
							if (string.IsNullOrEmpty(data[0]))
							{
								// An empty first field leaves line unchanged, so the next counted
								// line is read as the same header slot.
								continue;
							}

							DateTime date;
							if (line == 1)
							{
								// An unparsable date keeps the earlier value, but the line still
								// counts, so the next line is read as the second header.
								if (DateTime.TryParse(data[0], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
								{
									readData.FileDate = date;
								}
							}
							else
							{
								if (DateTime.TryParse(data[0], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
								{
									readData.FileDate2 = date;
								}
							}

						}
						//指定行中（掛数、原単位）
						else if (line <= 4 && data.Length == 1)
						{
							int num;
							int.TryParse(data[0], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out num);
							if (line == 3)
							{
								readData.StartMeterReadingNo = num;
							}
							else
							{
								readData.FinalMeterReadingNo = num;
							}
						}
						//指定行後（指定の列数以外は除外する）
						else
						{
							// Rows with another field count are dropped without advancing line, so
							// they do not shift the row numbers of later rows.
							if (data.Length != maxColumn)
							{
								continue;
							}

							if (IsValidFileName(fileName, FileInfo.Rpt.Name))
							{
								// RPT rows need at least 13 fields here: a zero at index 4 clears
								// indexes 5 to 7, and a zero at index 9 clears indexes 10 to 12,
								// before the values are parsed.
								if (int.Parse(data[4], System.Globalization.CultureInfo.InvariantCulture) == 0)
								{
									for (int i = 5; i <= 7; i++)
									{
										data[i] = "0";
									}
								}
								if (int.Parse(data[9], System.Globalization.CultureInfo.InvariantCulture) == 0)
								{
									for (int i = 10; i <= 12; i++)
									{
										data[i] = "0";
									}
								}
							}

							CommonEntity entity = new CommonEntity();
							entity.No = line - 2;
							// Cells are added with No equal to their column index in ascending
							// order, which matches the order that CommonEntity.GetData
							// binary-searches.
							for (int i = 0; i <= maxColumn - 1; i++)
							{
								entity.Items.Add(new CommonDataEntity(i, data[i]));
							}
							readData.ReportData.Add(entity);
						}

						// Only lines that passed the filters above advance the counter; blank,
						// semicolon and 0/0/0 lines never do.
						line++;
					}
				}
				//ファイルの終わり

				readData.SortReport();

				//読込ファイルの判定
				SetData(fileName, readData);
			}
		}
		#region 追加修正
		/// <summary>
		/// データ部に設定する
		/// （集計ファイルは、1ファイルに1データ入力なので、そんな感じで実装しています）
		/// </summary>
		/// <param name="fileName">読込ファイル名</param>
		/// <param name="readData">読込結果</param>
		private void SetData(string fileName, ReportFileEntity readData)
		{
			// A file name that matches none of the three extensions is parsed, but its data is
			// dropped.
			if (IsValidFileName(fileName, FileInfo.Rpt.Name))
			{
				SetRptData(readData);
			}
			else if (IsValidFileName(fileName, FileInfo.Whm.Name))
			{
				SetWhmData(readData);
			}
			else if (IsValidFileName(fileName, FileInfo.Het.Name))
			{
				SetHetData(readData);
			}
		}

		/// <summary>
		/// .RPTファイルに読み込んだデータを設定する
		/// </summary>
		/// <param name="readData">読込結果</param>
		/// <exception cref="System.FormatException">記録データが空白の場合</exception>
		/// <remarks>
		/// 例外は呼び出し側でハンドリングしています
		/// </remarks>
		private void SetRptData(ReportFileEntity readData)
		{
			// A new collection is built on each call, so reading a second RPT file replaces the
			// first one's data instead of merging with it.
			RptCollection entity = new RptCollection();
			entity.StartDate = readData.FileDate;
			entity.FinalDate = readData.FileDate2;
			entity.StartMeterReadingNo = readData.StartMeterReadingNo;
			entity.FinalMeterReadingNo = readData.FinalMeterReadingNo;


			for (int i = 0; i < readData.ReportData.Count; i++)
			{
				CommonEntity commonEntity = readData.ReportData[i];

				RptEntity rptEntity = new RptEntity();
				// RecordNo is the 1-based position in read order and is fixed before Sort reorders
				// the collection.
				rptEntity.RecordNo = i + 1;

				foreach (CommonDataEntity dataEntity in commonEntity.Items)
				{
					// Column index 0 maps to case 1 and columns past index 13 are ignored;
					// int.Parse throws FormatException on blank or non-numeric text.
					switch (dataEntity.No + 1)
					{
						case 1:
							rptEntity.No = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 2:
							rptEntity.TenantNo = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 3:
							rptEntity.StopCount = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 4:
							rptEntity.RunTime = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 5:
							rptEntity.InTimeRumTime = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 6:
							rptEntity.InTimeCompRunTimeConversion = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 7:
							rptEntity.InTimeFanRunTimeConversion = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 8:
							rptEntity.InTimeIndoorHeaterTime = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 9:
							rptEntity.InTimeOutdoorHeaterTime = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 10:
							rptEntity.OutTimeRunTime = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 11:
							rptEntity.OutTimeCompRunTimeConversion = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 12:
							rptEntity.OutTimeFanRunTimeConversion = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 13:
							rptEntity.OutTimeIndoorHeaterTime = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 14:
							rptEntity.OutTimeOutdoorHeaterTime = int.Parse(dataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
					}
				}
				entity.Add(rptEntity);
			}
			// Sorted with RptEntity's own comparison before it replaces RptFile.
			entity.Sort();

			_calculateData.RptFile = entity;
		}

		/// <summary>
		/// .WHMファイルに読み込んだデータを設定する
		/// </summary>
		/// <param name="readData">読込結果</param>
		/// <exception cref="System.FormatException">記録データが空白の場合</exception>
		/// <remarks>
		/// 例外は呼び出し側でハンドリングしています
		/// </remarks>
		private void SetWhmData(ReportFileEntity readData)
		{
			WhmCollection entity = new WhmCollection();
			entity.StartDate = readData.FileDate;
			entity.FinalDate = readData.FileDate2;
			entity.StartMeterReadingNo = readData.StartMeterReadingNo;
			entity.FinalMeterReadingNo = readData.FinalMeterReadingNo;


			foreach (CommonEntity commonEntity in readData.ReportData)
			{
				WhmEntity dataEntity = new WhmEntity();

				foreach (CommonDataEntity commonDataEntity in commonEntity.Items)
				{
					// Only the first two columns are mapped, and any further columns are ignored.
					switch (commonDataEntity.No + 1)
					{
						case 1:
							dataEntity.MeterNo = int.Parse(commonDataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 2:
							dataEntity.Pulse = int.Parse(commonDataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
					}
				}
				entity.Add(dataEntity);
			}
			entity.Sort();

			// Replaces WhmFile whole, in the same way as the RPT case.
			_calculateData.WhmFile = entity;
		}

		/// <summary>
		/// .HETファイルに読み込んだデータを設定する
		/// </summary>
		/// <param name="readData">読込結果</param>
		/// <exception cref="System.FormatException">記録データが空白の場合</exception>
		/// <remarks>
		/// 例外は呼び出し側でハンドリングしています
		/// </remarks>
		private void SetHetData(ReportFileEntity readData)
		{
			HetCollection entity = new HetCollection();
			entity.StartDate = readData.FileDate;
			entity.FinalDate = readData.FileDate2;
			entity.StartMeterReadingNo = readData.StartMeterReadingNo;
			entity.FinalMeterReadingNo = readData.FinalMeterReadingNo;


			foreach (CommonEntity commonEntity in readData.ReportData)
			{
				HetEntity dataEntity = new HetEntity();

				foreach (CommonDataEntity commonDataEntity in commonEntity.Items)
				{
					// Columns 1 to 7 map to the number and to the three in-time and three out-time
					// heater run times; later columns are ignored.
					switch (commonDataEntity.No + 1)
					{
						case 1:
							dataEntity.No = int.Parse(commonDataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 2:
							dataEntity.InTimeHeaterRunTime1 = int.Parse(commonDataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 3:
							dataEntity.InTimeHeaterRunTime2 = int.Parse(commonDataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 4:
							dataEntity.InTimeHeaterRunTime3 = int.Parse(commonDataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 5:
							dataEntity.OutTimeHeaterRunTime1 = int.Parse(commonDataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 6:
							dataEntity.OutTimeHeaterRunTime2 = int.Parse(commonDataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
						case 7:
							dataEntity.OutTimeHeaterRunTime3 = int.Parse(commonDataEntity.Data, System.Globalization.CultureInfo.InvariantCulture);
							break;
					}
				}
				entity.Add(dataEntity);
			}
			entity.Sort();

			_calculateData.HetFile = entity;
		}

		/// <summary>
		/// 指定ファイル名と同じ場合はtrueを返す
		/// </summary>
		/// <param name="compareFilePath">比較対象ファイル名</param>
		/// <param name="extension">拡張子</param>
		/// <returns></returns>
		private bool IsValidFileName(string compareFilePath, string extension)
		{
			// Compares whole names, ignoring case: with MonthlyReportFile X, only X followed by
			// the extension matches, never a name that merely contains it.
			return string.Equals(compareFilePath, _monthlyReportFile + extension, StringComparison.InvariantCultureIgnoreCase);
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// 集計ファイル読み込みに失敗した場合の例外
	/// </summary>
	public class ReportFileReadinException : Exception
	{
		/// <summary>
		/// Read throws this form when the file is missing; a Line of -1 means there is no line
		/// position.
		/// </summary>
		public ReportFileReadinException(string file)
			: base(string.Format(ReportsResources.ReportsResources_SettingLoadError + " File = {0}", file))
		{
			this.File = file;
			this.Line = -1;
		}

		/// <summary>
		/// Puts the line number into both the message and the Line property.
		/// </summary>
		public ReportFileReadinException(string file, int line)
			: base(string.Format(ReportsResources.ReportsResources_SettingLoadError + " File = {0}, Line = {1}", file, line))
		{
			this.File = file;
			this.Line = line;
		}

		/// <summary>ファイル名</summary>
		public string File
		{
			get;
			// The private setters fix File and Line once the exception is constructed.
			private set;
		}

		/// <summary>行</summary>
		public int Line
		{
			get;
			private set;
		}
	}
}
