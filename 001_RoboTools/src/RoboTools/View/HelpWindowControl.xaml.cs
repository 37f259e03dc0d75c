/*
 * Backs a user control whose entire content and layout come from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace RoboTools.View
{
    /// <summary>
    /// Interaction logic for HelpWindowControl.xaml
    /// </summary>
    public partial class HelpWindowControl : UserControl
    {
        public HelpWindowControl()
        {
            // Named XAML elements stay unset until this call loads the markup.
            this.InitializeComponent();
        }
    }
}
