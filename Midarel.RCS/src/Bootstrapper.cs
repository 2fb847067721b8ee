/*
 * Starts the application and keeps it running until the main window closes. It reads the saved
 * parameters and sets the UI language, then reads the default settings and the substitute
 * language. Under a splash screen it applies the culture to the resource classes, loads localized
 * messages and reads the restriction settings. It then logs startup diagnostics, runs the main
 * window's message loop and logs shutdown once that loop returns. Settings are stored on static
 * DomainContext properties that the rest of the application reads.
 */
using System;
using System.Windows.Forms;
using VALRIVIA.Framework;
using VALRIVIA.Framework.Globalization.Localizer;
using VALRIVIA.Framework.Serialization;
using VALRIVIA.Framework.UI.Forms.Control;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;
using Midarel.RCS.Properties;

namespace Midarel.RCS {
    public class Bootstrapper {
        public void Run() {
            // Runs first so Language.Code is set before any resources are loaded.
            this.LoadParameter();
            Bootstrapper.LoadDefaultSetting();
            // LoadResource is passed to the splash screen as the work to perform while it is
            // shown.
            Splash.Run(new Action(this.LoadResource));
            this.AddApplicationRunLog();
            // Application.Run blocks until the main window closes, so the shutdown log below is
            // written only after that.
            Application.Run(new MainWindow());
            this.AddApplicationShutdownLog();
        }

        public void LoadParameter() {
            DomainContext.Parameter = new ParameterSerializer().Read();
            Language.Code = DomainContext.Parameter.Language.Current;
        }

        public void LoadResource() {
            Bootstrapper.LoadAssemblyResource();
            Bootstrapper.LoadMessageResource();
            Bootstrapper.LoadRestrictionSetting();
        }

        private static void LoadAssemblyResource() {
            var current = Language.Culture;
            Properties.Resources.Culture = current;
            ReportsResources.Culture = current;
            CoreResources.Culture = current;
            Controls.Properties.ControlsResources.Culture = current;
        }

        private static void LoadMessageResource() {
            // One message manager built from the localized "Culture" file is shared by both
            // progress and history messages.
            var filePath = LocalizeUtility.GetLocalizedPath("Culture", false);
            var result = new XmlFileSerializer<CultureEntity>().Deserialize(filePath);
            var messageManager = new MessageManager {Resource = result.MessageResource};
            ProgressMessage.SetCurrentMessage<MessageID>(messageManager);
            HistoryMessage.SetCurrentMessage<MessageID>(messageManager);
        }

        private static void LoadDefaultSetting() {
            DomainContext.DefaultSetting = new DefaultSettingSerializer().Read();
            Language.Substitute = DomainContext.DefaultSetting.SubstituteLanguageCode;
        }

        private static void LoadRestrictionSetting() {
            DomainContext.RestrictionSetting = new RestrictionSettingSerializer().Read();
        }

        private void AddApplicationRunLog() {
            Logger.Diagnosis(EventType.DiagnosisApplicationRun, new string[] { ApplicationUtility.GetProductName(), ApplicationUtility.GetVersion() });
            // Records OS, runtime and network interface details alongside the product and version
            // entry above.
            Logger.Diagnosis(EventType.DiagnosisApplicationEnvironment, new string[] { EnvironmentUtility.GetOSVersion(), EnvironmentUtility.GetRuntimeVersion(), NetworkUtility.GetInterfaceProperties() });
        }

        private void AddApplicationShutdownLog() {
            Logger.Diagnosis(EventType.DiagnosisApplicationShutdown, new string[] { ApplicationUtility.GetProductName(), ApplicationUtility.GetVersion() });
        }
    }
}
