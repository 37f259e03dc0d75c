/*
 * Embeds a Windows Forms property grid in a WPF user control, so setting Target lists that
 * object's properties for editing, with the toolbar and description pane hidden.
 */
namespace CommonControls
{
	using PropertyGridC = System.Windows.Forms.PropertyGrid;

	public partial class PropertyGridForms : System.Windows.Controls.UserControl
	{
		private PropertyGridC propertyGrid;

		/// <summary>
		/// Write-only: callers can replace the edited object but cannot read it back here.
		/// </summary>
		public object Target
		{
			set
			{
				propertyGrid.SelectedObject = value;
			}
		}

		public PropertyGridForms()
		{
			InitializeComponent();
			propertyGrid = new PropertyGridC();
			propertyGrid.Visible = true;
			propertyGrid.ToolbarVisible = false;
			propertyGrid.HelpVisible = false;
			// The grid must be attached after InitializeComponent, which creates propertyHost.
			this.propertyHost.Child = propertyGrid;
		}
	}
}
