using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for CoordsCorrectionControl.xaml
    /// </summary>
    public partial class CoordsCorrectionControl : UserControl
    {
        public CoordsCorrectionControl()
        {
            // PrepareInstance runs before InitializeComponent, so it sees this control before its
            // XAML content loads.
            PrepareInstance(this);
            this.InitializeComponent();
        }
    }
}
