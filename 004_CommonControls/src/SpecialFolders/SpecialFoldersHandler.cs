using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;
using Microsoft.Win32;

namespace CommonControls.SpecialFolders
{
    public static class SpecialFoldersHandler
    {
        /// <summary>
        /// Rejects values that are not named members of SpecialFolderEx, so a cast from an
        /// arbitrary integer never reaches the folder lookup.
        /// </summary>
        public static string GetFolderPath(SpecialFolderEx folder)
        {
            if (!Enum.IsDefined(typeof(SpecialFolderEx), folder))
                throw new ArgumentException(string.Concat("Unknown special folder: ", folder.ToString()));

            // CSIDL numbers are those of Environment.SpecialFolder, which also resolves them where
            // shfolder.dll does not exist.
            string path = Environment.GetFolderPath((Environment.SpecialFolder)folder);

            // The path is returned only if every caller on the stack holds PathDiscovery
            // permission for it; otherwise Demand throws SecurityException.
            new FileIOPermission(FileIOPermissionAccess.PathDiscovery, path).Demand();
            return path;
        }
    }
}
