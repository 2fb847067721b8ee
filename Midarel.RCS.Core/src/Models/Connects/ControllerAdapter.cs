/*
 * Runs named controller scripts through a command manager, one operation per public method. Each
 * method builds a fresh ProxyInvoker and CommandManager that share one work directory, either the
 * setting's DataDirectory or its TempDirectory. It then runs a single script, passing the system
 * setting, a cancellation token and sometimes one extra argument. Where a progress reporter is
 * given, manager progress events are forwarded to it, and most methods also send each executed
 * action to a verbose log. Backup and download write start, cancel, failure and success events,
 * and backup and report creation always run a follow-up script afterwards, even on failure.
 */
using System;
using System.Threading;
using Midarel.Controller;
using Midarel.Controller.Scripts;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Preferences;
using Midarel.RCS.Progress;
using VALRIVIA.Framework.Net.Scripts;
using VALRIVIA.Framework.UI.Forms.Control;

namespace Midarel.RCS.Models.Connects
{
    public class ControllerAdapter
    {
        /// <summary>
        /// Runs the FetchSchedule script in the data directory, reporting progress and logging
        /// every executed action.
        /// </summary>
        public void FetchSchedule(SystemSetting systemSetting, Progress.IProgress<ProgressInfo> progress, CancellationToken token)
        {
            var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.DataDirectory };
            var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
            // Copies each manager progress event's percentage and message into a new ProgressInfo
            // for the caller's reporter.
            manager.ProgressChanged += (s, e) => { progress.Report(new ProgressInfo(e.Percentage, e.Message)); };
            manager.ActionExecution += (s, e) => LogActionExecution(e);
            manager.Execute(Scripts.FetchSchedule, systemSetting, token);
        }

        public void PrepareForOutput(SystemSetting systemSetting, OperatingCondition operatingCondition, Progress.IProgress<ProgressInfo> progress, CancellationToken token)
        {
            var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.DataDirectory };
            var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
            manager.ProgressChanged += (s, e) => { progress.Report(new ProgressInfo(e.Percentage, e.Message)); };
            manager.ActionExecution += (s, e) => LogActionExecution(e);
            manager.Execute(Scripts.PrepareForOutput, systemSetting, token, operatingCondition);
        }

        /// <summary>
        /// Runs the BackupFile script in the temp directory, writes backup events around it, and
        /// always runs RestoreFile afterwards.
        /// </summary>
        public void BackupFile(SystemSetting systemSetting, Progress.IProgress<ProgressInfo> progress, CancellationToken token)
        {
            var state = ServerState.GetState(systemSetting);

            // The event types depend on whether the server state reports automatic running, so one
            // backup is logged under either its automatic or its manual events.
            var eventTypes = new OperationEventTypes(Operation.Backup, state.IsAutomaticallyRunning());
            Logger.Add(eventTypes.Start, systemSetting.Name);

            var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.TempDirectory };
            var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
            // The handler is kept in a variable so that it can be detached before RestoreFile
            // runs, which keeps the restore script's progress away from the caller's reporter.
            ProgressChangedEventHandler onProgressChanged = (s, e) => { progress.Report(new ProgressInfo(e.Percentage, e.Message)); };
            manager.ProgressChanged += onProgressChanged;
            manager.ActionExecution += (s, e) => LogActionExecution(e);
            try
            {
                manager.Execute(Scripts.BackupFile, systemSetting, token);
            }
            catch (OperationCanceledException)
            {
                Logger.Add(eventTypes.Cancel, systemSetting.Name);
                throw;
            }
            catch (Exception)
            {
                Logger.Add(eventTypes.Failure, systemSetting.Name);
                throw;
            }
            finally
            {
                manager.ProgressChanged -= onProgressChanged;
                // RestoreFile runs with CancellationToken.None, so it still runs after a cancelled
                // or failed backup; if it throws, its exception replaces any exception already
                // propagating.
                manager.Execute(Scripts.RestoreFile, systemSetting, CancellationToken.None);
            }
            // Reached only when the backup script and RestoreFile both complete without throwing.
            Logger.Add(eventTypes.Success, systemSetting.Name);
        }

        /// <summary>
        /// Runs the DownloadFile script in the temp directory with the operating condition as the
        /// extra argument, and logs download events around it.
        /// </summary>
        public void DownloadFile(SystemSetting systemSetting, OperatingCondition operatingCondition, Progress.IProgress<ProgressInfo> progress, CancellationToken token)
        {
            var state = ServerState.GetState(systemSetting);

            var eventTypes = new OperationEventTypes(Operation.Download, state.IsAutomaticallyRunning());
            Logger.Add(eventTypes.Start, systemSetting.Name);

            try
            {
                // Creating the invoker and manager inside the try means that a failure while
                // setting them up is also logged as Failure.
                var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.TempDirectory };
                var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
                manager.ProgressChanged += (s, e) => { progress.Report(new ProgressInfo(e.Percentage, e.Message)); };
                manager.ActionExecution += (s, e) => LogActionExecution(e);
                manager.Execute(Scripts.DownloadFile, systemSetting, token, operatingCondition);
            }
            catch (OperationCanceledException)
            {
                Logger.Add(eventTypes.Cancel, systemSetting.Name);
                throw;
            }
            catch (Exception)
            {
                Logger.Add(eventTypes.Failure, systemSetting.Name);
                throw;
            }
            Logger.Add(eventTypes.Success, systemSetting.Name);
        }

        /// <summary>
        /// Runs DownloadBillingFile in the temp directory without start or result events; any
        /// exception reaches the caller unchanged.
        /// </summary>
        public void DownloadBillingFile(SystemSetting systemSetting, Progress.IProgress<ProgressInfo> progress, CancellationToken token)
        {
            var state = ServerState.GetState(systemSetting);

            try
            {
                var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.TempDirectory };
                var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
                manager.ProgressChanged += (s, e) => { progress.Report(new ProgressInfo(e.Percentage, e.Message)); };
                manager.ActionExecution += (s, e) => LogActionExecution(e);
                manager.Execute(Scripts.DownloadBillingFile, systemSetting, token);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs CleanupBillingFile with no progress reporting, no action logging and no way to
        /// cancel it.
        /// </summary>
        public void CleanupBillingFile(SystemSetting systemSetting, OperatingCondition operatingCondition)
        {
            var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.TempDirectory };
            var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
            manager.Execute(Scripts.CleanupBillingFile, systemSetting, CancellationToken.None, operatingCondition);
        }

        /// <summary>
        /// Runs UploadBillingFile in the data directory; exceptions pass to the caller unchanged.
        /// </summary>
        public void UploadBillingFile(SystemSetting systemSetting, Progress.IProgress<ProgressInfo> progress, CancellationToken token)
        {
            var state = ServerState.GetState(systemSetting);

            try
            {
                var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.DataDirectory };
                var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
                manager.ProgressChanged += (s, e) => { progress.Report(new ProgressInfo(e.Percentage, e.Message)); };
                manager.ActionExecution += (s, e) => LogActionExecution(e);
                manager.Execute(Scripts.UploadBillingFile, systemSetting, token);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs CreateReport in the temp directory and then always runs the Cleanup script with the
        /// same operating condition.
        /// </summary>
        public void CreateReport(SystemSetting systemSetting, OperatingCondition operatingCondition, Progress.IProgress<ProgressInfo> progress, CancellationToken token)
        {
            var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.TempDirectory };
            var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
            ProgressChangedEventHandler onProgressChanged = (s, e) => { progress.Report(new ProgressInfo(e.Percentage, e.Message)); };
            manager.ProgressChanged += onProgressChanged;
            manager.ActionExecution += (s, e) => LogActionExecution(e);
            try
            {
                manager.Execute(Scripts.CreateReport, systemSetting, token, operatingCondition);
            }
            finally
            {
                // Progress is detached first so that cleanup does not report to the caller;
                // cleanup ignores the caller's token, so it runs even after a cancellation.
                manager.ProgressChanged -= onProgressChanged;
                manager.Execute(Scripts.Cleanup, systemSetting, CancellationToken.None, operatingCondition);
            }
        }

        /// <summary>
        /// Runs the CreateHour script in the data directory; it reports progress but does not log
        /// executed actions.
        /// </summary>
        public void CreatePeriod(SystemSetting systemSetting, OperatingCondition operatingCondition, Progress.IProgress<ProgressInfo> progress, CancellationToken token)
        {
            var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.DataDirectory };
            var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
            manager.ProgressChanged += (s, e) => { progress.Report(new ProgressInfo(e.Percentage, e.Message)); };
            manager.Execute(Scripts.CreateHour, systemSetting, token, operatingCondition);
        }

        public void CopySource(SystemSetting systemSetting, string sourceDirectory, Progress.IProgress<ProgressInfo> progress, CancellationToken token)
        {
            // The token goes to the invoker as well as to Execute, and the source directory is
            // passed as the script's extra argument.
            var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.DataDirectory, CancellationToken = token };
            var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
            manager.ProgressChanged += (s, e) => { progress.Report(new ProgressInfo(e.Percentage, e.Message)); };
            manager.Execute(Scripts.CopySource, systemSetting, token, sourceDirectory);
        }

        public void Cleanup(SystemSetting systemSetting, OperatingCondition operatingCondition)
        {
            var invoker = new ProxyInvoker() { WorkDirectory = systemSetting.TempDirectory };
            var manager = new CommandManager(invoker) { WorkDirectory = invoker.WorkDirectory };
            manager.Execute(Scripts.Cleanup, systemSetting, CancellationToken.None, operatingCondition);
        }

        /// <summary>
        /// Writes one verbose entry per action; a null identifier or request is logged as an empty
        /// string, and a failed action adds its exception message as a final value.
        /// </summary>
        private void LogActionExecution(ActionExecutionEventArgs e)
        {
            if (e.Exception == null)
            {
                Logger.Verbose(EventType.DebugActionExecution, e.Device.Name, e.Action.Identifier ?? "", e.Action.Service.ToString(), e.Action.Request ?? "");
            }
            else
            {
                Logger.Verbose(EventType.DebugActionExecution, e.Device.Name, e.Action.Identifier ?? "", e.Action.Service.ToString(), e.Action.Request ?? "", e.Exception.Message);
            }
        }
    }
}
