using System;
using System.IO;
using CommonComponentsRT.Configuration;
using CommonComponentsRT.Data;
using CommonControls.Configuration;
using CommunicationComponents.Configuration.CommonLicenseSettings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RoboTools.Tests
{
    /// <summary>
    /// Every test here shares Settings.Instance() and its one configuration file, so parallel runs
    /// are disabled for the assembly and each test leaves the file as the next one can use it.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreSavedInTheWorkingFolderAndLoadedBack()
        {
            Settings settings = Settings.Instance();
            Assert.Equal(Path.Combine(DataHelper.WorkingFolderPath, "S0"), settings.GetConfPath());
            // The configuration file sits directly in the working folder, and that folder lies
            // under the user's Personal folder.
            Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DataHelper.WorkingFolderPath);

            settings.ServerAddress = "127.0.0.1";
            settings.ProtMode = ProtectionMode.NetworkMode;
            settings.Save();
            // Both values are changed after saving, so the asserts below pass only if ReLoad reads
            // them back from the file.
            settings.ServerAddress = "changed";
            settings.ProtMode = ProtectionMode.TrialMode;
            settings.ReLoad();

            Assert.Equal("127.0.0.1", settings.ServerAddress);
            Assert.Equal(ProtectionMode.NetworkMode, settings.ProtMode);
            Assert.True(File.Exists(settings.GetConfPath()));
        }

        [Fact]
        public void OneMemberIsSavedAndLoadedAlone()
        {
            Settings settings = Settings.Instance();
            DateTime time = new DateTime(2026, 5, 4, 3, 2, 1);
            settings.UpdateLastTimeValue = time;
            settings.ServerAddress = "saved";
            settings.Save();

            // This change is never written: SaveMemberOnly stores just the time, so the full
            // ReLoad below brings back "saved".
            settings.ServerAddress = "not saved";
            ((CommonAppSettings)settings).SaveMemberOnly(() => settings.UpdateLastTimeValue);
            // Cleared first, so the loaded value can only have come from the file.
            settings.UpdateLastTimeValue = DateTime.MinValue;
            settings.LoadMemberOnly(() => settings.UpdateLastTimeValue);
            Assert.Equal(time, settings.UpdateLastTimeValue);
            Assert.Equal("not saved", settings.ServerAddress);

            settings.ReLoad();
            Assert.Equal("saved", settings.ServerAddress);
        }

        [Fact]
        public void AddressesAreNotSavedButAFileCanPointThemElsewhere()
        {
            Settings settings = Settings.Instance();
            settings.ContactAddress = "http://127.0.0.1/contact/";
            settings.Save();
            settings.ReLoad();
            // The in-memory address is not written by Save, so reloading gives the built-in
            // default again.
            Assert.Equal("http://www.vendor.example/communication/rexrobotools/contact/", settings.ContactAddress);

            // A hand-written entry in the file does override that default.
            File.WriteAllText(settings.GetConfPath(), "<?xml version=\"1.0\"?><configuration><appSettings>"
                + "<add key=\"ContactAddress\" value=\"http://127.0.0.1/contact/\" /></appSettings></configuration>");
            settings.ReLoad();
            Assert.Equal("http://127.0.0.1/contact/", settings.ContactAddress);
            // A file without a ProtMode entry loads as TrialMode.
            Assert.Equal(ProtectionMode.TrialMode, settings.ProtMode);
            // Deleted and reloaded so later tests do not pick up this hand-written file.
            File.Delete(settings.GetConfPath());
            settings.ReLoad();
        }

        [Fact]
        public void VersionStringsKeepTheMajorNumberAndJoinTheRest()
        {
            Assert.Equal("1.234", CommonAppSettings.ParsedVersionString("1.2.3.4"));
            Assert.Equal("1.2", CommonAppSettings.ParsedVersionString("1.2"));
            Assert.Null(CommonAppSettings.ParsedVersionString(null));
        }
    }
}
