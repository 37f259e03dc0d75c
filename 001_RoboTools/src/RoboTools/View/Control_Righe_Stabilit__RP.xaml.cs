/*
 * Code-behind for a WPF user control; the constructor only loads its XAML layout.
 */
using System.Windows.Controls;
namespace RoboTools.View
{
	public partial class StabilityControl : System.Windows.Controls.UserControl
	{
		public StabilityControl()
		{
			this.InitializeComponent();
		}
	}
}
