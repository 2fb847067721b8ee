using System;
using Midarel.RCS;
using Midarel.RCS.Preferences;
using Midarel.RCS.ViewModels;
using Xunit;

namespace MidarelRCS.Tests.Dialogs
{
    [Collection("Core")]
    public class SystemRegisterViewModelTests
    {
        /// <summary>
        /// A system without an address is read from a removable drive: it is offline and can be
        /// registered without a schedule; a malformed address is still refused.
        /// </summary>
        [Fact]
        public void ASystemWithoutAnAddressRegistersOfflineAndAMalformedAddressIsRefused()
        {
            ProgramState.Prepare();
            ProgramState.ReadDefaultSetting();
            var setting = new SystemSettingViewModel { SystemName = "Offline-" + Guid.NewGuid().ToString("N"), IpAddress = "" };
            var register = new SystemRegisterViewModel(setting);

            Assert.Equal(ReportGetMethod.Offline, setting.GetMethod);
            Assert.Null(setting["IpAddress"]);
            Assert.True(register.CanRegister, setting.Error);
            Assert.False(setting.ConnectRequired);

            setting.IpAddress = "192.168.1";
            Assert.Equal(Midarel.RCS.Properties.Resources.SystemSettingViewModel_IpAddress_ErrorMessage, setting["IpAddress"]);
            Assert.False(register.CanRegister);
        }
    }
}
