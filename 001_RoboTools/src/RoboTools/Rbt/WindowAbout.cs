/*
 * An About dialog that fills its labels and link labels from the localized Strings resources when
 * it is built, and shows the executing assembly's version. The constructor runs
 * InitializeComponent to create and place the controls, then replaces their design-time text. Each
 * of the three link labels gets one link that spans its whole text and carries that same text as
 * its data, and all three share lnk_LinkClicked, which asks the shell to open that data. The Ok
 * button closes the dialog through its parent form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RoboTools.Properties;

namespace RoboTools.Rbt {
	internal partial class WindowAbout : Form {

		partial void PrepareInstance(WindowAbout form); // the obfuscator's per-instance hook; it does nothing

		public WindowAbout()
		{
			// Runs before InitializeComponent, so any work here sees the form before its controls
			// exist.
			PrepareInstance(this);
			InitializeComponent();
			this.TopMost = true;
			this.Text = Strings.AboutInformacje;
			this.lblNameSoftware.Text = Strings.AboutNazwaProgramu;
			// The resource keeps line breaks as the two characters backslash and n; for example
			// "A\nB" becomes "A" and "B" on two lines.
			this.lblAdres.Text = Strings.AboutAdres.Replace("\\n", Environment.NewLine);
			this.lnkRobobatWww.Text = Strings.AboutWww;
			// The link covers characters 0 to Text.Length, so the whole text is clickable, and its
			// LinkData is the text itself, which lnk_LinkClicked passes to the shell.
			this.lnkRobobatWww.Links.Add(0, this.lnkRobobatWww.Text.Length, "" + Strings.AboutWww);
			this.lnkRobobatWww.LinkClicked += new LinkLabelLinkClickedEventHandler(lnk_LinkClicked);
			this.lblTrademark.Text = Strings.AboutTrade;
			this.lblAuthor.Text = Strings.AboutEmail;
			this.lblAuthor.Links.Add(0, this.lblAuthor.Text.Length, "" + Strings.AboutEmail);
			this.lblAuthor.LinkClicked += new LinkLabelLinkClickedEventHandler(lnk_LinkClicked);
			this.lnkTMBwww.Text = Strings.AboutTradeWww;
			this.lnkTMBwww.Links.Add(0, this.lnkTMBwww.Text.Length, "" + Strings.AboutTradeWww);
			this.lnkTMBwww.LinkClicked += new LinkLabelLinkClickedEventHandler(lnk_LinkClicked);
			this.lblTMBTitle.Text = Strings.AboutTradeRobobat;
			this.lblVersion.Text = "" + AssemblyVersion;
		}

		/// <summary>
		/// Data of Robobat
		/// </summary>
		#region RobobatInformations

		public string AssemblyTitle
		{
			// Uses the first AssemblyTitleAttribute when its title is not empty; otherwise it
			// falls back to the assembly's file name.
			get
			{
				var customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (!(customAttributes.Length == 0))
				{
					AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)customAttributes[0];
					if (!(assemblyTitleAttribute.Title == ""))
					{
						return assemblyTitleAttribute.Title;
					}
				}

				// CodeBase is a file URI, and only its last segment without the extension is kept,
				// so ".../App.exe" gives "App".
				return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		/// <summary>
		/// Get description Version
		/// </summary>
		public string AssemblyVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		/// <summary>
		/// Get description Description
		/// </summary>
		public string AssemblyDescription
		{
			get
			{
				var customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				if (customAttributes.Length == 0)
				{
					return "";
				}
				AssemblyDescriptionAttribute assemblyDescriptionAttribute = (AssemblyDescriptionAttribute)customAttributes[0];
				return assemblyDescriptionAttribute.Description;
			}
		}

		/// <summary>
		/// Get description product
		/// </summary>
		public string AssemblyProduct
		{
			get
			{
				var customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if (customAttributes.Length == 0)
				{
					return "";
				}
				AssemblyProductAttribute assemblyProductAttribute = (AssemblyProductAttribute)customAttributes[0];
				return assemblyProductAttribute.Product;
			}
		}

		/// <summary>
		/// Get description copyright
		/// </summary>
		public string AssemblyCopyright
		{
			get
			{
				var customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if (customAttributes.Length == 0)
				{
					return "";
				}
				AssemblyCopyrightAttribute assemblyCopyrightAttribute = (AssemblyCopyrightAttribute)customAttributes[0];
				return assemblyCopyrightAttribute.Copyright;
			}
		}

		/// <summary>
		/// Get description company
		/// </summary>
		public string AssemblyCompany
		{
			get
			{
				var customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				if (customAttributes.Length == 0)
				{
					return "";
				}
				AssemblyCompanyAttribute assemblyCompanyAttribute = (AssemblyCompanyAttribute)customAttributes[0];
				return assemblyCompanyAttribute.Company;
			}
		}
		#endregion RobobatInformations

		/// <summary>
		/// Ok button clicked
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// The button sits directly in this form's Controls, so its parent is the dialog; if
			// the button were placed inside another container, this cast would fail or close the
			// wrong control.
			Form parent = (Form)((Button)sender).Parent;
			parent.Close();
		}

		private void lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process process = new Process();
				// Shell execution lets the link text, whether a web address or an e-mail address,
				// open in its default handler.
				process.StartInfo.UseShellExecute = true;
				process.StartInfo.FileName = e.Link.LinkData.ToString();
				process.Start();
			}
			catch (Exception ex)
			{
				// Failures to start the process are written to the console and swallowed, so a bad
				// link never closes or breaks the dialog.
				Console.WriteLine(ex.Message);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the components container only when it exists and disposal is explicit, then
			// the base class disposes the form and its controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Metoda InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WindowAbout));
			this.lblNameSoftware = new Label();
			this.lblVersion = new Label();
			this.lblTMBTitle = new Label();
			this.lblTrademark = new Label();
			this.lnkTMBwww = new LinkLabel();
			this.lnkRobobatWww = new LinkLabel();
			this.btnOk = new Button();
			this.lblAuthor = new LinkLabel();
			this.lblAdres = new Label();
			this.pbxRobobat = new PictureBox();
			((ISupportInitialize)(this.pbxRobobat)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNameSoftware
			// 
			this.lblNameSoftware.AutoSize = true;
			this.lblNameSoftware.Font = new Font("Microsoft Sans Serif", 14.5F, FontStyle.Bold);
			this.lblNameSoftware.ImageAlign = ContentAlignment.MiddleRight;
			this.lblNameSoftware.Location = new Point(21, 108);
			this.lblNameSoftware.Name = "lblNameSoftware";
			this.lblNameSoftware.Size = new Size(70, 25);
			this.lblNameSoftware.TabIndex = 1;
			this.lblNameSoftware.Text = "Robobat";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new Point(23, 337);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(29, 13);
			this.lblVersion.TabIndex = 41;
			this.lblVersion.Text = "(1.0)";
			// 
			// lblTMBTitle
			// 
			this.lblTMBTitle.AutoSize = true;
			this.lblTMBTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (0xEE));
			this.lblTMBTitle.Location = new Point(23, 297);
			this.lblTMBTitle.Name = "lblTMBTitle";
			this.lblTMBTitle.Size = new Size(62, 15);
			this.lblTMBTitle.TabIndex = 40;
			this.lblTMBTitle.Text = "RoboTools";
			// 
			// lblTrademark
			// 
			this.lblTrademark.AutoSize = true;
			this.lblTrademark.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (0xEE));
			this.lblTrademark.Location = new Point(23, 239);
			this.lblTrademark.Name = "lblTrademark";
			this.lblTrademark.Size = new Size(57, 15);
			this.lblTrademark.TabIndex = 38;
			this.lblTrademark.Text = "Copyright";
			// 
			// lnkTMBwww
			// 
			this.lnkTMBwww.AutoSize = true;
			this.lnkTMBwww.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (0xEE));
			this.lnkTMBwww.Location = new Point(23, 254);
			this.lnkTMBwww.Name = "lnkTMBwww";
			this.lnkTMBwww.Size = new Size(34, 15);
			this.lnkTMBwww.TabIndex = 39;
			this.lnkTMBwww.TabStop = true;
			this.lnkTMBwww.Text = @"RoboTools.com";
			// 
			// lnkRobobatWww
			// 
			this.lnkRobobatWww.AutoSize = true;
			this.lnkRobobatWww.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (0xEE));
			this.lnkRobobatWww.Location = new Point(23, 215);
			this.lnkRobobatWww.Name = "lnkRobobatWww";
			this.lnkRobobatWww.Size = new Size(34, 15);
			this.lnkRobobatWww.TabIndex = 36;
			this.lnkRobobatWww.TabStop = true;
			this.lnkRobobatWww.Text = @"RoboTools.com";
			// 
			// btnOk
			// 
			this.btnOk.Location = new Point(402, 332);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 42;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// lblAuthor
			// 
			this.lblAuthor.AutoSize = true;
			this.lblAuthor.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (0xEE));
			this.lblAuthor.Location = new Point(332, 195);
			this.lblAuthor.Name = "lblAuthor";
			this.lblAuthor.Size = new Size(38, 15);
			this.lblAuthor.TabIndex = 37;
			this.lblAuthor.TabStop = true;
			this.lblAuthor.Text = "RoboTools Sp z o.o.";
			// 
			// lblAdres
			// 
			this.lblAdres.AutoSize = true;
			this.lblAdres.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (0xEE));
			this.lblAdres.Location = new Point(23, 155);
			this.lblAdres.Name = "lblAdres";
			this.lblAdres.Size = new Size(38, 15);
			this.lblAdres.TabIndex = 35;
			this.lblAdres.Text = "Dralanex Sp z o.o. Tarczyńska 12c 96-100 Skierniewice, Polska";
			// 
			// pbxRobobat
			// 
			this.pbxRobobat.Image = (Image)resources.GetObject("pbxRobobat.Image");
			this.pbxRobobat.Location = new Point(0, 0);
			this.pbxRobobat.Name = "pbxRobobat";
			this.pbxRobobat.Size = new Size(500, 70);
			this.pbxRobobat.TabIndex = 0;
			this.pbxRobobat.TabStop = false;
			// 
			// WindowAbout
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(499, 372);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblTMBTitle);
			this.Controls.Add(this.lnkTMBwww);
			this.Controls.Add(this.lblTrademark);
			this.Controls.Add(this.lblAuthor);
			this.Controls.Add(this.lnkRobobatWww);
			this.Controls.Add(this.lblAdres);
			this.Controls.Add(this.lblNameSoftware);
			this.Controls.Add(this.pbxRobobat);
			this.Name = "WindowAbout";
			this.Text = "Informacje";

			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Padding = new Padding(9);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;

			((ISupportInitialize)(this.pbxRobobat)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Component which keep informations about something
		/// if object will dispose it dispose all informations too
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// main picture of application
		/// </summary>
		private PictureBox pbxRobobat;

		/// <summary>
		/// "adres" label
		/// </summary>
		private Label lblAdres;

		/// <summary>
		/// program name label
		/// </summary>
		private Label lblNameSoftware;

		/// <summary>
		/// "version" label
		/// </summary>
		private Label lblVersion;

		/// <summary>
		/// trademark title label
		/// </summary>
		private Label lblTMBTitle;

		/// <summary>
		/// "trademark" label
		/// </summary>
		private Label lblTrademark;

		/// <summary>
		/// trademark www link
		/// </summary>
		private LinkLabel lnkTMBwww;

		/// <summary>
		/// www link
		/// </summary>
		private LinkLabel lnkRobobatWww;

		/// <summary>
		/// "Ok" button
		/// </summary>
		private Button btnOk;

		/// <summary>
		/// e-mail link
		/// </summary>
		private LinkLabel lblAuthor;
	}
}
