/*
 * Opens a contact window that hosts a ContactControl built from the given settings. While that
 * window is still open, further calls bring it to the front instead of creating another.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CommonControls.Containers;
using CommonControls.Configuration;

namespace CommunicationComponents
{
    public class ContactHelper
    {
        /// <summary>
        /// This field is shared across calls, so later calls reuse the window it holds rather than
        /// opening duplicates.
        /// </summary>
        private static WPFHost<ContactControl> cardForm;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowContactControl(IWin32Window owner, ICommonAppSettings settings)
        {
            ShowContactControl(owner, settings, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowContactControl(IWin32Window owner, ICommonAppSettings settings, Icon ico)
        {
            // Once the window is closed and disposed, this check fails and a new control and
            // window replace the old one.
            if (cardForm != null && !cardForm.IsDisposed)
            {
                cardForm.BringToFront();
                return;
            }

            ContactControl control = new ContactControl(settings);
            cardForm = new WPFHost<ContactControl>(control, Properties.Resources.ContactFormTitle, ico);
            cardForm.Width = 800;
            cardForm.Height = 440;
            cardForm.StartPosition = FormStartPosition.CenterScreen;
            cardForm.Padding = new Padding(0);
            cardForm.Show(owner);
        }
    }
}
