using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using CommonComponentsRT.Configuration;
using CommonControls.Configuration;
using CommunicationComponents;
using CommunicationComponents.Configuration.CommonCommunicationSettings;
using CommunicationComponents.Helpers;
using Xunit;

namespace RoboTools.Tests
{
    public class CommunicationTests
    {
        /// <summary>
        /// Answers only what the update check reads. The contact members give null and
        /// SaveMemberOnly stores nothing, so the check cannot write settings during the test.
        /// </summary>
        private class UpdateSettings : ICommonAppSettings, ICommonCommunicationSettings
        {
            public string VersionInfo { get; set; }
            public string UpdatesAddress { get; set; }
            public string ContactAddress { get { return null; } }
            public string OfflineContactFile { get { return null; } }
            public void SaveMemberOnly(Expression<Func<object>> propertyNameLambda) { }
        }

        private class LicenseHelper : CommonLicenseHelper
        {
            public LicenseHelper(string folder) : base(Settings.Instance()) { Folder = folder; }
            public string Folder;
            public override string WorkingFolderPath { get { return Folder; } }
        }

        /// <summary>
        /// Returns null when no answer arrives within 20 seconds. Assert.True and Assert.False then
        /// both fail instead of the test hanging.
        /// </summary>
        private static bool? CheckForNewVersion(string version, string port)
        {
            bool? answer = null;
            ManualResetEvent done = new ManualResetEvent(false);
            UpdateSettings settings = new UpdateSettings
            {
                VersionInfo = version,
                UpdatesAddress = "http://127.0.0.1:" + port + "/updates/index.php?ver={0}&app=RexRoboTools&lang={1}"
            };
            UpdatesHelper.CheckIfNewVersionIsAvailable(settings, newer => { answer = newer; done.Set(); });
            done.WaitOne(20000);
            return answer;
        }

        [Fact]
        public void UpdateCheckAsksTheServerWithTheParsedVersion()
        {
            using (new VendorWebServer.VendorWebServer("http://127.0.0.1:18321/", "1.300"))
            {
                Assert.True(CheckForNewVersion("1.2.9.9", "18321"));
                Assert.False(CheckForNewVersion("1.3.0.0", "18321"));
            }
            // With the server closed, the check is still expected to call back, with false rather
            // than never.
            Assert.False(CheckForNewVersion("1.2.9.9", "18321"));
        }

        /// <summary>Runs an action that shows message boxes and closes each box it shows.</summary>
        private static void ClosingMessageBoxes(Action action)
        {
            bool running = true;
            // Form.Close must run on the form's own thread, so the closer only posts it with
            // BeginInvoke. It polls every 50 ms until the action returns. As a background thread
            // it cannot keep the test process alive.
            Thread closer = new Thread(() =>
            {
                while (running)
                {
                    foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                        form.BeginInvoke(new Action(form.Close));
                    Thread.Sleep(50);
                }
            }) { IsBackground = true };
            closer.Start();
            action();
            running = false;
        }

        [Fact]
        public void DeliveredLicenceIsWrittenToTheLicenceFolder()
        {
            // A new random folder, so no licence file exists before the first delivery.
            LicenseHelper helper = new LicenseHelper(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            // Blank licence text must write no file.
            ClosingMessageBoxes(() => helper.HandleNodelockedLicenseDelivered("  "));
            Assert.False(File.Exists(helper.LicenseFilePath));

            Directory.CreateDirectory(helper.LicenseFolderPath);
            // A file already in the licence folder is expected to be gone once a licence is
            // delivered.
            File.WriteAllText(Path.Combine(helper.LicenseFolderPath, "S294"), "old");
            ClosingMessageBoxes(() => helper.HandleNodelockedLicenseDelivered("LICENCE TEXT"));
            Assert.Equal(Path.Combine(helper.Folder, "Licenses", "StandaloneLicense.lic"), helper.LicenseFilePath);
            Assert.Equal("LICENCE TEXT", File.ReadAllText(helper.LicenseFilePath));
            Assert.False(File.Exists(Path.Combine(helper.LicenseFolderPath, "S294")));
        }

        [Fact]
        public void LicenceInfoComesFromItsSubscribers()
        {
            // The event is static. With no subscriber the info is null, and the finally removes
            // the handler so later tests see none again.
            Assert.Null(LicenseInfo.GetLicenseInfo());
            LicenseInfo.LicenceInfoDelegate fill = record => record.HostId = "HOST-1";
            LicenseInfo.LicenseInfoEvent += fill;
            try
            {
                Assert.Equal("HOST-1", LicenseInfo.GetLicenseInfo().HostId);
            }
            finally
            {
                LicenseInfo.LicenseInfoEvent -= fill;
            }
        }

        public class Item
        {
            public string Name { get; set; }
        }

        [Fact]
        public void HelperEncodesCompressesAndSerialisesRoundTrip()
        {
            // Non-ASCII text, so an encoding that kept only ASCII would fail the round trip.
            string text = "Zażółć gęślą jaźń";
            Assert.Equal(text, CommunicationComponentsHelper.base64Decode(CommunicationComponentsHelper.base64Encode(text)));
            Assert.Equal(text, CommunicationComponentsHelper.Decompress(CommunicationComponentsHelper.Compress(text)));
            Assert.Equal("a", CommunicationComponentsHelper.DeserializeObject<Item>(CommunicationComponentsHelper.SerializeObject(new Item { Name = "a" })).Name);
            // The XML starts with its declaration, no byte-order mark before it.
            Assert.StartsWith("<?xml", CommunicationComponentsHelper.SerializeObject(new Item { Name = "a" }), StringComparison.Ordinal);
            // The random query differs also between calls within one millisecond.
            Assert.Equal(100, Enumerable.Range(0, 100).Select(i => CommunicationComponentsHelper.QueryStringRandomizer()).Distinct().Count());
            // The empty middle element must survive as an empty string, keeping three elements.
            Assert.Equal(new[] { "a", "", "b" }, CommunicationComponentsHelper.DelimitedStringToStringArray(
                CommunicationComponentsHelper.StringArrayToDelimitedString(new[] { "a", "", "b" }, ";"), ";"));
        }

        [Fact]
        public void HelperRejectsWhatIsNotBase64OrGzip()
        {
            Assert.False(CommunicationComponentsHelper.IsBase64String("not base64!"));
            Assert.Null(CommunicationComponentsHelper.base64Decode(null));
            // Valid Base64 of three bytes that are not gzip data is expected to throw.
            Assert.ThrowsAny<Exception>(() => CommunicationComponentsHelper.Decompress(Convert.ToBase64String(new byte[] { 1, 2, 3 })));
        }
    }
}
