using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for ExIntersectionControl.xaml
    /// </summary>
    public partial class ExIntersectionControl : UserControl
    {
        partial void PrepareInstance(ExIntersectionControl control); // the obfuscator's per-instance hook; it does nothing

        public ExIntersectionControl()
        {
            // PrepareInstance is handed this control before InitializeComponent, so the XAML
            // layout is not yet loaded.
            PrepareInstance(this);
            this.InitializeComponent();
        }
    }
}
