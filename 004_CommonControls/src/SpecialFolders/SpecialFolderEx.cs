namespace CommonControls.SpecialFolders
{
    /// <summary>
    /// CSIDL folder identifiers (the same numbers as System.Environment.SpecialFolder).
    /// </summary>
    public enum SpecialFolderEx
    {
        Personal = 0x0005,
        CommonApplicationData = 0x0023
    }
}
