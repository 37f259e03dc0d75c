/*
 * Hosts a Windows Forms text box inside a WPF user control. The constructor creates the text box,
 * loads the control's XAML through a relative URI that carries the assembly name and version, and
 * then makes the text box the child of formsHost. InerrText reads and writes the text box's Text.
 */
using System;
using System.Windows.Controls;

namespace CommonControls
{
    /// <summary>
    /// Interaction logic for TextBoxForms.xaml
    /// </summary>
    public partial class TextBoxForms : UserControl
    {
        private System.Windows.Forms.TextBox textBox;

        /// <summary>
        /// A per-instance hook that no part of the class implements, so the call does nothing.
        /// </summary>
        partial void OnInitializing(TextBoxForms control);

        public TextBoxForms()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            OnInitializing(this);
            _contentLoaded = true;

            var assemblyName = GetType().Assembly.GetName();
            // Removes every occurrence of the assembly name, so "CommonControls.TextBoxForms"
            // becomes ".TextBoxForms" and then "/TextBoxForms".
            var typePath = GetType().FullName.Replace(assemblyName.Name, null).Replace('.', '/');
            // Gives "/CommonControls;v<version>;component/TextBoxForms.xaml".
            var uriString = string.Format("/{0};v{1};component{2}.xaml", assemblyName.Name, assemblyName.Version, typePath);
            Uri uri = new Uri(uriString, UriKind.Relative);
            System.Windows.Application.LoadComponent(this, uri);

            InitializeComponent();
            this.formsHost.Child = this.textBox;
        }

        public string InerrText
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }
    }
}
