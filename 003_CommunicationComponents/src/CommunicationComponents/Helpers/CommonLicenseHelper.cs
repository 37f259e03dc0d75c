/*
 * Shows a license-mode dialog and saves the licenses it delivers to files under a working folder
 * that each subclass supplies. The public ShowLicenseModeDialogBase overloads all reach
 * ShowLicenseModeWindow. That method builds the window from the settings object, subscribes this
 * helper's handlers to the control's events and blocks on ShowDialog, then unsubscribes and
 * disposes in finally. When the control raises a delivery event, the trial handler or
 * WriteNodelockedLicense writes the text to a path built from WorkingFolderPath and the folder and
 * file names in the settings, so those settings must implement ICommonLicenseSettings. A second,
 * Windows Forms hosted variant, ShowLicenseModeHost, keeps its window in a static field shared by
 * every instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using CommonControls.Configuration;

namespace CommunicationComponents.Helpers
{
    using CommonControls.Containers;

    using System.Runtime.CompilerServices;
    /// <summary>
    /// Subclasses supply only WorkingFolderPath, and every license path below is built relative to
    /// it. The handlers are private, so subclasses can change behaviour only through the virtual
    /// overloads, path properties and HandleNodelockedLicenseDelivered.
    /// </summary>
    public abstract class CommonLicenseHelper
    {
        /// <summary>
        /// Static, so one hosted license window is shared by all helper instances.
        /// ShowLicenseModeHost disposes any previous one before building a new host. It is a
        /// WPFHost&lt;LicenseMode&gt;, held as a Form so that the licence writing loads without WPF.
        /// </summary>
        private static Form _licenseModeWindow;
        /// <summary>
        /// Stored as given and read only through GetCommonLicenseSettings, which yields null unless
        /// this object also implements ICommonLicenseSettings.
        /// </summary>
        private ICommonAppSettings _commonSettings;

        /// <summary>
        /// Root for LicenseFolderPath and TrialLicenseFolderPath; Path.Combine throws
        /// ArgumentNullException on a null part, so overrides must return a path.
        /// </summary>
        public abstract string WorkingFolderPath { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommonLicenseHelper(ICommonAppSettings settings)
        {
            // Null is accepted here, but then GetCommonLicenseSettings returns null: the window is
            // built with null settings and every path property throws NullReferenceException.
            _commonSettings = settings;
        }

        /// <summary>
        /// The base implementation returns only OK, when the window reports success, or None in
        /// every other case, including exceptions; it never returns Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DialogResult ShowLicenseModeDialogBase(string title, IWin32Window parent, System.Drawing.Icon ico, bool enableDemoOrTrial)
        {
            return ShowLicenseModeWindow(title, parent, ico, enableDemoOrTrial);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DialogResult ShowLicenseModeDialogBase(string title, IWin32Window parent, System.Drawing.Icon ico)
        {
            // Demo or trial mode is enabled by default.
            return ShowLicenseModeWindow(title, parent, ico, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DialogResult ShowLicenseModeDialogBase(string title, IWin32Window parent)
        {
            // No icon; demo or trial mode stays enabled.
            return ShowLicenseModeWindow(title, parent, null, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DialogResult ShowLicenseModeDialogBase(string title)
        {
            // Unlike the other overloads, this one goes through the virtual four-argument
            // overload, so an override of that overload also applies here.
            return ShowLicenseModeDialogBase(title, null, null, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DialogResult ShowLicenseModeWindow(string title, IWin32Window parent, System.Drawing.Icon ico, bool enableDemoOrTrial)
        {
            // Declared outside try so finally can unsubscribe and dispose whatever window was
            // created, even when ShowDialog throws.
            LicenseModeWindow licenseModeWindow = null;

            // Open as dialog and wait to end...
            try
            {
                licenseModeWindow = new LicenseModeWindow(GetCommonLicenseSettings(), title, ico, enableDemoOrTrial);

                // Handlers are attached only when the window exposes a LicenseControl; without one
                // the dialog still opens, but nothing in this class writes a license.
                if (licenseModeWindow != null && licenseModeWindow.LicenseControl != null)
                {
                    // Trial
                    licenseModeWindow.LicenseControl.TrialLicenseDelivered += new LicenseMode.TrialLicenseDeliveredDelegate(HandleTrialLicenseDelivered);

                    // Nodelocked 
                    licenseModeWindow.LicenseControl.NodelockedLicenseDelivered += new LicenseMode.NodelockedLicenseDeliveredDelegate(WriteNodelockedLicense);

                    // Register trial license
                    licenseModeWindow.LicenseControl.RegisterTrialLicenseLoggerEvent += new LicenseMode.RegisterTrialLicenseLoggerEventDelegate(HandleRegisterTrialLicenseLoggerEvent);

                    // Navigation failures during trial registration show a message box with the
                    // failing URL.
                    licenseModeWindow.LicenseControl.RegisterTrialLicenseNavigateError += new LicenseMode.RegisterTrialLicenseNavigateErrorDelegate(HandleRegisterTrialLicenseNavigateError);

                    // The logger events go to empty handlers, so the product keys they carry are
                    // dropped.
                    licenseModeWindow.LicenseControl.ActivateTrialLicenseLoggerEvent += new LicenseMode.ActivateTrialLicenseLoggerEventDelegate(HandleActivateTrialLicenseLoggerEvent);
                    licenseModeWindow.LicenseControl.ActivateTrialLicenseNavigateError += new LicenseMode.ActivateTrialLicenseNavigateErrorDelegate(HandleActivateTrialLicenseNavigateError);

                    // Nodelocked
                    licenseModeWindow.LicenseControl.ActivateNodelockedLicenseLoggerEvent += new LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate(HandleActivateNodelockedLicenseLoggerEvent);
                    licenseModeWindow.LicenseControl.ActivateNodelockedLicenseNavigateError += new LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate(HandleActivateNodelockedLicenseNavigateError);
                }

                // Blocks until the window closes; the delivery handlers can fire only while it is
                // open, because finally removes them afterwards.
                licenseModeWindow.ShowDialog();

                // DialogResult is a nullable bool here: only true maps to OK, while false, null
                // (closed without a result) and any swallowed exception all end in None.
                if (licenseModeWindow.DialogResult.HasValue)
                {
                    if (licenseModeWindow.DialogResult.GetValueOrDefault(false))
                    {
                        return System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            catch
            {
                // Not handled
            }
            finally
            {
                // Runs on every path, including the early return of OK, so the result is fixed
                // before the handlers are removed and the window is disposed.
                if (licenseModeWindow != null)
                {
                    if (licenseModeWindow.LicenseControl != null)
                    {
                        // Trial
                        licenseModeWindow.LicenseControl.TrialLicenseDelivered -= new LicenseMode.TrialLicenseDeliveredDelegate(HandleTrialLicenseDelivered);

                        // Nodelocked 
                        licenseModeWindow.LicenseControl.NodelockedLicenseDelivered -= new LicenseMode.NodelockedLicenseDeliveredDelegate(WriteNodelockedLicense);

                        // Register trial license
                        licenseModeWindow.LicenseControl.RegisterTrialLicenseLoggerEvent -= new LicenseMode.RegisterTrialLicenseLoggerEventDelegate(HandleRegisterTrialLicenseLoggerEvent);

                        // Each removal builds a new delegate; event removal matches on target and
                        // method, so it detaches the handler added above.
                        licenseModeWindow.LicenseControl.RegisterTrialLicenseNavigateError -= new LicenseMode.RegisterTrialLicenseNavigateErrorDelegate(HandleRegisterTrialLicenseNavigateError);

                        licenseModeWindow.LicenseControl.ActivateTrialLicenseLoggerEvent -= new LicenseMode.ActivateTrialLicenseLoggerEventDelegate(HandleActivateTrialLicenseLoggerEvent);
                        licenseModeWindow.LicenseControl.ActivateTrialLicenseNavigateError -= new LicenseMode.ActivateTrialLicenseNavigateErrorDelegate(HandleActivateTrialLicenseNavigateError);

                        // Nodelocked
                        licenseModeWindow.LicenseControl.ActivateNodelockedLicenseLoggerEvent -= new LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate(HandleActivateNodelockedLicenseLoggerEvent);
                        licenseModeWindow.LicenseControl.ActivateNodelockedLicenseNavigateError -= new LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate(HandleActivateNodelockedLicenseNavigateError);
                    }

                    // A failing Dispose is swallowed so it cannot escape from finally and replace
                    // the result being returned.
                    try
                    {
                        licenseModeWindow.Dispose();
                    }
                    catch
                    {
                        // Not handled
                    }

                    licenseModeWindow = null;
                }
            }

            // Reached when the dialog result was not true or an exception was swallowed above.
            return System.Windows.Forms.DialogResult.None;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DialogResult ShowLicenseModeHost(string title, IWin32Window parent, System.Drawing.Icon ico)
        {
            // Demo or trial enabled by default, matching the public overloads.
            return ShowLicenseModeHost(title, parent, ico, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DialogResult ShowLicenseModeHost(string title, IWin32Window parent, System.Drawing.Icon ico, bool enableDemoOrTrial)
        {
            // Stays null until the control is built; finally uses it to decide whether to
            // unsubscribe and dispose the shared window.
            LicenseMode licenseModeControl = null;

            try
            {
                // Initialize window...
                if (_licenseModeWindow != null)
                {
                    // Any window left in the shared static field is disposed first, so a new call
                    // never reuses a window from an earlier one.
                    try
                    {
                        _licenseModeWindow.Dispose();
                    }
                    catch
                    {
                        // Not handled
                    }

                    _licenseModeWindow = null;
                }

                if (_licenseModeWindow == null || _licenseModeWindow.IsDisposed)
                {
                    // Built from the same settings object that ShowLicenseModeWindow passes to its
                    // window.
                    LicenseMode l = new LicenseMode(GetCommonLicenseSettings(), ico);
                    l.EnableDemoOrTrial = enableDemoOrTrial;
                    licenseModeControl = l;

                    // Wrapping the control in a Form lets ShowDialog return a Windows Forms
                    // DialogResult directly, with no nullable-bool mapping.
                    _licenseModeWindow = new WPFHost<LicenseMode>(licenseModeControl, title, ico);

                    // Register events
                    // Trial
                    licenseModeControl.TrialLicenseDelivered += new LicenseMode.TrialLicenseDeliveredDelegate(HandleTrialLicenseDelivered);

                    // Nodelocked 
                    licenseModeControl.NodelockedLicenseDelivered += new LicenseMode.NodelockedLicenseDeliveredDelegate(WriteNodelockedLicense);

                    // Register trial license
                    licenseModeControl.RegisterTrialLicenseLoggerEvent += new LicenseMode.RegisterTrialLicenseLoggerEventDelegate(HandleRegisterTrialLicenseLoggerEvent);

                    licenseModeControl.RegisterTrialLicenseNavigateError += new LicenseMode.RegisterTrialLicenseNavigateErrorDelegate(HandleRegisterTrialLicenseNavigateError);

                    licenseModeControl.ActivateTrialLicenseLoggerEvent += new LicenseMode.ActivateTrialLicenseLoggerEventDelegate(HandleActivateTrialLicenseLoggerEvent);
                    licenseModeControl.ActivateTrialLicenseNavigateError += new LicenseMode.ActivateTrialLicenseNavigateErrorDelegate(HandleActivateTrialLicenseNavigateError);

                    // Nodelocked
                    licenseModeControl.ActivateNodelockedLicenseLoggerEvent += new LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate(HandleActivateNodelockedLicenseLoggerEvent);
                    licenseModeControl.ActivateNodelockedLicenseNavigateError += new LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate(HandleActivateNodelockedLicenseNavigateError);

                    // Set size of window
                    _licenseModeWindow.Width = 351;
                    _licenseModeWindow.Height = 580;

                    // With FixedDialog the user cannot resize, so AutoScroll with a 10 by 10
                    // margin lets content larger than the fixed size scroll instead of being
                    // clipped.
                    _licenseModeWindow.AutoScroll = true;
                    _licenseModeWindow.MaximizeBox = false;
                    _licenseModeWindow.MinimizeBox = false;

                    _licenseModeWindow.SetAutoScrollMargin(10, 10);
                    _licenseModeWindow.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                    // CenterParent places the form over the owner passed to ShowDialog below.
                    _licenseModeWindow.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

                    // Open as dialog and wait to end...
                    if (parent != null)
                    {
                        // Returns from inside try; finally still runs and disposes the window, so
                        // the static field is null again once the call ends.
                        return _licenseModeWindow.ShowDialog(parent);
                    }
                    else
                    {
                        return _licenseModeWindow.ShowDialog();
                    }
                }

                return System.Windows.Forms.DialogResult.None;
            }
            catch (Exception ex)
            {
                // Exceptions from building or showing the host are reported in a message box
                // rather than thrown, and the caller receives None.
                System.Windows.Forms.MessageBox.Show(ex.Message, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return System.Windows.Forms.DialogResult.None;
            }
            finally
            {
                // Cleanup is tied to the control: if the LicenseMode constructor threw, the
                // control is null and the shared field, already cleared above, is left alone.
                if (licenseModeControl != null)
                {
                    // Unregister events
                    // Trial
                    licenseModeControl.TrialLicenseDelivered -= new LicenseMode.TrialLicenseDeliveredDelegate(HandleTrialLicenseDelivered);
                    licenseModeControl.NodelockedLicenseDelivered -= new LicenseMode.NodelockedLicenseDeliveredDelegate(WriteNodelockedLicense);

                    // Register trial license
                    licenseModeControl.RegisterTrialLicenseLoggerEvent -= new LicenseMode.RegisterTrialLicenseLoggerEventDelegate(HandleRegisterTrialLicenseLoggerEvent);
                    licenseModeControl.RegisterTrialLicenseNavigateError -= new LicenseMode.RegisterTrialLicenseNavigateErrorDelegate(HandleRegisterTrialLicenseNavigateError);

                    licenseModeControl.ActivateTrialLicenseLoggerEvent -= new LicenseMode.ActivateTrialLicenseLoggerEventDelegate(HandleActivateTrialLicenseLoggerEvent);
                    licenseModeControl.ActivateTrialLicenseNavigateError -= new LicenseMode.ActivateTrialLicenseNavigateErrorDelegate(HandleActivateTrialLicenseNavigateError);

                    // Nodelocked
                    licenseModeControl.ActivateNodelockedLicenseLoggerEvent -= new LicenseMode.ActivateNodelockedLicenseLoggerEventDelegate(HandleActivateNodelockedLicenseLoggerEvent);
                    licenseModeControl.ActivateNodelockedLicenseNavigateError -= new LicenseMode.ActivateNodelockedLicenseNavigateErrorDelegate(HandleActivateNodelockedLicenseNavigateError);

                    licenseModeControl = null;

                    if (_licenseModeWindow != null)
                    {
                        try
                        {
                            // Disposed even after a normal close, so the static field holds a
                            // window only while its dialog is open.
                            _licenseModeWindow.Dispose();
                        }
                        catch
                        {
                            // Not handled
                        }

                        _licenseModeWindow = null;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings GetCommonLicenseSettings()
        {
            // Returns null when no settings were given or they don't implement
            // ICommonLicenseSettings; the path properties below use the result without checking.
            if (_commonSettings != null)
            {
                if (_commonSettings is CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings)
                {
                    return (CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings)_commonSettings;
                }
            }

            return null;
        }

        public virtual string LicenseFolderPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get
            {
                // Example: WorkingFolderPath "work" and LicenseFolder "lic" give "work\lic" on
                // Windows; if LicenseFolder is rooted, Path.Combine returns it alone and
                // WorkingFolderPath is ignored.
                return Path.Combine(WorkingFolderPath, GetCommonLicenseSettings().LicenseFolder);
            }
        }

        public virtual string TrialLicenseFolderPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get
            {
                // Built like LicenseFolderPath but from TrialLicenseFolder, and recomputed from
                // the settings on every read.
                return Path.Combine(this.WorkingFolderPath, GetCommonLicenseSettings().TrialLicenseFolder);
            }
        }

        public virtual string LicenseFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get
            {
                // Uses the virtual LicenseFolderPath, so an override of the folder also moves this
                // file; for example, "work\lic" with LicenseFilename "a.lic" gives
                // "work\lic\a.lic".
                return Path.Combine(LicenseFolderPath, GetCommonLicenseSettings().LicenseFilename);
            }
        }

        public virtual string TrialLicenseFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get
            {
                // Combines the trial folder with TrialLicenseFilename, in the same way as
                // LicenseFilePath.
                return Path.Combine(TrialLicenseFolderPath, GetCommonLicenseSettings().TrialLicenseFilename);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleActivateTrialLicenseNavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            // The resource text and the URL are joined with no separator, so any spacing must come
            // from the resource string.
            System.Windows.Forms.MessageBox.Show(CommunicationComponents.Properties.Resources.NavigationProblem + e.Url, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Subscribed to the activate-trial logger event but does nothing with the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleActivateTrialLicenseLoggerEvent(string productKey)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleRegisterTrialLicenseNavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(CommunicationComponents.Properties.Resources.NavigationProblem + e.Url, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleRegisterTrialLicenseLoggerEvent(string productKey)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleTrialLicenseDelivered(string license)
        {
            try
            {
                // Null, empty or whitespace-only text is not written; the user is told the
                // delivered license was empty instead.
                if (license != null && license.Trim().Length > 0)
                {
                    // CreateDirectory also creates missing parent folders.
                    if (!Directory.Exists(TrialLicenseFolderPath))
                    {
                        Directory.CreateDirectory(TrialLicenseFolderPath);
                    }

                    // Overwrites any existing trial license file without asking.
                    System.IO.File.WriteAllText(TrialLicenseFilePath, license);

                    System.Windows.Forms.MessageBox.Show(CommunicationComponents.Properties.Resources.LicenseDelivered, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(CommunicationComponents.Properties.Resources.LicenseDeliveredEmpty, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e1)
            {
                // I/O and path errors, including the NullReferenceException from missing settings,
                // are shown to the user instead of reaching the control that raised the event.
                System.Windows.Forms.MessageBox.Show(e1.Message, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Public entry for callers outside the dialog; the dialogs subscribe
        /// WriteNodelockedLicense directly, so overriding this method does not change what happens
        /// when a dialog delivers a license.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void HandleNodelockedLicenseDelivered(string license)
        {
            WriteNodelockedLicense(license);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteNodelockedLicense(string license)
        {
            // The whole write, messages included, is skipped without notice unless
            // StringTable.GetFlag(4) returns true.
            if (Obfuscator.StringTable.GetFlag(4))
            {
                try
                {
                    if (license != null && license.Trim().Length > 0)
                    {
                        // Write License
                        if (!Directory.Exists(LicenseFolderPath))
                        {
                            Directory.CreateDirectory(LicenseFolderPath);
                        }

                        // The folder scanned comes from LicenseFilePath, not LicenseFolderPath, so
                        // an override of LicenseFilePath that points elsewhere changes which
                        // folder is cleaned.
                        DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(LicenseFilePath));
                        // Matching files are listed before the new license is written, so the
                        // license file is in the list only if it already existed and matches the
                        // pattern from GetString(294).
                        FileInfo[] trialLicenseFiles = dir.GetFiles(Obfuscator.StringTable.GetString(294));
                        System.IO.File.WriteAllText(LicenseFilePath, license);

                        foreach (FileInfo file in trialLicenseFiles)
                        {
                            try
                            {
                                // Each failed delete is ignored so one locked file does not stop
                                // the rest or the final write.
                                file.Delete();
                            }
                            catch
                            {
                                // Not handled
                            }
                        }

                        // Written again after the deletions: if the pattern matched
                        // LicenseFilePath itself, the loop removed that file and this write puts
                        // it back.
                        System.IO.File.WriteAllText(LicenseFilePath, license);
                        System.Windows.Forms.MessageBox.Show(CommunicationComponents.Properties.Resources.LicenseDelivered, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Same empty-license message as the trial path; no file is created or
                        // deleted.
                        System.Windows.Forms.MessageBox.Show(CommunicationComponents.Properties.Resources.LicenseDeliveredEmpty, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception e)
                {
                    // Any failure from folder creation, listing or writing lands here and is shown
                    // as a message box.
                    System.Windows.Forms.MessageBox.Show(e.Message, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleActivateNodelockedLicenseNavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            // Same message format as the trial navigate-error handlers, the resource text followed
            // directly by the URL.
            System.Windows.Forms.MessageBox.Show(CommunicationComponents.Properties.Resources.NavigationProblem + e.Url, CommunicationComponents.Properties.Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Does nothing with the product key passed by the activate-nodelocked logger event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleActivateNodelockedLicenseLoggerEvent(string productKey)
        {
        }
    }
}
