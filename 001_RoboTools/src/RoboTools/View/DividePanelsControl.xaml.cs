using System.Windows;
using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for DividePanelsControl.xaml
    /// </summary>
    public partial class DividePanelsControl : UserControl
    {
        /// <summary>
        /// Holds no logic of its own, so changing what it shows means editing the XAML, not this
        /// class.
        /// </summary>
        public DividePanelsControl()
        {
            this.InitializeComponent();
        }
    }
}
