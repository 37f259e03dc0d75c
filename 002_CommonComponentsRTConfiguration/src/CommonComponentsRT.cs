/*
 * Supplies the application's configuration object and the folder-path helpers it relies on.
 * AppSettings builds the configuration file path by resolving string table entry 0 against the
 * working folder through DataHelper. DataHelper forwards each lookup to
 * CommonControls.SpecialFolders.SpecialFoldersHelper through internal helpers typed as object,
 * then casts the results back to string. Settings is one lazily created instance that implements
 * the license, communication and common settings interfaces as get/set properties over private
 * fields marked with DefaultValue and DoNotSave attributes. Callers get it from
 * Settings.Instance(), which points the base class's ThisReference at the instance before
 * returning it.
 */
using System.Runtime.CompilerServices;

using CommonControls.Configuration;
using CommonComponentsRT.Configuration;
using CommonComponentsRT.Data;

namespace CommonComponentsRT.Configuration
{
	/// <summary>
	/// Base for settings classes whose file lives in the working folder; it adds no state, and its
	/// protected empty constructor leaves all fields to subclasses such as Settings.
	/// </summary>
	public abstract class AppSettings : CommonAppSettings
	{
		/// <summary>
		/// Static, so the path is available without a settings instance. The relative name comes
		/// from string table entry 0 and is resolved against the folder named by
		/// DataHelper.WorkingFolderName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]    public static string GetDefaultConfPath()
		{
			return DataHelper.GetPathInRelationToWorkingFolder(Obfuscator.StringTable.GetString(0));
		}
		/// <summary>
		/// Instance route to the same path; Settings overrides it again but only calls back here,
		/// so both return GetDefaultConfPath's result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]    public override string GetConfPath()
		{
			return GetDefaultConfPath();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]    protected AppSettings()
		{
		}
	};
}

namespace CommonComponentsRT.Data
{
	/// <summary>
	/// Each public member delegates to an internal helper whose parameters and return value are
	/// object, and casts the result back to string; a null result passes through those casts
	/// unchanged.
	/// </summary>
	public static class DataHelper
	{
		public static string CommonFolderPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return (string)ReadCommonFolderPath();
			}
		}
		/// <summary>
		/// Folder name from string table entry 26. WorkingFolderPath and
		/// GetPathInRelationToWorkingFolder both pass it to SpecialFoldersHelper by way of
		/// ReadWorkingFolderName.
		/// </summary>
		public static string WorkingFolderName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return Obfuscator.StringTable.GetString(26);
			}
		}
		public static string WorkingFolderPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return CommonControls.SpecialFolders.SpecialFoldersHelper.WorkingFolderPath((string)ReadWorkingFolderName());
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]    public static string GetPathInRelationToCommonFolder(string path)
		{
			return (string)ResolveInCommonFolder(path);
		}
		/// <summary>
		/// Reads the working folder name first, then hands the name and the relative path together
		/// to SpecialFoldersHelper; AppSettings.GetDefaultConfPath passes string table entry 0 here
		/// to get the configuration path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]    public static string GetPathInRelationToWorkingFolder(string path)
		{
			return (string)ResolveInWorkingFolder(ReadWorkingFolderName(), path);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]    internal static object ReadCommonFolderPath()
		{
			return CommonControls.SpecialFolders.SpecialFoldersHelper.CommonFolderPath;
		}
		/// <summary>
		/// Goes through the public property rather than the table, so any change to
		/// WorkingFolderName reaches every working-folder lookup in DataHelper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]    internal static object ReadWorkingFolderName()
		{
			return WorkingFolderName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]    internal static object ResolveInCommonFolder(object path)
		{
			return CommonControls.SpecialFolders.SpecialFoldersHelper.GetPathInRelationToCommonFolder((string)path);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]    internal static object ResolveInWorkingFolder(object folderName, object path)
		{
			return CommonControls.SpecialFolders.SpecialFoldersHelper.GetPathInRelationToWorkingFolder((string)folderName, (string)path);
		}
	};
}

namespace CommonComponentsRT.Configuration
{
	/// <summary>
	/// The private constructor leaves the instance made by InstanceHolder as the only one; every
	/// interface member is served from the fields below.
	/// </summary>
	public class Settings : AppSettings, CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings, CommunicationComponents.Configuration.CommonCommunicationSettings.ICommonCommunicationSettings, CommonControls.Configuration.ICommonAppSettings
	{
		/// <summary>
		/// Backing fields for the properties below. DefaultValueAttribute assigns nothing by
		/// itself, so each field starts at its type's default (false, null, DateTime.MinValue or
		/// the enum's zero value) until something sets it.
		/// </summary>
		bool showTipWindow;
		string chmFilenameFullPL;
		string chmFilenameFullEN;
		string chmFilenameFullFR;
		string chmFilenameDefaultPL;
		string chmFilenameDefaultEN;
		string chmFilenameDefaultFR;
		string contactAddress;
		string offlineContactFile;
		System.DateTime contactLastTimeValue;
		string updatesAddress;
		string serverAddress;
		System.DateTime updateLastTimeValue;
		CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode protMode;
		string registerTrialAddress;
		string activateTrialAddress;
		string activateNodelockedAddress;
		string updateLicenseAddress;
		string trialLicenseOrderNumber;
		string trialLicenseFolder;
		string licenseFolder;
		string trialLicenseFilename;
		string licenseFilename;
		/// <summary>
		/// Keeps the instance in a nested class so that its static constructor creates it on first
		/// access to Value. The runtime runs a static constructor once per type, so creation is
		/// deferred and happens once even with concurrent callers.
		/// </summary>
		class InstanceHolder
		{
			internal static readonly Settings Value;
			[MethodImpl(MethodImplOptions.NoInlining)]            static InstanceHolder()
			{
				Value = new Settings();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]            public InstanceHolder()
			{
			}
		};
		[MethodImpl(MethodImplOptions.NoInlining)]        private Settings()
		{
		}
		/// <summary>
		/// Reassigns the base class's ThisReference to the instance itself on every call, with the
		/// same object each time, before returning it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]        public static Settings Instance()
		{
			SetThisReference(InstanceHolder.Value, InstanceHolder.Value);
			return InstanceHolder.Value;
		}
		/// <summary>
		/// Adds nothing to the inherited path; the result is AppSettings.GetDefaultConfPath().
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]        public override string GetConfPath()
		{
			return base.GetConfPath();
		}
		/// <summary>
		/// The attribute documents true as the default, but the backing field starts as false until
		/// it is assigned.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]        public bool ShowTipWindow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return showTipWindow;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				showTipWindow = value;
			}
		}
		/// <summary>
		/// The six help-file name properties (full and default, one per language suffix) share the
		/// same default file name and the DoNotSave marker; they differ only in their backing
		/// field.
		/// </summary>
		[System.ComponentModel.DefaultValue("EC2.chm")][DoNotSave()]        public string ChmFilenameFullPL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return chmFilenameFullPL;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				chmFilenameFullPL = value;
			}
		}
		[DoNotSave()][System.ComponentModel.DefaultValue("EC2.chm")]        public string ChmFilenameFullEN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return chmFilenameFullEN;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				chmFilenameFullEN = value;
			}
		}
		[DoNotSave()][System.ComponentModel.DefaultValue("EC2.chm")]        public string ChmFilenameFullFR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return chmFilenameFullFR;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				chmFilenameFullFR = value;
			}
		}
		[System.ComponentModel.DefaultValue("EC2.chm")][DoNotSave()]        public string ChmFilenameDefaultPL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return chmFilenameDefaultPL;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				chmFilenameDefaultPL = value;
			}
		}
		[DoNotSave()][System.ComponentModel.DefaultValue("EC2.chm")]        public string ChmFilenameDefaultEN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return chmFilenameDefaultEN;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				chmFilenameDefaultEN = value;
			}
		}
		[System.ComponentModel.DefaultValue("EC2.chm")][DoNotSave()]        public string ChmFilenameDefaultFR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return chmFilenameDefaultFR;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				chmFilenameDefaultFR = value;
			}
		}
		[System.ComponentModel.DefaultValue("http://www.vendor.example/communication/rexrobotools/contact/")][DoNotSave()]        public string ContactAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return contactAddress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				contactAddress = value;
			}
		}
		[System.ComponentModel.DefaultValue("contact.mht")][DoNotSave()]        public string OfflineContactFile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return offlineContactFile;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				offlineContactFile = value;
			}
		}
		/// <summary>
		/// The attribute holds the integer -1, not a DateTime, so comparing the attribute's value
		/// with this property's value compares two different types.
		/// </summary>
		[System.ComponentModel.DefaultValue(-1)]        public System.DateTime ContactLastTimeValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return contactLastTimeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				contactLastTimeValue = value;
			}
		}
		[System.ComponentModel.DefaultValue("http://www.vendor.example/updates/index.php?ver={0}&app=RexRoboTools&lang={1}")][DoNotSave()]        public string UpdatesAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return updatesAddress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				updatesAddress = value;
			}
		}
		/// <summary>
		/// Empty-string default. Along with ShowTipWindow, the two last-time values and ProtMode,
		/// it is one of the few properties not marked DoNotSave.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]        public string ServerAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return serverAddress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				serverAddress = value;
			}
		}
		[System.ComponentModel.DefaultValue(-1)]        public System.DateTime UpdateLastTimeValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return updateLastTimeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				updateLastTimeValue = value;
			}
		}
		/// <summary>
		/// default(ProtectionMode) is the enum's zero value, the same value the backing field
		/// starts with.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode))]        public CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode ProtMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return protMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				protMode = value;
			}
		}
		[System.ComponentModel.DefaultValue("http://www.vendor.example/communication/rexrobotools/registertrial/")][DoNotSave()]        public string RegisterTrialAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return registerTrialAddress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				registerTrialAddress = value;
			}
		}
		[System.ComponentModel.DefaultValue("http://www.vendor.example/communication/rexrobotools/activatetrial/")][DoNotSave()]        public string ActivateTrialAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return activateTrialAddress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				activateTrialAddress = value;
			}
		}
		[System.ComponentModel.DefaultValue("http://www.vendor.example/communication/rexrobotools/activatenodelocked/")][DoNotSave()]        public string ActivateNodelockedAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return activateNodelockedAddress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				activateNodelockedAddress = value;
			}
		}
		[System.ComponentModel.DefaultValue("http://www.vendor.example/communication/rexrobotools/updatelicense/")][DoNotSave()]        public string UpdateLicenseAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return updateLicenseAddress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				updateLicenseAddress = value;
			}
		}
		[System.ComponentModel.DefaultValue("XXXXX-XXXXX-XXXXX-XXXXX")][DoNotSave()]        public string TrialLicenseOrderNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return trialLicenseOrderNumber;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				trialLicenseOrderNumber = value;
			}
		}
		[System.ComponentModel.DefaultValue("TrialLicenses")][DoNotSave()]        public string TrialLicenseFolder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return trialLicenseFolder;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				trialLicenseFolder = value;
			}
		}
		[System.ComponentModel.DefaultValue("Licenses")][DoNotSave()]        public string LicenseFolder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return licenseFolder;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				licenseFolder = value;
			}
		}
		[System.ComponentModel.DefaultValue("TrialLicense.lic")][DoNotSave()]        public string TrialLicenseFilename
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return trialLicenseFilename;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				trialLicenseFilename = value;
			}
		}
		[DoNotSave()][System.ComponentModel.DefaultValue("StandaloneLicense.lic")]        public string LicenseFilename
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return licenseFilename;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
				licenseFilename = value;
			}
		}
		/// <summary>
		/// Fixed name from string table entry 70, separate from DataHelper.WorkingFolderName (entry
		/// 26), which is what the configuration path uses. The setter discards its value, so
		/// assignments have no effect.
		/// </summary>
		[DoNotSave()]        public string WorkingFolderName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				return Obfuscator.StringTable.GetString(70);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
			}
		}
		/// <summary>
		/// Computed on every read with no caching; the setter ignores whatever is assigned.
		/// </summary>
		[DoNotSave()]        public string VersionInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]			get
			{
				string version;
				// Takes the entry assembly's version as dotted text, for example 2.5.0.123.
				version = GetVersion(GetAssemblyName(System.Reflection.Assembly.GetEntryAssembly())).ToString();
				string[] strArray;
				strArray = (string[])SplitString(version, new char[] { '.' });
				// The four parts fill placeholders {0} to {3} of the format string at table entry
				// 114.
				return (string)FormatString(Obfuscator.StringTable.GetString(114), new object[] { strArray[0], strArray[1], strArray[2], strArray[3] });
			}
			[MethodImpl(MethodImplOptions.NoInlining)]			set
			{
			}
		}
		/// <summary>
		/// Both arguments are cast. settings must derive from CommonAppSettings and reference must
		/// implement ICommonAppSettings, or an InvalidCastException is thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]    internal static void SetThisReference(object settings, object reference)
		{
			((CommonControls.Configuration.CommonAppSettings)settings).ThisReference = (CommonControls.Configuration.ICommonAppSettings)reference;
		}
		/// <summary>
		/// Returns an AssemblyName describing the given assembly; GetVersion then reads its
		/// Version.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]    internal static object GetAssemblyName(object assembly)
		{
			return ((System.Reflection.Assembly)assembly).GetName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]    internal static object GetVersion(object assemblyName)
		{
			return ((System.Reflection.AssemblyName)assemblyName).Version;
		}
		/// <summary>
		/// Plain string.Split with the given separators, so empty entries between adjacent
		/// separators are kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]    internal static object SplitString(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}
		/// <summary>
		/// string.Format throws FormatException if the format string refers to an index past the
		/// end of args.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]    internal static object FormatString(object format, object args)
		{
			return string.Format((string)format, (object[])args);
		}
	};
}

/// <summary>
/// Has no members besides an empty public constructor.
/// </summary>
internal class ILLicenseModule
{
	[MethodImpl(MethodImplOptions.NoInlining)]	public ILLicenseModule()
	{
	}
};
