using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for InfoControl.xaml
    /// </summary>
    public partial class InfoControl : UserControl
    {
        public InfoControl()
        {
            // InitializeComponent loads the XAML; without it the control would stay empty.
            InitializeComponent();
        }
    }
}
