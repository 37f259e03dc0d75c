using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Windows and doors in one view; they share the option that deletes the picked nodes.
    /// </summary>
    public partial class WindowsDoorsControl : UserControl
    {
        public WindowsDoorsControl()
        {
            InitializeComponent();
        }
    }
}
