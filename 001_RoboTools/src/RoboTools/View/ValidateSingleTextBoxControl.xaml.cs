/*
 * Wraps a text box in a user control and exposes Text and Units as dependency properties, so XAML
 * can bind them. Both default to an empty string.
 */
namespace RoboTools.View
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ValidateSingleTextBoxControl.xaml
    /// </summary>
    public partial class ValidateSingleTextBoxControl : UserControl
    {
        public ValidateSingleTextBoxControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stored under LabelTextProperty, which is registered under the name Units, so XAML
        /// bindings must refer to Units.
        /// </summary>
        public string Units
        {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty LabelTextProperty = DependencyProperty.Register(
         nameof(Units), typeof(string),
         typeof(ValidateSingleTextBoxControl), new UIPropertyMetadata(""));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
         nameof(Text), typeof(string),
         typeof(ValidateSingleTextBoxControl), new UIPropertyMetadata(""));
    }
}
