namespace RoboTools.ViewModel
{
    /// <summary>
    /// The program's string table, read by the index of a text.
    /// </summary>
    internal static class Strings
    {
        public static string Get(int index)
        {
            return Obfuscator.StringTable.GetString(index);
        }
    }
}
