/*
 * Opens an existing compiled help file in the Windows Forms help viewer and swallows any
 * exception.
 */
using System.Windows.Forms;
using System.IO;

namespace CommonControls.Help
{
    public class CommonHelpHelper
    {
        public static void ShowHelp(string chmFile)
        {
            try
            {
                if (File.Exists(chmFile))
                {
                    Form form = new Form();
                    form.CreateControl();
                    // The mk:@MSITStore: prefix makes the file path an HTML Help store URL.
                    System.Windows.Forms.Help.ShowHelp(form, "mk:@MSITStore:" + chmFile);
                }
            }
            catch { }
        }
    }
}
