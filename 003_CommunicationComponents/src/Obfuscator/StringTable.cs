using System;

namespace Obfuscator
{
    /// <summary>
    /// The obfuscator's string and flag table. Its data is not part of these sources: a text is
    /// made from its index alone, and a flag is the value under which the calling method's own
    /// body runs.
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// The flag indices whose calling method runs its body when the flag is false.
        /// </summary>
        private static readonly int[] ClearedFlags = { 60, 72, 76, 304, 332, 368 };

        public static string GetString(int index)
        {
            return "S" + index;
        }

        public static bool GetFlag(int index)
        {
            return Array.IndexOf(ClearedFlags, index) < 0;
        }
    }
}
