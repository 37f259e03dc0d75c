/*
 * Hosts a contact page inside a WPF user control. When the container loads, the control builds the
 * page URL from the communication settings, or from an address supplied through the GetAddress
 * event, and adds a ServerBrowser to the container. If navigation fails, it retries once with an
 * offline contact file next to the assembly. If that is not possible, it shows a localized message
 * box on a separate thread.
 */
using System;

namespace CommunicationComponents
{
    /// <summary>
    /// Interaction logic for ContactControl.xaml
    /// </summary>
    
    public partial class ContactControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Only useful when it also implements ICommonCommunicationSettings; otherwise
        /// GetCommonCommunicationSettings yields null and no browser is created.
        /// </summary>
        CommonControls.Configuration.ICommonAppSettings appSettings;
        public delegate string GetAddressDelegate();
        public event GetAddressDelegate GetAddress;

        public ContactControl(CommonControls.Configuration.ICommonAppSettings _settings)
        {
            appSettings = _settings;
            // Setting _contentLoaded first makes the generated InitializeComponent skip its own
            // load, so the XAML is loaded only through the LoadComponent call below, from the
            // "View/" path named after the runtime type.
            this._contentLoaded = true;
            System.Reflection.AssemblyName assemblyName = this.GetType().Assembly.GetName();
            String componentPath = "View/" + this.GetType().Name;
            System.Windows.Application.LoadComponent(this, new System.Uri(String.Format("/{0};component/{2}.xaml", assemblyName.Name, assemblyName.Version, componentPath), System.UriKind.Relative));
            this.InitializeComponent();
        }
        
        protected void Container_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.ContainerLoadedHandler();
        }

        protected void ContainerLoadedHandler()
        {
            if (GetCommonCommunicationSettings() == null)
                return;
            String randomizer = CommunicationComponentsHelper.QueryStringRandomizer();
            String contactAddress = GetCommonCommunicationSettings().ContactAddress;
            // A subscriber to GetAddress overrides the configured address only when it returns
            // non-null; with several subscribers, the delegate returns the last one's value.
            if (GetAddress != null)
            {
                String hostAddress = GetAddress();
                if (hostAddress != null)
                    contactAddress = hostAddress;
            }
            ServerBrowser browser = null;
            CommonControls.Configuration.ICommonAppSettings browserSettings = (CommonControls.Configuration.ICommonAppSettings)GetCommonCommunicationSettings();
            // Without a "{0}" placeholder, the culture query string, the randomizer and the Base64
            // of the parsed version are appended to the address. With one, "{0}" receives the
            // version and "{1}" receives the UI culture name.
            if (!contactAddress.Contains("{0}"))
                browser = new ServerBrowser(browserSettings, String.Concat(new String[] { contactAddress, "", CommunicationComponentsHelper.GetCultureInfoQueryString(), "", randomizer, "", EncodeTo64(CommonControls.Configuration.CommonAppSettings.ParsedVersionString(browserSettings.VersionInfo)) }));
            else
                browser = new ServerBrowser(browserSettings, String.Format(contactAddress, CommonControls.Configuration.CommonAppSettings.ParsedVersionString(browserSettings.VersionInfo), CommunicationComponentsHelper.GetCurrentCultureUI().ToString()));
            // Subscribing lets a failed load fall back to the offline file handled below.
            browser.NavigateErrorEvent += new ServerBrowser.NavigateErrorDelegate(browser_NavigateErrorEvent);
            this.Container.Children.Add(browser);
        }

        /// <summary>
        /// Used for encoding a string to BASE64
        /// </summary>
        /// <param name="toEncode">The string to encode</param>
        /// <returns>A BASE64 encoded string</returns>
        public static string EncodeTo64(string toEncode)
        {
            // ASCII encoding turns non-ASCII characters into '?'; for example, "1.2" becomes bytes
            // 31 2E 32, which encode to "MS4y".
            byte[] toEncodeAsBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(toEncode);
            return System.Convert.ToBase64String(toEncodeAsBytes);
        }

        private CommunicationComponents.Configuration.CommonCommunicationSettings.ICommonCommunicationSettings GetCommonCommunicationSettings()
        {
            if (appSettings != null && appSettings is CommunicationComponents.Configuration.CommonCommunicationSettings.ICommonCommunicationSettings)
                return (CommunicationComponents.Configuration.CommonCommunicationSettings.ICommonCommunicationSettings)appSettings;
            return null;
        }

        protected void browser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            try
            {
                System.Windows.Forms.WebBrowser browser;
                if (sender is System.Windows.Forms.WebBrowser && GetCommonCommunicationSettings() != null)
                {
                    browser = (System.Windows.Forms.WebBrowser)sender;
                    System.Reflection.Module module = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0];
                    String randomizer = CommunicationComponentsHelper.QueryStringRandomizer();
                    String nextUrl = GetCommonCommunicationSettings().OfflineContactFile;
                    String contactFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(module.Assembly.Location), nextUrl);
                    // The case-insensitive prefix check stops the offline file from being retried
                    // when it is the page that failed. A missing file goes straight to the error
                    // message.
                    if (!e.Url.ToLower().StartsWith(contactFile.ToLower()) && System.IO.File.Exists(contactFile))
                    {
                        browser.Navigate(contactFile + "" + randomizer);
                        return;
                    }
                }
                this.ShowNavigateErrorMessage();
            }
            catch
            {
                this.ShowNavigateErrorMessage();
            }
        }

        private void ShowNavigateErrorMessage()
        {
            // The box runs on its own thread, so the navigate-error handler returns without
            // waiting for the user.
            System.Threading.Thread messageThread = new System.Threading.Thread(ShowNavigateErrorMessageBox);
            // Copying the UI culture makes the resource strings resolve in the same language as
            // the caller's thread.
            messageThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            messageThread.Start();
        }

        private static void ShowNavigateErrorMessageBox()
        {
            // Any failure to show the box is swallowed, since an exception on this background
            // thread would otherwise go unhandled.
            try
            {
                System.Windows.MessageBox.Show(Properties.Resources.ContactFormNavigateErrorMessage, Properties.Resources.ContactFormNavigateErrorMessageTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
            }
            catch
            {
            }
        }
    }
}
