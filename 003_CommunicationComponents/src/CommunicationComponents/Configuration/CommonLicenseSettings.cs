namespace CommunicationComponents.Configuration.CommonLicenseSettings
{
    public enum ProtectionMode
    {
        TrialMode,
        NetworkMode,
        StandAloneMode,
        DongleMode
    }

    /// <summary>
    /// The licence settings that the licence-mode panel and the licence helper read and write.
    /// </summary>
    public interface ICommonLicenseSettings : CommonControls.Configuration.ICommonAppSettings
    {
        ProtectionMode ProtMode { get; set; }
        string ServerAddress { get; set; }
        string RegisterTrialAddress { get; }
        string ActivateTrialAddress { get; }
        string ActivateNodelockedAddress { get; }
        string TrialLicenseOrderNumber { get; }
        string LicenseFolder { get; }
        string TrialLicenseFolder { get; }
        string LicenseFilename { get; }
        string TrialLicenseFilename { get; }
    }
}

namespace CommunicationComponents.Configuration.CommonCommunicationSettings
{
    /// <summary>
    /// The addresses of the contact and updates pages.
    /// </summary>
    public interface ICommonCommunicationSettings
    {
        string ContactAddress { get; }
        string OfflineContactFile { get; }
        string UpdatesAddress { get; }
    }
}
