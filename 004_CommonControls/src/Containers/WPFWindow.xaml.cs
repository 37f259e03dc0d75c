/*
 * Hosts a given UI element in a window: construction loads the window's XAML and sets the title
 * and optional icon, and the element goes into the Container panel once that panel raises Loaded.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace CommonControls.Containers
{
    public partial class WPFWindow : Window
    {
        UIElement _control = null;

        public WPFWindow(UIElement elem, string title)
            : this(elem, title, null)
        {
            
        }

        public WPFWindow(UIElement elem, string title, ImageSource ico)
        {
            Construct(elem, title, ico);

        }

        private void Construct(UIElement control, string title, ImageSource icon)
        {
            _control = control;
            // Marking content as loaded makes the generated InitializeComponent skip its own load,
            // so the XAML loads once, through the versioned URI below.
            _contentLoaded = true;

            {
                var assemblyName = GetType().Assembly.GetName();
                var path = GetType().FullName.Replace(assemblyName.Name, null).Replace('.', '/');
                // For assembly CommonControls at version V, this gives
                // /CommonControls;vV;component/Containers/WPFWindow.xaml.
                var uri = string.Format("/{0};v{1};component{2}.xaml", assemblyName.Name, assemblyName.Version, path);
                Application.LoadComponent(this, new Uri(uri, UriKind.Relative));
            }

            {
                InitializeComponent();
            }

            this.Title = title;

            if (icon != null)
            {
                this.Icon = icon;
            }
        }

        protected void Container_Loaded(object sender, RoutedEventArgs e)
        {
            // Clearing first keeps a repeated Loaded from adding the element twice.
            Container.Children.Clear();
            Container.Children.Add(_control);
        }

    }
}
