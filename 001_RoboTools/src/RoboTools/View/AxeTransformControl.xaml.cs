using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// The axis transform: a grid, then its axis on the X, Y or Z tab, and the new position.
    /// </summary>
    public partial class AxeTransformControl : UserControl
    {
        public AxeTransformControl()
        {
            InitializeComponent();
        }
    }
}
