/*
 * Rebuilds a report-creation directory from a source directory and a set of output conditions. The
 * destination is first deleted together with everything under it. Files from the configured
 * definition subdirectory are then copied, followed by the source files of monthly conditions,
 * which go into the configured monthly folder. Last, the daily report files for each divide target
 * go into the configured daily folder. Subdirectory names come from application settings, and
 * copies overwrite files of the same name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Midarel.RCS.Models.Calculater;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Connects
{
    public class CreationInitializer
    {
        public void Initialize(string sourceDirectory, string destinationDirectory, IEnumerable<IOutputCondition> outputConditions, bool onlyOperationTime)
        {
            // The destination directory must already exist, because Directory.Delete throws when
            // it is missing; nothing below recreates the root apart from the subdirectories
            // created later.
            Directory.Delete(destinationDirectory, true);
            // The conditions are materialized once because both the monthly step and the daily
            // step enumerate them.
            var conditions = outputConditions.ToArray();
            CopyDefDirectory(sourceDirectory, destinationDirectory);
            CopyMonthlyDirectory(destinationDirectory, conditions);
            CopyDailyDirectory(sourceDirectory, destinationDirectory, conditions, onlyOperationTime);
        }

        private void CopyDefDirectory(string sourceDirectory, string destinationDirectory)
        {
            CopyDirecotry(CreatePath(sourceDirectory, "DefDirectory"), CreatePath(destinationDirectory, "DefDirectory"));
        }

        private static void CopyMonthlyDirectory(string destinationDirectory, IEnumerable<IOutputCondition> conditions)
        {
            var destination = Path.Combine(destinationDirectory, ApplicationUtility.GetApplicationSetting("MonthlyReportDirectory"));
            if (!Directory.Exists(destination))
            {
                Directory.CreateDirectory(destination);
            }
            // Only the SourceFile of each monthly condition is copied; other conditions are left
            // out of this folder.
            var sources = conditions.Where(cond => cond.IsMonthly()).Select(cond => cond.SourceFile);
            CopyFiles(sources, destination);
        }

        private static void CopyDailyDirectory(string sourceDirectory, string destinationDirectory, IEnumerable<IOutputCondition> conditions, bool onlyOperationTime)
        {
            var destination = Path.Combine(destinationDirectory, ApplicationUtility.GetApplicationSetting("DailyReportDirectory"));
            if (!Directory.Exists(destination))
            {
                Directory.CreateDirectory(destination);
            }

            var creator = new DivideTargetsCreator();
            var spec = new DivideTargetableSpecification();
            // Each condition yields divide targets, each target name gives a set of three report
            // paths, and blank paths are dropped. For example, 2 conditions with 3 targets each
            // give 6 sets and up to 18 files.
            var sources = conditions.SelectMany(cond => creator.Create(sourceDirectory, cond, onlyOperationTime)
                    , (cond, info) => new { cond, info })
                .Select(a => new { a, fileSet = spec.GetReportFiles(sourceDirectory, a.info.Name) })
                .SelectMany(a => new[] { a.fileSet.Rpt, a.fileSet.Het, a.fileSet.Whm }, (a, source) => new { a, source })
                .Where(a => !string.IsNullOrWhiteSpace(a.source))
                .Select(a => a.source);
            CopyFiles(sources, destination);
        }

        private static string CreatePath(string parent, string key)
        {
            return Path.Combine(parent, ApplicationUtility.GetApplicationSetting(key));
        }

        private static void CopyDirecotry(string sourceDirectory, string destinationDirectory)
        {
            if (!Directory.Exists(destinationDirectory))
            {
                Directory.CreateDirectory(destinationDirectory);
            }
            // Only the top-level files are copied; subdirectories of the source are not copied.
            foreach (string srcfile in Directory.GetFiles(sourceDirectory))
            {
                string dstfile = Path.Combine(destinationDirectory, Path.GetFileName(srcfile));
                File.Copy(srcfile, dstfile, true);
            }
        }

        private static void CopyFiles(IEnumerable<string> sources, string destinationDirectory)
        {
            foreach (string source in sources)
            {
                // Files are stored by file name alone, so two sources that share a name end up as
                // one file, and the one copied last wins.
                string dst = Path.Combine(destinationDirectory, Path.GetFileName(source));
                File.Copy(source, dst, true);
            }
        }
    }
}
