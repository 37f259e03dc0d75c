/*
 * Wraps a WPF control of type T in a form with the given title, and with the given icon when one
 * is passed, then hands the control to the base class so that it is shown in the element host. Any
 * error raised while placing the control is shown in a message box instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using System.Resources;

namespace CommonControls.Containers
{
	/// <summary>
	/// Summary description for WPFHost.
	/// </summary>
	public class WPFHost<T> : WPFHostBase where T : System.Windows.Controls.Control
	{
		public WPFHost(T control, string title, System.Drawing.Icon icon)
		{
			SetFormText(control, title, icon);
		}

		private void SetFormText(System.Windows.Controls.Control control, string formText, System.Drawing.Icon formIcon)
		{
			this.Text = formText;
			if(formIcon != null) Icon = formIcon;
			SetDockHostedControl((T)control);
		}//end prop

		public new T HostedControl{ get{ return (T)base.HostedControl;} set{ base.HostedControl = value; }}//end property

		private void SetDockHostedControl(T ctl) 
		{
			try
			{
				HostedControl = ctl;
				// When ctl is null, HostedControl becomes null and the element host keeps whatever
				// child it had.
				if(HostedControl != null)
				{
					SetHostedControl(ctl);
				}//end block
			}
			catch( Exception x ) 
			{
				System.Windows.Forms.MessageBox.Show(x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} //end block
		}

	}//end class
}//end namespace
