using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for CopyLoadsControl.xaml
    /// </summary>
    public partial class CopyLoadsControl : UserControl
    {
        public CopyLoadsControl()
        {
            // PrepareInstance gets this control before InitializeComponent loads the XAML, so it
            // sees no content.
            PrepareInstance(this);
            this.InitializeComponent();
        }
    }
}
