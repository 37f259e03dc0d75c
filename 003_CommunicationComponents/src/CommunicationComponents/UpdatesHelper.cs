/*
 * Shows one shared window that hosts the updates contact control, and asks a web handler whether a
 * newer version exists. The window is kept in a static field, so a repeat call brings the open
 * window forward instead of building a second one. The version check runs through the delegate's
 * BeginInvoke on a thread-pool thread, and the caller's callback is invoked on that thread with
 * the result.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using CommonControls.Configuration;
using CommonControls.Containers;
using CommunicationComponents.Configuration.CommonCommunicationSettings;
using CommunicationComponents.Properties;
using System.Drawing;

namespace CommunicationComponents
{
	public class UpdatesHelper
	{
		/// <summary>
		/// A WPFHost&lt;ContactControl&gt;, held as a Form so that the update check loads without WPF.
		/// </summary>
		private static Form updatesHost;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowUpdatesControl(IWin32Window owner, ICommonAppSettings settings)
		{
			ShowUpdatesControl(owner, settings, null, null);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowUpdatesControl(IWin32Window owner, ICommonAppSettings settings, Icon ico)
		{
			ShowUpdatesControl(owner, settings, ico, null);
		}
	
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowUpdatesControl(IWin32Window owner, ICommonAppSettings settings, Icon ico, string title)
		{
			// A host the user has closed is disposed, so it is rebuilt here; a live one is only
			// raised.
			if ((updatesHost == null) ||
				updatesHost.IsDisposed)
			{
				ContactControl contactControl = new ContactControl(settings);
				// The control gets an address only when the settings also implement
				// ICommonCommunicationSettings; otherwise it gets null.
				ContactControl.GetAddressDelegate del = () =>
				{
					if (settings is ICommonCommunicationSettings)

						return ((ICommonCommunicationSettings)settings).UpdatesAddress;

					return null;
				};

				updatesHost = new WPFHost<ContactControl>(contactControl, Resources.UpdatesFormTitle, ico);
				if (((WPFHost<ContactControl>)updatesHost).HostedControl != null)
				{
					((WPFHost<ContactControl>)updatesHost).HostedControl.GetAddress += del;
				}

				updatesHost.Padding = new Padding(0);
				updatesHost.StartPosition = FormStartPosition.CenterScreen;				
				updatesHost.Width = 690;
				updatesHost.Height = 250;

				if (!string.IsNullOrWhiteSpace(title))
				{
					updatesHost.Text = title;
				}

				// Modeless Show lets the method return at once while the window stays open.
				updatesHost.Show(owner);
			}
			else
			{
				updatesHost.BringToFront();
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void CheckIfNewVersionIsAvailable(ICommonAppSettings settings, Action<bool> callmeback)
		{
			Func<ICommonAppSettings, bool> worker = (p1) =>
			{
				bool res = false;

				try
				{
				WebRequest webr = null;
				WebResponse webres = null;
				Stream strm = null;
				StreamReader sr = null;
				string resturl = null;

				if (p1 is ICommonCommunicationSettings)
				{
				var settigns = (ICommonCommunicationSettings)p1;

				// UpdatesAddress is used as a format string: {0} takes the parsed version and {1}
				// the UI culture name, then the handler name is appended.
				resturl = string.Format(settigns.UpdatesAddress, CommonAppSettings.ParsedVersionString(p1.VersionInfo), CommunicationComponentsHelper.GetCurrentCultureUI().ToString()) + "CheckNewVersion.ashx";
				}
				    	
				// When the settings lack ICommonCommunicationSettings, resturl stays null, Create
				// throws, and the catch reports false.
				webr = WebRequest.Create(resturl);
				string result;
				using (webres = webr.GetResponse())
				{
					strm = webres.GetResponseStream();
					sr = new StreamReader(strm);
					result = sr.ReadToEnd();
					sr.Close();
				}

				// Only the exact body "True" counts; any other text, including "true", gives
				// false.
				res = (result == "True");
				}catch
				{
					res = false;
				}

				return res;
			};
			// The callback travels as the async state, so the completion lambda can recover both
			// it and the delegate from the AsyncResult and call EndInvoke for the result.
			worker.BeginInvoke(settings, (res) =>
			{
				AsyncResult asyncResult = (AsyncResult)res;
				Func<ICommonAppSettings, bool> d = (Func<ICommonAppSettings, bool>)asyncResult.AsyncDelegate;
				bool b = d.EndInvoke(res);
				Action<bool> callback = (Action<bool>)asyncResult.AsyncState;
				callback(b);
			},
			callmeback);
		}
	}
}
