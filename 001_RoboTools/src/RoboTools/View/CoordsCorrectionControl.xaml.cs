using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for CoordsCorrectionControl.xaml
    /// </summary>
    public partial class CoordsCorrectionControl : UserControl
    {
        partial void PrepareInstance(CoordsCorrectionControl control); // the obfuscator's per-instance hook; it does nothing

        public CoordsCorrectionControl()
        {
            // PrepareInstance runs before InitializeComponent, so it sees this control before its
            // XAML content loads.
            PrepareInstance(this);
            this.InitializeComponent();
        }
    }
}
