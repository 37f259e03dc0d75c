using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for CopyLoadsControl.xaml
    /// </summary>
    public partial class CopyLoadsControl : UserControl
    {
        partial void PrepareInstance(CopyLoadsControl control); // the obfuscator's per-instance hook; it does nothing

        public CopyLoadsControl()
        {
            // PrepareInstance gets this control before InitializeComponent loads the XAML, so it
            // sees no content.
            PrepareInstance(this);
            this.InitializeComponent();
        }
    }
}
