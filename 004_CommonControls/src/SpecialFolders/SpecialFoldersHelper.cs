using System.IO;

namespace CommonControls.SpecialFolders
{
    /// <summary>
    /// Paths in the common data folder and in the user's working folders, which lie in the
    /// documents folder for use by OpenFileDialog and SaveFileDialog.
    /// </summary>
    public static class SpecialFoldersHelper
    {
        public static string CommonFolderPath
        {
            get { return SpecialFoldersHandler.GetFolderPath(SpecialFolderEx.CommonApplicationData); }
        }

        public static string WorkingFolderPath(string folderName)
        {
            return Path.Combine(SpecialFoldersHandler.GetFolderPath(SpecialFolderEx.Personal), folderName);
        }

        public static string GetPathInRelationToCommonFolder(string path)
        {
            return Path.Combine(CommonFolderPath, path);
        }

        public static string GetPathInRelationToWorkingFolder(string folderName, string path)
        {
            return Path.Combine(WorkingFolderPath(folderName), path);
        }
    }
}
