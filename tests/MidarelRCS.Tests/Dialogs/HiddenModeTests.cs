/*
 * Covers hidden mode and the debug window. These include the authentication dialog's password
 * check, including one done in a separate AppDomain with its own configuration file, and the debug
 * log grid. They also cover MainPresenter refusing to create all reports while an automatic run
 * holds the system. MainPresenter gets a RealProxy-based IMainView (MainViewStandIn) that records
 * calls. For Authenticate, it opens the real AuthenticationDialog for DialogDriver to answer.
 * Shared DomainContext and ServerState are set up at the start and reset in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Midarel.RCS;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Preferences;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;
using MidarelRCS.Tests.Core;
using Xunit;
using static MidarelRCS.Tests.Dialogs.DialogDriver;

namespace MidarelRCS.Tests.Dialogs
{
    public class HiddenModeTests
    {
        public HiddenModeTests()
        {
            CoreTestEnvironment.Root.ToString();
            // Only missing values are filled in, so a Parameter or RestrictionSetting set by
            // another test is kept.
            if (DomainContext.Parameter == null) DomainContext.Parameter = new Parameter();
            if (DomainContext.RestrictionSetting == null) DomainContext.RestrictionSetting = new RestrictionSetting();
        }

        [Fact]
        public void WithNoPasswordSetAnEntryIsRefusedAndHiddenModeStaysOff()
        {
            var view = new MainViewStandIn();
            string message = null;
            using (var driver = new DialogDriver()
                .On<AuthenticationDialog>(f => { Find<TextBox>(f, "PasswordTextBox").Text = ""; Click(f, "OKActionButton"); })
                .OnMessageBox(text => message = text))
            {
                // StartHiddenMode calls Authenticate on the proxy, which opens the dialog the
                // driver answers with an empty password and then a message box.
                new MainPresenter((IMainView)view.GetTransparentProxy()).StartHiddenMode();
                Assert.True(driver.Done);
            }
            Assert.NotNull(message);
            Assert.False(view.DebugWindowShown);
            Assert.False(DomainContext.Parameter.HiddenMode);
        }

        [Fact]
        public void OnlyTheConfiguredPasswordIsAccepted()
        {
            // The password is set in a configuration file made for this test and read by a domain
            // of its own, as the program reads its own configuration file.
            var config = Path.Combine(CoreTestEnvironment.NewFolder(), "hidden-mode.config");
            File.WriteAllText(config, "<?xml version=\"1.0\"?><configuration><appSettings>"
                + "<add key=\"Culture\" value=\"config/Culture.xml\" />"
                + "<add key=\"HiddenModePassword\" value=\"test-only-entry\" /></appSettings></configuration>");
            // appSettings come from a domain's own ConfigurationFile, so a new domain is needed
            // for the dialog to read this file.
            var domain = AppDomain.CreateDomain("hidden-mode", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // The runner derives from MarshalByRefObject, so this returns a proxy and
                // Authenticate runs inside the new domain with its configuration.
                var runner = (AuthenticationRunner)domain.CreateInstanceAndUnwrap(typeof(AuthenticationRunner).Assembly.FullName, typeof(AuthenticationRunner).FullName);
                // Only the letter case differs from the configured value, and the entry is
                // refused, so the comparison is case-sensitive.
                Assert.False(runner.Authenticate("test-only-Entry"));
                Assert.True(runner.Authenticate("test-only-entry"));
                Assert.False(runner.Cancel());
            }
            finally
            {
                // Unloading in finally drops the domain and its configuration even when an assert
                // fails.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void DebugWindowListsDebugLogsWhileItIsOpen()
        {
            // Only M1202 gets text, a format with two placeholders; every other message id formats
            // to an empty string.
            HistoryMessage.SetCurrentMessage<MessageID>(id => id == (int)MessageID.M1202 ? "{0} read from {1}" : "");
            DomainContext.Parameter.HiddenMode = true;
            try
            {
                using (var window = new DebugWindow())
                {
                    window.Show();
                    Logger.Debug(EventType.DebugLoadFile, "REPORT.DEF", "DEF");
                    var grid = Find<DataGridView>(window, "LogGrid");
                    var until = DateTime.Now.AddSeconds(5);
                    // Waits up to 5 seconds for the row, pumping messages with DoEvents. The 50 ms
                    // sleep keeps the loop from spinning.
                    while (grid.Rows.Count == 0 && DateTime.Now < until)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    Assert.Equal("REPORT.DEF read from DEF", grid.Rows.Cast<DataGridViewRow>().Single().Cells["ContentColumn"].Value);
                    window.Close();
                }
                // Logging again after the window is closed and disposed must not fail.
                Logger.Debug(EventType.DebugLoadFile, "GROUP_NAME.DEF", "DEF");
            }
            finally
            {
                // HiddenMode is shared, so it is reset even after a failure.
                DomainContext.Parameter.HiddenMode = false;
            }
        }

        /// <summary>
        /// Creating all reports takes the system's running state first: while an automatic run
        /// holds the system, the creation is refused and the automatic run keeps its state.
        /// </summary>
        [Fact]
        public void CreatingAllReportsIsRefusedWhileAnAutomaticRunHoldsTheSystem()
        {
            ProgramState.Prepare();
            ProgramState.ReadDefaultSetting();
            // A unique name and a data folder that does not exist keep this system apart from any
            // other test's systems.
            var system = new SystemSetting { Name = "Busy-" + Guid.NewGuid().ToString("N"), DataDirectory = Path.Combine(CoreTestEnvironment.NewFolder(), "missing") };
            DomainContext.Parameter.SystemSettings.Add(system);
            // GetState hands back the state for this system, and it is that state the presenter
            // has to respect.
            var state = ServerState.GetState(system);
            state.SetAutomaticallyRunning(ServerOperation.AutomaticDownload);
            try
            {
                var view = new MainViewStandIn();
                var presenter = new MainPresenter((IMainView)view.GetTransparentProxy());
                var viewModel = new MainViewModel();
                viewModel.SelectedSystem = viewModel.SystemSettings.Cast<SystemSettingViewModel>().Single(s => s.Guid == system.Guid);
                // The presenter's private viewModel field is replaced so that it sees the selected
                // system.
                typeof(MainPresenter).GetField("viewModel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(presenter, viewModel);

                // The method name is used as it stands.
                presenter.ConfirmCreeationAll();

                Assert.True(state.IsAutomaticallyRunning());
                // Calls holds every IMainView method the presenter invoked, so StartCreation being
                // absent shows the creation never started.
                Assert.DoesNotContain("StartCreation", view.Calls);
            }
            finally
            {
                // Returns the shared state to waiting and removes the system, so later tests do
                // not find it held.
                state.SetWaiting();
                DomainContext.Parameter.SystemSettings.Remove(system);
            }
        }

        /// <summary>Enters a password into the authentication dialog in a domain with its own configuration file.</summary>
        public class AuthenticationRunner : MarshalByRefObject
        {
            public bool Authenticate(string entry)
            {
                // The message box step accepts whatever box follows, so the driver's steps also
                // complete for an entry that is refused.
                using (new DialogDriver()
                    .On<AuthenticationDialog>(f => { Find<TextBox>(f, "PasswordTextBox").Text = entry; Click(f, "OKActionButton"); })
                    .OnMessageBox(text => { }))
                {
                    return AuthenticationDialog.Authenticate(null);
                }
            }

            public bool Cancel()
            {
                using (new DialogDriver().On<AuthenticationDialog>(f => Click(f, "CancelActionButton")))
                {
                    // Only Cancel is pressed, and the result is expected to be false.
                    return AuthenticationDialog.Authenticate(null);
                }
            }
        }

        /// <summary>
        /// The main window as far as hidden mode and the creation of all reports use it:
        /// Authenticate asks the dialog, a download or creation is confirmed, and calls are noted.
        /// </summary>
        private class MainViewStandIn : RealProxy
        {
            /// <summary>
            /// RealProxy for IMainView; GetTransparentProxy then gives an object that passes every
            /// interface call to Invoke.
            /// </summary>
            public MainViewStandIn() : base(typeof(IMainView)) { }

            public bool DebugWindowShown { get; private set; }

            public List<string> Calls { get; } = new List<string>();

            /// <summary>
            /// Every call is recorded. ConfirmDownload answers confirmed, Authenticate opens the
            /// real dialog, and ShowDebugWindow sets a flag. Every other call returns null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                Calls.Add(call.MethodName);
                if (call.MethodName == "ConfirmDownload") result = new Confirmation<bool> { Confirmed = true };
                else if (call.MethodName == "Authenticate") result = AuthenticationDialog.Authenticate(null);
                else if (call.MethodName == "ShowDebugWindow") DebugWindowShown = true;
                // ReturnMessage carries the result with no out arguments back through the proxy to
                // the caller.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
