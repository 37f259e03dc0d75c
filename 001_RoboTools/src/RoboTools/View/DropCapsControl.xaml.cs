using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for DropCapsControl.xaml
    /// </summary>
    public partial class DropCapsControl : UserControl
    {
        partial void PrepareInstance(DropCapsControl control); // the obfuscator's per-instance hook; it does nothing

        public DropCapsControl()
        {
            // Keep this call above InitializeComponent; it receives the control before its XAML
            // content exists.
            PrepareInstance(this);
            this.InitializeComponent();
        }
    }
}
