namespace RoboTools.ViewModel
{
    /// <summary>
    /// The obfuscator's string table under the name the view model reads it by.
    /// </summary>
    internal static class Strings
    {
        public static string Get(int index)
        {
            return Obfuscator.StringTable.GetString(index);
        }
    }
}
