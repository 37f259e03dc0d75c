using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for FitControl.xaml
    /// </summary>
    public partial class FitControl : UserControl
    {
        partial void PrepareInstance(FitControl control); // the obfuscator's per-instance hook; it does nothing

        public FitControl()
        {
            // FitSlider is still null here; InitializeComponent assigns it only after
            // PrepareInstance returns.
            PrepareInstance(this);
            this.InitializeComponent();
        }
    }
}
