/*
 * Checks that ParameterSerializer writes a Parameter to XML and reads it back, and how it fills in
 * missing parts from the shared Initial.xml in CoreTestEnvironment.Root. It also checks that
 * RestrictionSettingSerializer creates Restriction.xml with default values when the file is
 * missing. The tests share that root folder with the other classes in the "Core" collection. Each
 * test that needs its own files gets a fresh folder from NewFolder.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Midarel;
using Midarel.RCS.Preferences;
using Xunit;

namespace MidarelRCS.Tests.Core
{
    [Collection("Core")]
    public class PreferencesTests
    {
        public PreferencesTests()
        {
            // Reading Root forces CoreTestEnvironment's static setup to run before any test uses
            // its folders; the returned string is discarded.
            CoreTestEnvironment.Root.ToString();
        }

        [Fact]
        public void ParameterFileIsWrittenAndReadBackWithItsSystemSettings()
        {
            var path = Path.Combine(CoreTestEnvironment.NewFolder(), "user.xml");
            var parameter = new Parameter();
            parameter.Language.Current = "en";
            var system = new SystemSetting { Name = "Tower A", SystemType = SystemTypes.LimitedTime, ServerType = ServerTypes.AG, Address = "127.0.0.1", ScheduleTime = "10:00" };
            parameter.SystemSettings.Add(system);

            var serializer = new ParameterSerializer();
            serializer.Write(path, parameter);
            var read = serializer.Read(path);

            var readSystem = read.SystemSettings.Single();
            Assert.Equal("Tower A", readSystem.Name);
            Assert.Equal(SystemTypes.LimitedTime, readSystem.SystemType);
            Assert.Equal(ServerTypes.AG, readSystem.ServerType);
            Assert.Equal("127.0.0.1", readSystem.Address);
            // GetSystemSetting finds the read system by the Guid of the written one, so the Guid
            // survives the round trip rather than being regenerated on read.
            Assert.Equal(system.Guid, read.GetSystemSetting(system.Guid).Guid);
            Assert.Equal("en", read.Language.Current);
        }

        [Fact]
        public void MissingUserFileFallsBackToInitialFileAndEmptyLanguageTakesInitialOne()
        {
            var serializer = new ParameterSerializer();
            var initial = new Parameter();
            initial.Language.Current = "ja";
            initial.SystemSettings.Add(new SystemSetting { Name = "Initial system", SystemType = SystemTypes.Normal });
            // Initial.xml in the shared root is the file Read falls back to, so the missing path
            // below yields this "Initial system".
            serializer.Write(Path.Combine(CoreTestEnvironment.Root, "Initial.xml"), initial);

            var fromMissing = serializer.Read(Path.Combine(CoreTestEnvironment.NewFolder(), "missing.xml"));
            Assert.Equal("Initial system", fromMissing.SystemSettings.Single().Name);

            // a user file saved without a language keeps its systems and takes only the language
            var userPath = Path.Combine(CoreTestEnvironment.NewFolder(), "user.xml");
            var user = new Parameter();
            user.Language.Current = "en";
            user.SystemSettings.Add(new SystemSetting { Name = "User system", SystemType = SystemTypes.Normal });
            serializer.Write(userPath, user);
            var document = XDocument.Load(userPath);
            // Dropping the Language element leaves a user file with systems but no language, the
            // case the next asserts trace: the systems come from the user file and "ja" from
            // Initial.xml.
            document.Root.Elements().Single(e => e.Name.LocalName == "Language").Remove();
            document.Save(userPath);
            var read = serializer.Read(userPath);
            Assert.Equal("User system", read.SystemSettings.Single().Name);
            Assert.Equal("ja", read.Language.Current);
        }

        [Fact]
        public void RestrictionFileIsWrittenWithItsDefaultsWhenMissing()
        {
            var path = Path.Combine(CoreTestEnvironment.Root, "Restriction.xml");
            // Deleting first makes Read find no file, so it has to write one with defaults.
            File.Delete(path);

            var restriction = new RestrictionSettingSerializer().Read();

            Assert.True(File.Exists(path));
            Assert.Equal(40, restriction.Backup.BeforeIntervalMinute);
            Assert.Equal(30, restriction.Download.AfterIntervalMinute);
            Assert.Equal("23:30", restriction.Download.MinimumProhibitedTime);
            Assert.Equal(3, restriction.Waiting.ConnectionRetry);
            // the written file reads back with the same values
            var again = new RestrictionSettingSerializer().Read();
            Assert.Equal(15000, again.DebugLogMaxCount);
            Assert.Equal("00:30", again.Backup.MaximumProhibitedTime);
        }
    }
}
