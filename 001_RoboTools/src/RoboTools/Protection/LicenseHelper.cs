using CommonComponentsRT.Data;
using CommunicationComponents.Helpers;

namespace RoboTools.Protection
{
    /// <summary>
    /// The licence-mode dialog and the delivered licence files over the program's settings; the
    /// licence folders lie in the program's working folder.
    /// </summary>
    internal class LicenseHelper : CommonLicenseHelper
    {
        public LicenseHelper() : base(CommonComponentsRT.Configuration.Settings.Instance())
        {
        }

        public override string WorkingFolderPath
        {
            get { return DataHelper.WorkingFolderPath; }
        }
    }
}
