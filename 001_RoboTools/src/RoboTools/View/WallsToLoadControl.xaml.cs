using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Walls to loads: the picked walls, their density and the load case the loads go to.
    /// </summary>
    public partial class WallsToLoadControl : UserControl
    {
        public WallsToLoadControl()
        {
            InitializeComponent();
        }
    }
}
