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
        [DllImport("shfolder.dll", CharSet = CharSet.Auto)]
        private static extern int SHGetFolderPath(IntPtr hwndOwnder, int nFolder, IntPtr hToken, int DwFlags,
                                                  StringBuilder lpszPath);

        /// <summary>
        /// Rejects values that are not named members of SpecialFolderEx, so a cast from an
        /// arbitrary integer never reaches the native call.
        /// </summary>
        public static string GetFolderPath(SpecialFolderEx folder)
        {
            if (!Enum.IsDefined(typeof(SpecialFolderEx), folder))
                throw new ArgumentException(string.Concat("Unknown special folder: ", folder.ToString()));

            // 260 characters is the Windows MAX_PATH length that SHGetFolderPath expects its
            // buffer to hold.
            var stringBuilder = new StringBuilder(260);
            SHGetFolderPath(IntPtr.Zero, (int) folder, IntPtr.Zero, 0, stringBuilder);
            string path = stringBuilder.ToString();

            // The path is returned only if every caller on the stack holds PathDiscovery
            // permission for it; otherwise Demand throws SecurityException.
            new FileIOPermission(FileIOPermissionAccess.PathDiscovery, path).Demand();
            return path;
        }
    }
}
