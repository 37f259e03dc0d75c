/*
 * Backs a user control with no code-behind logic; all it shows comes from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for LevelToLoadControl.xaml
    /// </summary>
    public partial class LevelToLoadControl : UserControl
    {
        public LevelToLoadControl()
        {
            // Must run first, since it loads the markup that builds this control's visual tree.
            InitializeComponent();
        }
    }
}
