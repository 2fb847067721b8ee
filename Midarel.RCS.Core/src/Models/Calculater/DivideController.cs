/*
 * Writes divide-result files for a system, one pass per output condition. For each condition it
 * checks the date range, deletes earlier output files named after the intermediate targets, and
 * builds the divide targets. Each target is paired with a destination path and a lazily run
 * calculation, and the result is then written. Any failure is either recorded and skipped or
 * rethrown, depending on the server state's CreationExceptionEvaluation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Properties;

namespace Midarel.RCS.Models.Calculater
{
    public class DivideController
    {
        private SystemSetting systemSetting;
        private ServerStateToken state;

        public DivideController(SystemSetting systemSetting)
        {
            this.systemSetting = systemSetting;
            // The state is fetched once per controller. Its evaluation mode decides whether a
            // failing condition stops the loop.
            state = ServerState.GetState(this.systemSetting);
        }

        /// <summary>
        /// 日報ファイルから按分結果集計を出力します。
        /// </summary>
        /// <param name="destinationDirectory">出力フォルダのパス。</param>
        /// <param name="outputConditions">按分結果のフォーマット。</param>
        /// <param name="overwrite">同名のファイルが存在した場合の上書き設定。</param>
        public void Output(string destinationDirectory, IEnumerable<IOutputCondition> outputConditions, bool overwrite)
        {
            foreach (var target in outputConditions)
            {
                try
                {
                    // A condition with an invalid date range is rejected before any file is
                    // deleted or calculated.
                    target.ThrowIfInvalidDateRange();
                    Output(destinationDirectory, target, overwrite, systemSetting.IsOnlyOperationTime);
                }
                catch (InvalidDataException e)
                {
                    // Only InvalidDataException is logged at this level. Write and calculation
                    // failures are logged in the inner Output before they are wrapped in
                    // FileCreationException.
                    AddFailureLog(target.Type, e.Message);
                    // Ignorant records the error and moves on to the next condition, while Strict
                    // rethrows with the original stack. Any other value continues without
                    // recording.
                    switch (state.CreationExceptionEvaluation)
                    {
                        case ExceptionEvaluation.Ignorant:
                            state.AddCreationError(new CreationErrorToken(target, e));
                            break;
                        case ExceptionEvaluation.Strict:
                            throw;
                    }
                }
                catch (Exception e)
                {
                    switch (state.CreationExceptionEvaluation)
                    {
                        case ExceptionEvaluation.Ignorant:
                            state.AddCreationError(new CreationErrorToken(target, e));
                            break;
                        case ExceptionEvaluation.Strict:
                            throw;
                    }
                }
            }
        }

        private void Output(string destinationDirectory, IOutputCondition condition, bool overwrite, bool onlyOperationTime)
        {
            // Old outputs are removed first, so the overwrite filter in CreateOutputInformation
            // sees only files that survived this step.
            DeleteBeforeFiles(destinationDirectory, condition, onlyOperationTime);

            var targets = CreateDivideTargets(destinationDirectory, condition, onlyOperationTime);
            var pairs = CreateOutputInformation(destinationDirectory, targets, overwrite);

            var file = new DivideResultFile();
            // Enumerating the pairs runs the deferred query. Accessing Records.Value runs the
            // calculation inside the try, so calculation errors are also logged and wrapped as
            // FileCreationException.
            foreach (var pair in pairs)
            {
                try
                {
                    file.Write(pair.Destination, pair.Records.Value);
                }
                catch (Exception e)
                {
                    AddFailureLog(condition.Type, e.Message);
                    throw new FileCreationException(pair.Destination, condition.Type, e.Message, e);
                }
            }
        }

        private void DeleteBeforeFiles(string destinationDirectory, IOutputCondition outputCondition, bool onlyOperationTime)
        {
            var creator = new IntermediateTargetsCreator();
            // Maps each intermediate target to its destination path and deletes only the paths
            // that exist.
            creator
                .Create(destinationDirectory, outputCondition, onlyOperationTime)
                .Select(info => CreateDestinationPath(destinationDirectory, info.Type, info.Name))
                .Where(File.Exists)
                .Iterate(File.Delete);
        }

        private IEnumerable<FileTarget> CreateDivideTargets(string destinationDirectory, IOutputCondition outputCondition, bool onlyOperationTime)
        {
            var creator = new DivideTargetsCreator();
            return creator.Create(destinationDirectory, outputCondition, onlyOperationTime);
        }

        //按分集計の実行
        private IEnumerable<OutputInformation> CreateOutputInformation(string destinationDirectory, IEnumerable<FileTarget> wholeFiles, bool overwrite)
        {
            // One calculator serves all targets, so its definition file is loaded only once.
            // Targets without report files are skipped. When overwrite is false, existing
            // destinations are filtered out before Value is read, so no calculation runs for them.
            var spec = new DivideTargetableSpecification();
            var calculator = new DivideCalculater(destinationDirectory, systemSetting);
            return wholeFiles
                .Where(target => !spec.HasNoFiles(destinationDirectory, target.Name))
                .Select(target => new OutputInformation(
                    CreateDestinationPath(destinationDirectory, target.Type, target.Name),
                    new Lazy<DivideResult>(() => calculator.Calculate(target.Name))
                ))
                .Where(info => overwrite || !File.Exists(info.Destination));
        }

        private static string CreateDestinationPath(string destinationDirectory, DocumentType sourceType, string fileNameWithoutExtension)
        {
            // A name that starts with one word character and an underscore loses those first two
            // characters, so "X_ABC" becomes "ABC". Other names are kept as they are.
            var name = Regex.IsMatch(fileNameWithoutExtension, @"^\w_.*?", RegexOptions.Compiled)
                           ? fileNameWithoutExtension.Substring(2)
                           : fileNameWithoutExtension;
            // Monthly report types use the monthly path format and all others use the general one.
            // The name is formatted into that format and combined with the destination directory.
            var format = sourceType.ToReportType() == ReportType.Monthly
                             ? DomainContext.DefaultSetting.GetPathFormat("DivideResultMonthlyPathFormat")
                             : DomainContext.DefaultSetting.GetPathFormat("DivideResultPathFormat");
            return Path.Combine(destinationDirectory, string.Format(format, name));
        }

        private void AddFailureLog(DocumentType type, string message)
        {
            // Daily maps to the daily failure event. Every other document type is logged as a
            // monthly failure.
            var eventType = type == DocumentType.Daily
                                ? EventType.DailyReportCreationFailure
                                : EventType.MonthlyReportCreationFailure;
            Logger.Add(eventType, systemSetting.Name, message);
        }
    }
}
