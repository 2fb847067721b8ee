/*
 * Picks which server listing entries to fetch for daily reports. A new download takes every entry
 * whose name matches the daily pattern. Otherwise, daily entries come from the selected daily date
 * ranges, or, when no daily condition is selected, from comparing the listing with the daily files
 * already in the KIOKU data folder. Entries that fall inside the period of any monthly file in the
 * download temp folder are added, and the union is returned sorted by name.
 */
using VALRIVIA.Framework.Net.Ftp;

using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Preferences;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Midarel.RCS.Models.Connects
{
	public class DailyReportEntryRecognizer : IReportEntryRecognizer
	{
		SystemSetting systemSetting = null;
		string downloadTempDirectory = null;

		public DailyReportEntryRecognizer(SystemSetting systemSetting, string downloadTempDirectory)
		{
			this.systemSetting = systemSetting;
			this.downloadTempDirectory = downloadTempDirectory;
		}

		public IEnumerable<ListEntry> GetDownloadableEntries(IEnumerable<ListEntry> serverSource, OperatingCondition conditions)
		{
			// A new download returns only the daily-pattern matches, with no monthly-period
			// additions and no local file checks.
			if (conditions.IsNewDownload) return GetAllDailyEntries(serverSource);

			// Materialized because the listing is enumerated by both the daily and the monthly
			// selection.
			var source = serverSource.ToArray();
			var outputConditions = conditions.OutputConditions.ToArray();
			var dailyTargets = IsSelectedDailyReport(outputConditions) ? GetSelectedDailyEntries(source, outputConditions)
																	   : GetNotDownloadedFileEntries(source);

			var monthlyTargets = GetMonthlyPeriodFileEntries(source);
			var entries = dailyTargets.Union(monthlyTargets);

			return entries.OrderBy(entry => entry.Name);
		}

		static bool IsSelectedDailyReport(IOutputCondition[] outputConditions)
		{
			return outputConditions.Any(cond => cond.IsDaily());
		}

		IEnumerable<ListEntry> GetAllDailyEntries(IEnumerable<ListEntry> serverSource)
		{
			return serverSource.Select(entry => new { entry, downloadable = DailyDownloadable.Match(entry.Name) })
							   .Where(a => a.downloadable.IsMatch)
							   .Select(a => a.entry);
		}

		IEnumerable<ListEntry> GetSelectedDailyEntries(IEnumerable<ListEntry> serverSource, IOutputCondition[] outputConditions)
		{
			// An entry is kept when its parsed date lies within any daily condition's inclusive
			// range; names that yield no date are dropped.
			return serverSource.Select(entry => new { entry, date = DailyDownloadable.Match(entry.Name).Date })
							   .Where(a => a.date.HasValue && outputConditions.Any(cond => cond.IsDaily()
								   && cond.BeginDate <= a.date && a.date <= cond.EndDate))
							   .Select(a => a.entry);
		}

		IEnumerable<ListEntry> GetNotDownloadedFileEntries(IEnumerable<ListEntry> serverSource)
		{
			var dailyEntries = serverSource.Where(entry => DailyDownloadable.Match(entry.Name).IsMatch).ToList();
			var kiokuDirectory = Path.Combine(systemSetting.DataDirectory, "KIOKU");
			var localFiles = Directory.GetFiles(kiokuDirectory)
									  .Where(file => ReportTypeRecognizer.RecognizeType(file) == ReportType.Daily)
									  .ToArray();
			// Splits the daily entries by whether no local daily file matches the name, either
			// directly or in converted form.
			var entries = dailyEntries.Partition(
										entry => localFiles.All(file => !EqualsPath(entry.Name, file)));

			// Pairs every entry of the first group with every entry of the second, and keeps the
			// second-group entries that share a ValidDate with some first-group entry, so files of
			// the same date are fetched together.
			var some = entries.Item1.SelectMany(downloadTarget => entries.Item2, (downloadTarget, candidate) => new { downloadTarget, candidate })
									.Where(a => EqualsDate(a.downloadTarget.Name, a.candidate.Name))
									.Select(a => a.candidate);

			return entries.Item1.Union(some);
		}

		IEnumerable<ListEntry> GetMonthlyPeriodFileEntries(IEnumerable<ListEntry> serverSource)
		{
			// Searches subfolders too; each monthly file found yields one period condition.
			var paths = Directory.GetFiles(downloadTempDirectory, "*", SearchOption.AllDirectories);
			var monthlyCondition = paths.Where(path => ReportTypeRecognizer.RecognizeType(path) == ReportType.Monthly)
										.Select(OutputConditionFactory.CreateMonthlyCondition);

			return serverSource.Select(entry => new { entry, downloadable = DailyDownloadable.Match(entry.Name) })
							   .Where(a => monthlyCondition.Any(cond => a.downloadable.Within(cond.BeginDate, cond.EndDate)))
							   .Select(a => a.entry);
		}

		static bool EqualsPath(string entryName, string filePath)
		{
			return string.Equals(entryName, Path.GetFileName(filePath), StringComparison.InvariantCultureIgnoreCase)
				|| string.Equals(entryName, GetConvertedFileName(filePath), StringComparison.InvariantCultureIgnoreCase);
		}

		static string GetConvertedFileName(string filePath)
		{
			var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
			var extension = Path.GetExtension(filePath);
			// Drops the extension's last character and appends an underscore: "C:\d\a.csv" gives
			// "a.cs_". With no extension, Take(-1) yields nothing and the result is "a_".
			var converted = extension.Take(extension.Length - 1)
									 .Aggregate(fileNameWithoutExtension, (s, c) => s + c);

			return converted + "_";
		}

		static bool EqualsDate(string target, string other)
		{
			var targetSource = DailyDownloadable.Match(target);
			var otherSource = DailyDownloadable.Match(other);

			return targetSource.ValidDate == otherSource.ValidDate;
		}
	}
}
