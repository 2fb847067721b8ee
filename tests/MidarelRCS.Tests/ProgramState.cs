using System;
using System.IO;
using Midarel.RCS;
using Midarel.RCS.Preferences;

namespace MidarelRCS.Tests
{
    /// <summary>
    /// The process-wide state that the program's start sets up before any job runs: the language
    /// of the shipped initial parameter file (so localized paths find config/ja/), a parameter and
    /// a restriction setting.
    /// </summary>
    internal static class ProgramState
    {
        public static void Prepare()
        {
            Language.Code = "ja";
            Language.Substitute = "ja";
            if (DomainContext.Parameter == null) DomainContext.Parameter = new Parameter();
            if (DomainContext.RestrictionSetting == null) DomainContext.RestrictionSetting = new RestrictionSetting();
        }

        /// <summary>
        /// The default setting that the start reads for the language of <see cref="Prepare"/>.
        /// </summary>
        public static void ReadDefaultSetting()
        {
            DomainContext.DefaultSetting = new Midarel.RCS.Utilities.GenericDataContractSerializer<DefaultSetting>()
                .ReadObject(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "ja", "Default.xml"));
        }
    }
}
