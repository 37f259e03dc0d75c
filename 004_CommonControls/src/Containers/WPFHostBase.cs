/*
 * Builds a form whose panel holds an ElementHost, into which derived forms place a WPF control
 * through SetHostedControl. The form does not take focus when it is shown. PrepareForm runs before
 * InitializeComponent, so it sees the form before the panel and host exist.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace CommonControls.Containers
{
	/// <summary>
	/// Form that hosts a WPF control in an element host.
	/// </summary>
	public partial class WPFHostBase : Form
	{
		private System.Windows.Controls.Control _hostedControl;
		private IContainer components;
		private Panel _hostPanel;
		private ElementHost _elementHost;

		/// <summary>
		/// A per-instance hook that no part of the class implements, so the call does nothing.
		/// </summary>
		partial void PrepareForm(Form form);

		public WPFHostBase()
		{
			PrepareForm(this);
			InitializeComponent();
		}

		protected override bool ShowWithoutActivation{ get{ return true;} }//end property

		protected System.Windows.Controls.Control HostedControl{ get{ return _hostedControl;} set{ _hostedControl = value; }}//end property

		protected void SetHostedControl(System.Windows.Controls.Control ctl) 
		{
			try
			{
				HostedControl = ctl;
				// Only a non-null control replaces the host's child; any exception from the
				// assignment is reported in a message box and not rethrown.
				if(HostedControl != null)
				{
					_elementHost.Child = HostedControl;
				}//end block
			}
			catch( Exception x ) 
			{
				MessageBox.Show(x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} //end block
		}//end prop

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}//end block
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WPFHostBase));
			this._hostPanel = new Panel();
			this._elementHost = new ElementHost();
			this._hostPanel.SuspendLayout();
			this.SuspendLayout();

			this._hostPanel.AccessibleDescription = null;
			this._hostPanel.AccessibleName = null;
			resources.ApplyResources(this._hostPanel, "_hostPanel");
			this._hostPanel.BackgroundImage = null;
			this._hostPanel.Controls.Add(this._elementHost);
			this._hostPanel.Font = null;
			this._hostPanel.Name = "_hostPanel";

			this._elementHost.AccessibleDescription = null;
			this._elementHost.AccessibleName = null;
			resources.ApplyResources(this._elementHost, "_elementHost");
			this._elementHost.BackgroundImage = null;
			this._elementHost.Font = null;
			this._elementHost.Name = "_elementHost";
			this._elementHost.Child = null;

			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "WPFHostBase");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this._hostPanel);
			this.Font = null;
			this.Name = "WPFHostBase";
			this._hostPanel.ResumeLayout(false);
			this._hostPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
