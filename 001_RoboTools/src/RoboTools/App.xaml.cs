using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Resources;
using BIMCommonUtils;
using CommonControls.Configuration;
using System.Globalization;
using System.Threading;
using RoboTools.View;

namespace RoboTools
{
  public partial class App : Application
	{
		protected MainWindow mainWindow;

    public App()
    {
			CloseAllRobotProcess();

			if (!string.IsNullOrEmpty(RoboTools.Properties.Settings.Default.Culture))
			{
				// The same setting drives both culture and UI culture, so formatting and resource
				// language stay in step for the startup thread.
				Thread.CurrentThread.CurrentCulture = new CultureInfo(RoboTools.Properties.Settings.Default.Culture);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(RoboTools.Properties.Settings.Default.Culture);
			}
		}

    private void App_Startup(Object sender, StartupEventArgs stargs)
		{
			if (!MessageParser.ParseMessageForUpdate(System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString().Substring(0, 4), "RoboTools", false, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName))
			{
				Current.Shutdown();
				return;
			}

			SplashScreen splashScreen = new SplashScreen("Resources/SplashScreen.png");
			splashScreen.Show(false, true);

			mainWindow = new MainWindow();
			mainWindow.DataContext = new ViewModel.Controller();
			HelpOnlineHelper.InitializeHelpOnlineMenu(mainWindow.MainMenu, "RoboTools");
			mainWindow.Show();

			// A zero fade closes the splash at once, after the main window is shown.
			splashScreen.Close(TimeSpan.FromTicks(0));
			splashScreen = null;
		}

		#region Methods
		protected override void OnExit(ExitEventArgs e)
		{
		}

		internal void Busy()
		{
			// Topmost is cleared so the message and update dialogs are not hidden behind the main
			// window, then restored only if the check passes.
			var isOnTop = mainWindow.Topmost;
			mainWindow.Topmost = false;
			MessageParser.ShowMessages();
			if (MessageParser.ParseMessageForUpdate(System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString().Substring(0, 4), "RoboTools", true, "MainMenu_Help"))
				mainWindow.Topmost = isOnTop;
			else
				Current.Shutdown();
		}

		internal void ShowUpdates()
		{
			var isOnTop = mainWindow.Topmost;
			mainWindow.Topmost = false;
			CommunicationComponents.UpdatesHelper.ShowUpdatesControl(GetParentWindow(), CommonComponentsRT.Configuration.Settings.Instance(), AppIcon());
			CommonComponentsRT.Configuration.Settings.Instance().UpdateLastTimeValue = DateTime.Now;
			((CommonAppSettings)CommonComponentsRT.Configuration.Settings.Instance()).SaveMemberOnly(() => CommonComponentsRT.Configuration.Settings.Instance().UpdateLastTimeValue);
			mainWindow.Topmost = isOnTop;
		}

		/// <summary>
		/// The licence-mode dialog of the communication components over the program's settings;
		/// what it delivers is written into the program's working folder.
		/// </summary>
		internal void ShowLicenseMode()
		{
			new Protection.LicenseHelper().ShowLicenseModeDialogBase(Languages.Lang.licenceTitle, GetParentWindow(), AppIcon());
		}

		private static System.Drawing.Icon AppIcon()
		{
			StreamResourceInfo iconResource = GetResourceStream(new Uri("Resources/logo.ico", UriKind.Relative));
			return new System.Drawing.Icon(iconResource.Stream);
		}

		internal void StartMagicMerge()
		{
		}

		/// <summary>
		/// Closes the host application's processes that are running before this program starts.
		/// </summary>
		private static void CloseAllRobotProcess()
		{
			foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName("robot"))
			{
				// Asks the host to close as its user would, so it can still offer to save its model.
				process.CloseMainWindow();
				process.Dispose();
			}
		}

		internal void TabClear()
		{
			// The tab left keeps no picks for the next one; a selection change while the window is
			// still being built has no Controller yet.
			(mainWindow?.DataContext as ViewModel.Controller)?.ResetData();
		}

		public System.Windows.Forms.IWin32Window GetParentWindow()
		{
			// This is the application's main window, not the mainWindow field.
			var hwndTarget = PresentationSource.FromVisual(MainWindow) as HwndSource;
			// A WPF window is no Windows Forms control, so its handle is handed on as it is.
			return new Win32Owner { Handle = hwndTarget.Handle };
		}

		private sealed class Win32Owner : System.Windows.Forms.IWin32Window
		{
			public IntPtr Handle { get; set; }
		}
		#endregion
	}
}
