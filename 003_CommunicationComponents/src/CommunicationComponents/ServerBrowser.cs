using System.Runtime.InteropServices;
using System.Windows.Forms.Integration;

namespace CommunicationComponents
{
    /// <summary>
    /// A WPF control that shows a page of the maker's web server in WebBrowserEx. The page reaches
    /// the program through window.external: GetValue(name) asks for a value, SetValue(name, value)
    /// delivers one, Log(text) writes a log line; each request goes to ContentProvider.
    /// </summary>
    public class ServerBrowser : System.Windows.Controls.UserControl
    {
        public delegate void NavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);
        public delegate void LoggerDelegate(string logger);
        public delegate void ContentProviderDelegate(ProviderContent content);

        public event NavigateErrorDelegate NavigateErrorEvent;
        public event LoggerDelegate LoggerEvent;
        public event ContentProviderDelegate ContentProvider;

        public ServerBrowser(CommonControls.Configuration.ICommonAppSettings settings, string url)
        {
            WebBrowserEx browser = new WebBrowserEx();
            browser.ScriptErrorsSuppressed = true;
            browser.ObjectForScripting = new External(this);
            // The sender stays the WebBrowser, which the error handlers navigate elsewhere.
            browser.NavigateError += (sender, e) => { if (NavigateErrorEvent != null) NavigateErrorEvent(sender, e); };
            Content = new WindowsFormsHost { Child = browser };
            Loaded += (sender, e) => browser.Navigate(url);
        }

        private ProviderContent Provide(string name, string value)
        {
            ProviderContent content = new ProviderContent(name, value);
            if (ContentProvider != null) ContentProvider(content);
            return content;
        }

        private void Log(string text)
        {
            if (LoggerEvent != null) LoggerEvent(text);
        }

        /// <summary>
        /// The object that the page sees as window.external.
        /// </summary>
        [ComVisible(true)]
        public class External
        {
            private readonly ServerBrowser owner;

            internal External(ServerBrowser owner)
            {
                this.owner = owner;
            }

            public string GetValue(string name)
            {
                ProviderContent content = owner.Provide(name, null);
                return content.Valid ? content.Value : null;
            }

            public void SetValue(string name, string value)
            {
                owner.Provide(name, value);
            }

            public void Log(string text)
            {
                owner.Log(text);
            }
        }
    }
}
