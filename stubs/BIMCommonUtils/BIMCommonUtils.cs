// Stand-in for the outside shared library (namespace BIMCommonUtils) whose messages, update check
// and online-help menu the App calls. No message source is reachable here, so there is no message
// and no forced update, and no online help entry exists to add.
using System.Windows.Controls;

namespace BIMCommonUtils
{
    public static class MessageParser
    {
        /// <summary>
        /// Returns whether the program may go on; only a forced update from the message source stops it.
        /// </summary>
        public static bool ParseMessageForUpdate(string version, string program, bool onRequest, string context)
        {
            return true;
        }

        public static void ShowMessages()
        {
        }
    }

    public static class HelpOnlineHelper
    {
        public static void InitializeHelpOnlineMenu(Menu menu, string program)
        {
        }
    }
}
