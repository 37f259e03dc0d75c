using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using CommunicationComponents.Configuration.CommonLicenseSettings;

namespace CommunicationComponents
{
    /// <summary>
    /// The WPF dialog around the licence-mode panel. It closes with DialogResult true when the
    /// panel was confirmed with OK.
    /// </summary>
    public class LicenseModeWindow : Window, IDisposable
    {
        public LicenseModeWindow(ICommonLicenseSettings settings, string title, System.Drawing.Icon ico, bool enableDemoOrTrial)
        {
            LicenseControl = new LicenseMode(settings, ico);
            LicenseControl.EnableDemoOrTrial = enableDemoOrTrial;
            // The panel gets this window as its parent before it is shown.
            LicenseControl.SetParentWindow(this);
            Title = title;
            if (ico != null)
                Icon = Imaging.CreateBitmapSourceFromHIcon(ico.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = LicenseControl;
            // Any close other than OK leaves DialogResult null. Setting it throws unless the
            // window was opened with ShowDialog, so this window has to be shown modally.
            Closing += (sender, e) =>
            {
                if (LicenseControl.DialogResult == System.Windows.Forms.DialogResult.OK)
                    DialogResult = true;
            };
        }

        public LicenseMode LicenseControl { get; private set; }

        /// <summary>
        /// Only the panel holds resources to free; the window is closed, not disposed.
        /// </summary>
        public void Dispose()
        {
            LicenseControl.Dispose();
        }
    }
}
