/*
 * Lets the user pick a license protection mode (trial, network, node-locked or dongle), store it
 * and the license server address, and obtain trial or node-locked licenses through a modal
 * ServerBrowser. All persisted state goes through _genericLicenseSettings, a view of the
 * constructor's settings object that is null unless that object implements ICommonLicenseSettings;
 * most handlers do nothing when it is null. On Loaded the radio buttons follow the stored mode,
 * and SetSections then enables the network controls to match. License strings coming back from a
 * browser are Base64-decoded when they look encoded and are raised as TrialLicenseDelivered or
 * NodelockedLicenseDelivered. The browser's log and navigation-error events are relayed under
 * separate public events.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CommonControls.Configuration;
using CommonControls;
using System.Linq.Expressions;
using CommunicationComponents.Configuration.CommonLicenseSettings;
using System.Drawing;
using System.Reflection;
using CommonControls.Containers;
using System.Windows.Interop;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Globalization;
using System.Threading;

namespace CommunicationComponents
{
    public partial class LicenseMode : System.Windows.Controls.UserControl, IDisposable
    {
        private CommonControls.Configuration.ICommonAppSettings _settings;
        private LicenseInfoRecord _liRec = null;
        private System.Windows.Window _parentWindow = null;
        /// <summary>
        /// Set by SetDialogResultCancel, so a WPF host with no parent Form can still read which
        /// button ended the dialog; it starts as Cancel.
        /// </summary>
        public DialogResult DialogResult = System.Windows.Forms.DialogResult.Cancel;
        /// <summary>
        /// Fallback icon for browser host windows, used by NewWPFHost when no parent Form is found.
        /// </summary>
        private Icon _ico = null;

        #region Consructor

        public LicenseMode(CommonControls.Configuration.ICommonAppSettings _settings, Icon ico)
        {
            _ico = ico;
            this._settings = _settings;
            // The generated InitializeComponent returns at once when this flag is set, so the XAML
            // is loaded only by the explicit LoadComponent call below.
            _contentLoaded = true;

            AssemblyName asmName = this.GetType().Assembly.GetName();
            string uriString = this.GetType().FullName.Replace(asmName.Name, "");
            uriString = uriString.Replace('.', '/');
            uriString = this.GetType().Name;

            System.Windows.Application.LoadComponent(this, new Uri(string.Format("/{0};v{1};component/{2}.xaml", asmName.Name, asmName.Version, uriString), UriKind.Relative));

            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Reports true only when both the trial activation and trial registration links are
        /// enabled; setting it switches both together.
        /// </summary>
        public bool EnableDemoOrTrial
        {
            get
            {
                return tbActivateTrial.IsEnabled && tbRegisterTrialLink.IsEnabled;
            }
            set
            {
                tbActivateTrial.IsEnabled = value;
                tbRegisterTrialLink.IsEnabled = value;
            }
        }

        #region Browser helpers

        /// <summary>
        /// Shows the browser in a modal WinForms host centered on its parent and returns the dialog
        /// result; the click handlers ignore that result and rely on the ContentProvider callbacks
        /// instead.
        /// </summary>
        private DialogResult NewWPFHost(ServerBrowser browser, string title)
        {
            Icon icon = null;
            Form frm = GetParentForm();

            if (frm != null)
            {
                // A hosting Form's icon takes precedence over the icon passed to the constructor.
                icon = (Icon)frm.Icon;
            }
            else
            {
                icon = _ico;
            }

            WPFHost<ServerBrowser> host = new WPFHost<ServerBrowser>(browser, title, icon);
            host.StartPosition = FormStartPosition.CenterParent;
            return host.ShowDialog();
        }

        #endregion Browser helpers
        #region Private methods

        /// <summary>
        /// Needed when the control sits in a WPF Window, because CloseParent closes only this
        /// window; without it OK and Cancel close nothing on the WPF side.
        /// </summary>
        public void SetParentWindow(System.Windows.Window window)
        {
            _parentWindow = window;
        }

        /// <summary>
        /// The resource culture, when set, wins over the thread's UI culture, so the license pages
        /// match the language of this assembly's strings.
        /// </summary>
        private System.Globalization.CultureInfo LicenseTranslationCulture
        {
            get
            {
                return CommunicationComponents.Properties.Resources.Culture ?? Thread.CurrentThread.CurrentUICulture;
            }
        }

        private String uniqueBrowserRedirectPath
        {
            get
            {
                // Path segment appended to every license server address, e.g. culture de-DE gives
                // "LicenseTranslation/de-DE".
                return "LicenseTranslation/" + LicenseTranslationCulture.ToString();
            }
        }

        private LicenseInfoRecord liRec
        {
            get
            {
                if (_liRec == null)
                {
                    _liRec = LicenseInfo.GetLicenseInfo();
                }

                return _liRec;
            }
        }

        /// <summary>
        /// Reads fresh license info on each call instead of using the cached record; when none is
        /// returned the status text is left as it was.
        /// </summary>
        private void SetLicenseStatus()
        {
            LicenseInfoRecord liRec = LicenseInfo.GetLicenseInfo();
            if (liRec != null)
            {
                licenseStatus.Text = liRec.TextInfo;
            }
        }

        /// <summary>
        /// Runs on Loaded and shows the stored state. The status text is set even without license
        /// settings, but the mode radios are set only when settings exist.
        /// </summary>
        private void UpdateControls()
        {
            SetLicenseStatus();

            if (_genericLicenseSettings == null)
            {
                return;
            }

            // A mode outside the four cases leaves every radio button as the XAML defines it.
            CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode mode = _genericLicenseSettings.ProtMode;

            switch (mode)
            {
                case CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.TrialMode:
                    rbTrial.IsChecked = true;
                    break;
                case CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.NetworkMode:
                    rbNetwork.IsChecked = true;
                    break;
                case CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.StandAloneMode:
                    rbNodelocked.IsChecked = true;
                    break;
                case CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.DongleMode:
                    rbDongle.IsChecked = true;
                    break;
            }

            // Everything starts disabled, and SetSections then re-enables the server box and Apply
            // only when Network is checked.
            txtServerAddress.IsEnabled = false;
            btnApply.IsEnabled = false;
            btnBorrow.IsEnabled = false;

            SetSections();
        }

        /// <summary>
        /// Each radio's Checked handler reruns SetSections, so the network controls follow the
        /// current selection.
        /// </summary>
        protected void rbNetwork_Checked(object sender, RoutedEventArgs e)
        {
            SetSections();
        }

        protected void rbTrial_Checked(object sender, RoutedEventArgs e)
        {
            SetSections();
        }

        protected void rbNodelocked_Checked(object sender, RoutedEventArgs e)
        {
            SetSections();
        }

        protected void rbDongle_Checked(object sender, RoutedEventArgs e)
        {
            SetSections();
        }

        protected void SetDongleSection()
        {
            if (this.IsInitialized)
            {
                if (_genericLicenseSettings != null)
                {
                    bool? b = rbNodelocked.IsChecked;
                    if (b!=null && (bool)b)
                    {
                       
                    }
                }
            }
        }

        protected void SetNodelockedSection()
        {
            if (this.IsInitialized)
            {
                if (_genericLicenseSettings != null)
                {
                    bool? b = rbDongle.IsChecked;
                    if (b!=null && (bool)b)
                    {
                        
                    }
                }
            }
        }

        /// <summary>
        /// Returns early until the control is initialized and when no license settings exist,
        /// leaving the controls as they are.
        /// </summary>
        protected void SetNetworkSection()
        {
            if (!this.IsInitialized)
            {
                return;
            }

            if (_genericLicenseSettings == null)
            {
                return;
            }

            // The box is reloaded from the stored address on every call, so a switch between
            // radios drops any address typed but not applied.
            txtServerAddress.Text = _genericLicenseSettings.ServerAddress;

            bool? enableServerBox = rbNetwork.IsChecked;

            // An unchecked or indeterminate (null) Network radio disables both the server box and
            // Apply; only true enables them.
            if (enableServerBox ?? false)
            {
                txtServerAddress.IsEnabled = true;
            }
            else
            {
                txtServerAddress.IsEnabled = false;
            }

            if (enableServerBox != null && (bool)enableServerBox == true)
            {
                btnApply.IsEnabled = true;
            }
            else
            {
                btnApply.IsEnabled = false;
            }

            // Borrow is disabled in every case, which matches its click handler only showing a
            // not-supported message.
            btnBorrow.IsEnabled = false;
        }

        /// <summary>
        /// Entry point for refreshing the mode-dependent sections, called from UpdateControls and
        /// from every radio's Checked handler.
        /// </summary>
        protected void SetSections()
        {
            SetNodelockedSection();
            SetNetworkSection();
            SetDongleSection();
        }

        #endregion Private methods

        #region Form event handlers
        /// <summary>
        /// Shows "&lt;label&gt;:&lt;host id&gt;", with an empty id when no license info is
        /// available.
        /// </summary>
        protected void btnHostid_Click(object sender, RoutedEventArgs e)
        {
            LicenseInfoRecord liRec = LicenseInfo.GetLicenseInfo();
            System.Windows.MessageBox.Show(CommunicationComponents.Properties.Resources.LicenseMode_HostidButton + ":" + (liRec == null ? "" : liRec.HostId), CommunicationComponents.Properties.Resources.LicenseMode_HostidButton);
        }

        protected void btnDeactivate_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion Form event handlers
        #region IDisposable members

        /// <summary>
        /// Drops every external subscriber and reference so that subscribers and settings are no
        /// longer held by this control; the event-raising code checks for null, so later callbacks
        /// simply go unheard.
        /// </summary>
        public void Dispose()
        {
            TrialLicenseDelivered = null;
            NodelockedLicenseDelivered = null;
            _settings = null;
            _liRec = null;
            RegisterTrialLicenseNavigateError = null;
            RegisterTrialLicenseLoggerEvent = null;
            ActivateTrialLicenseNavigateError = null;
            ActivateTrialLicenseLoggerEvent = null;
            ActivateNodelockedLicenseNavigateError = null;
            ActivateNodelockedLicenseLoggerEvent = null;
            _parentWindow = null;
        }
        #endregion IDisposable members

        #region Trial and demo events handlers (Register)

        /// <summary>
        /// Despite the parameter name, the value passed is the delivered license string.
        /// </summary>
        public delegate void TrialLicenseDeliveredDelegate(String orderNumber);
        public event TrialLicenseDeliveredDelegate TrialLicenseDelivered;

        private void registerTrialBrowser_ContentProvider(ProviderContent content)
        {
            RegisterTrialBrowser_ContentProvider(content);
        }

        /// <summary>
        /// Shared by the register and activate trial browsers. For ORDER_ID it answers with the
        /// stored trial order number, or "" when there are no license settings, and marks the
        /// request valid and handled; for LICENSE_STRING it passes the value on as
        /// TrialLicenseDelivered.
        /// </summary>
        private void RegisterTrialBrowser_ContentProvider(ProviderContent content)
        {
            string licenseString;

            if (content.Name.Equals(Statics.ORDER_ID))
            {
                content.Value = "";
                if (_genericLicenseSettings != null)
                {
                    content.Value = _genericLicenseSettings.TrialLicenseOrderNumber;
                }

                content.Valid = true;
                content.Handled = true;
            }
            else if (content.Name.Equals(Statics.LICENSE_STRING))
            {
                licenseString = content.Value;
                // Decoding runs only when the string passes the Base64 check, so plain license
                // text is passed on unchanged.
                if (CommunicationComponentsHelper.IsBase64String(licenseString))
                {
                    licenseString = CommunicationComponentsHelper.base64Decode(licenseString);
                }

                if (TrialLicenseDelivered != null)
                {
                    TrialLicenseDelivered(licenseString);
                }
            }
        }

        public delegate void NodelockedLicenseDeliveredDelegate(String licenseString);
        public event NodelockedLicenseDeliveredDelegate NodelockedLicenseDelivered;

        /// <summary>
        /// The node-locked flow supplies no order id: ORDER_ID requests are marked invalid and left
        /// unhandled, while a license string is decoded as in the trial flow and raised as
        /// NodelockedLicenseDelivered.
        /// </summary>
        private void ActivateNodelockedBrowser_ContentProvider(ProviderContent content)
        {
            string licenseString;

            if (content.Name.Equals(Statics.ORDER_ID))
            {
                content.Valid = false;
            }
            else if (content.Name.Equals(Statics.LICENSE_STRING))
            {
                licenseString = content.Value;
                if (CommunicationComponentsHelper.IsBase64String(licenseString))
                {
                    licenseString = CommunicationComponentsHelper.base64Decode(licenseString);
                }

                if (NodelockedLicenseDelivered != null)
                {
                    NodelockedLicenseDelivered(licenseString);
                }
            }

        }

        /// <summary>
        /// Builds the URL as RegisterTrialAddress + "/LicenseTranslation/&lt;culture&gt;?" + a
        /// fresh random query string, wires the browser's three events to this control and shows it
        /// modally.
        /// </summary>
        protected void RegisterTrialHyperlink_Click(object sender, RoutedEventArgs e)
        {
            String orderId;
            ServerBrowser registerTrialBrowser;

            if (_genericLicenseSettings == null)
            {
                return;
            }

            orderId = CommunicationComponentsHelper.QueryStringRandomizer();
            registerTrialBrowser = new ServerBrowser(_settings, _genericLicenseSettings.RegisterTrialAddress + "/" + uniqueBrowserRedirectPath + "?" + orderId);

            registerTrialBrowser.LoggerEvent += new ServerBrowser.LoggerDelegate(registerTrialBrowser_LoggerEvent);
            registerTrialBrowser.NavigateErrorEvent += new ServerBrowser.NavigateErrorDelegate(registerTrialBrowser_NavigateErrorEvent);
            registerTrialBrowser.ContentProvider += new ServerBrowser.ContentProviderDelegate(registerTrialBrowser_ContentProvider);

            NewWPFHost(registerTrialBrowser, CommunicationComponents.Properties.Resources.LicenseMode_RegisterTrial);
        }

        public delegate void RegisterTrialLicenseNavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);
        public event RegisterTrialLicenseNavigateErrorDelegate RegisterTrialLicenseNavigateError;
        public delegate void RegisterTrialLicenseLoggerEventDelegate(string logger);
        public event RegisterTrialLicenseLoggerEventDelegate RegisterTrialLicenseLoggerEvent;

        /// <summary>
        /// Prefixes each message so that listeners can tell which browser flow produced it.
        /// </summary>
        private void registerTrialBrowser_LoggerEvent(string logger)
        {
            if (RegisterTrialLicenseLoggerEvent != null)
            {
                RegisterTrialLicenseLoggerEvent("RegisterTrialLicense:" + logger);
            }
        }

        /// <summary>
        /// Passes the browser's sender and arguments on unchanged.
        /// </summary>
        protected void registerTrialBrowser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            if (RegisterTrialLicenseNavigateError != null)
            {
                RegisterTrialLicenseNavigateError(sender, e);
            }
        }

        #endregion Trial and demo events handlers (Register)

        #region Trial and demo events handlers (Activate)

        /// <summary>
        /// Same flow as registration but with ActivateTrialAddress and its own log and error
        /// events; license strings still go through the trial content provider.
        /// </summary>
        protected void ActivateTrialHyperlink_Click(object sender, RoutedEventArgs e)
        {
            String orderId;
            ServerBrowser activateTrialBrowser;

            if (_genericLicenseSettings != null)
            {
                orderId = CommunicationComponentsHelper.QueryStringRandomizer();
                activateTrialBrowser = new ServerBrowser(_settings, _genericLicenseSettings.ActivateTrialAddress + "/" + uniqueBrowserRedirectPath + "?" + orderId);

            }
            else
            {
                return;
            }

            activateTrialBrowser.LoggerEvent += new ServerBrowser.LoggerDelegate(activateTrialBrowser_LoggerEvent);
            activateTrialBrowser.NavigateErrorEvent += new ServerBrowser.NavigateErrorDelegate(activateTrialBrowser_NavigateErrorEvent);
            activateTrialBrowser.ContentProvider += new ServerBrowser.ContentProviderDelegate(activateTrialBrowser_ContentProvider);

            NewWPFHost(activateTrialBrowser, CommunicationComponents.Properties.Resources.LicenseMode_ActivateTrialTitle);
        }

        public delegate void ActivateTrialLicenseNavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);
        public event ActivateTrialLicenseNavigateErrorDelegate ActivateTrialLicenseNavigateError;
        public delegate void ActivateTrialLicenseLoggerEventDelegate(string logger);
        public event ActivateTrialLicenseLoggerEventDelegate ActivateTrialLicenseLoggerEvent;

        /// <summary>
        /// Reuses the registration provider, so an activated trial license is also raised as
        /// TrialLicenseDelivered.
        /// </summary>
        private void activateTrialBrowser_ContentProvider(ProviderContent content)
        {
            RegisterTrialBrowser_ContentProvider(content);
        }

        private void activateTrialBrowser_LoggerEvent(string logger)
        {
            if (ActivateTrialLicenseLoggerEvent != null)
            {
                ActivateTrialLicenseLoggerEvent("ActivateTrialLicense:" + logger);
            }
        }

        protected void activateTrialBrowser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            if (ActivateTrialLicenseNavigateError != null)
            {
                ActivateTrialLicenseNavigateError(sender, e);
            }
        }
        #endregion Trial and demo events handlers (Activate)

        #region Nodelocked events handlers

        /// <summary>
        /// Uses ActivateNodelockedAddress, and its content provider raises
        /// NodelockedLicenseDelivered rather than the trial event.
        /// </summary>
        protected void ActivateNodelockedHyperlink_Click(object sender, RoutedEventArgs e)
        {
            String orderId;
            ServerBrowser activateNodelockedBrowser;

            if (_genericLicenseSettings != null)
            {
                orderId = CommunicationComponentsHelper.QueryStringRandomizer();
                activateNodelockedBrowser = new ServerBrowser(_settings, _genericLicenseSettings.ActivateNodelockedAddress + "/" + uniqueBrowserRedirectPath + "?" + orderId);
            }
            else
            {
                return;
            }

            activateNodelockedBrowser.LoggerEvent += new ServerBrowser.LoggerDelegate(activateNodelockedBrowser_LoggerEvent);
            activateNodelockedBrowser.NavigateErrorEvent += new ServerBrowser.NavigateErrorDelegate(activateNodelockedBrowser_NavigateErrorEvent);
            activateNodelockedBrowser.ContentProvider += new ServerBrowser.ContentProviderDelegate(activateNodelockedBrowser_ContentProvider);

            NewWPFHost(activateNodelockedBrowser, CommunicationComponents.Properties.Resources.LicenseMode_ActivateNodelockedTitle);
        }

        public delegate void ActivateNodelockedLicenseNavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);
        public event ActivateNodelockedLicenseNavigateErrorDelegate ActivateNodelockedLicenseNavigateError;
        public delegate void ActivateNodelockedLicenseLoggerEventDelegate(string logger);
        public event ActivateNodelockedLicenseLoggerEventDelegate ActivateNodelockedLicenseLoggerEvent;

        private void activateNodelockedBrowser_ContentProvider(ProviderContent content)
        {
            ActivateNodelockedBrowser_ContentProvider(content);
        }

        private void activateNodelockedBrowser_LoggerEvent(string logger)
        {
            if (ActivateNodelockedLicenseLoggerEvent != null)
            {
                ActivateNodelockedLicenseLoggerEvent("ActivateNodelockedLicense:" + logger);
            }
        }

        protected void activateNodelockedBrowser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            if (ActivateNodelockedLicenseNavigateError != null)
            {
                ActivateNodelockedLicenseNavigateError(sender, e);
            }
        }
        #endregion Nodelocked events handlers
        #region "OK", "Apply" & "Cancel" buttons handlers

        /// <summary>
        /// Saves only the server address, trimmed of whitespace; the protection mode is left alone.
        /// </summary>
        protected void btnApply_Click(object sender, RoutedEventArgs e)
        {
            if (_genericLicenseSettings != null && txtServerAddress != null)
            {
                _genericLicenseSettings.ServerAddress = txtServerAddress.Text.Trim();
                // The lambda names the member that SaveMemberOnly is asked to persist.
                _genericLicenseSettings.SaveMemberOnly(()=> this._genericLicenseSettings.ServerAddress);
            }
        }

        protected void btnBorrow_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show(CommunicationComponents.Properties.Resources.HttpLicenseMode_NotSupported);
        }

        private void CloseParent()
        {
            if (_parentWindow != null)
            {
                _parentWindow.Close();
            }
        }

        /// <summary>
        /// Copies the untrimmed address and sets ProtMode from the first checked radio, Trial
        /// first; with no radio checked ProtMode keeps its value.
        /// </summary>
        protected void btnApply2_Click(object sender, RoutedEventArgs e)
        {
            if (_genericLicenseSettings != null)
            {
                _genericLicenseSettings.ServerAddress = txtServerAddress.Text;

                // protection mode: Trial
                if (rbTrial.IsChecked??false)
                {
                    _genericLicenseSettings.ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.TrialMode;
                }
                else
                {
                    // protection mode: Network
                    if (rbNetwork.IsChecked??false)
                    {
                        _genericLicenseSettings.ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.NetworkMode;
                    }

                    // protection mode: StandAlone
                    else if (rbNodelocked.IsChecked??false)
                    {
                        _genericLicenseSettings.ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.StandAloneMode;
                    }

                    // protection mode: Dongle
                    else if (rbDongle.IsChecked??false)
                    {
                        _genericLicenseSettings.ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.DongleMode;
                    }
                }
                
                // Only ProtMode is named here, so the address assigned above is changed on the
                // settings object but is not the member passed for saving.
                _genericLicenseSettings.SaveMemberOnly(()=> this._genericLicenseSettings.ProtMode);
            }
        }

        /// <summary>
        /// Applies the same mode selection as btnApply2_Click, then shows the restart notice,
        /// reports OK to any WinForms parent and closes a registered WPF parent window.
        /// </summary>
        protected void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (_genericLicenseSettings != null)
            {
                _genericLicenseSettings.ServerAddress = txtServerAddress.Text;

                // protection mode: Trial
                if (rbTrial.IsChecked ?? false)
                {
                    _genericLicenseSettings.ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.TrialMode;
                }
                else
                    // protection mode: Network
                    if (rbNetwork.IsChecked ?? false)
                    {
                        _genericLicenseSettings.ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.NetworkMode;
                    }
                    else
                        // protection mode: StandAlone
                        if (rbNodelocked.IsChecked ?? false)
                        {
                            _genericLicenseSettings.ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.StandAloneMode;
                        }
                        else
                            // protection mode: Dongle
                            if (rbDongle.IsChecked ?? false)
                            {
                                _genericLicenseSettings.ProtMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.DongleMode;
                            }

                _genericLicenseSettings.SaveMemberOnly(()=>_genericLicenseSettings.ProtMode);
            }

            System.Windows.MessageBox.Show(CommunicationComponents.Properties.Resources.LicenseMode_RestartMessage, CommunicationComponents.Properties.Resources.LicenseMode_Title, MessageBoxButton.OK, MessageBoxImage.Information);
            // Despite its name, the helper receives OK here; setting a modal Form's DialogResult
            // closes that form.
            SetDialogResultCancel(System.Windows.Forms.DialogResult.OK);
            CloseParent();
        }

        protected void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            SetDialogResultCancel();
            CloseParent();
        }

        /// <summary>
        /// Stores the result in the public field and, when hosted in a WinForms Form, on that form
        /// too. Returns true only when a form was found; any exception is shown to the user and
        /// yields false.
        /// </summary>
        private bool SetDialogResultCancel(DialogResult dr = System.Windows.Forms.DialogResult.Cancel)
        {
            Form f;
            try
            {
                DialogResult = dr;
                f = GetParentForm();

                if (f != null)
                {
                    f.DialogResult = dr;
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Information);
            }

            return false;
        }

        #endregion "OK", "Apply" & "Cancel" buttons handlers

        #region Handles for supporting parent forms

        /// <summary>
        /// Walks from this WPF visual to its HwndSource, finds the ElementHost that owns that
        /// window handle, and then follows Parent links up to the first Form. Returns null when the
        /// control is not yet shown or is not hosted in WinForms.
        /// </summary>
        private Form GetParentForm()
        {
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            Form parent = null;
            System.Windows.Forms.Control ctrl;

            if (source != null)
            {
                ElementHost host = System.Windows.Forms.Control.FromChildHandle(source.Handle) as ElementHost;

                if (host != null)
                {
                    ctrl = (System.Windows.Forms.Control)host;

                    while (ctrl != null)
                    {
                        if (ctrl is Form)
                        {
                            parent = ctrl as Form;
                            break;
                        }

                        ctrl = ctrl.Parent;
                    }
                }
            }

            return parent;
        }

        #endregion Handles for supporting parent forms

        #region Loading and settings access

        protected void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Returns the constructor's settings object seen as license settings, or null when it does
        /// not implement ICommonLicenseSettings; the null result is what the handlers' guards test
        /// for.
        /// </summary>
        private CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings _genericLicenseSettings
        {
            get
            { 
                if ( this._settings != null && this._settings is CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings)
                {
                    return (CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings)(this._settings);
                }

                return null;
            }

        }

        #endregion
    }
}
