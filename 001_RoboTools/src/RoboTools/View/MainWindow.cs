using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;

namespace RoboTools.View
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent(); 
        }
        /// <summary>
        /// Every TabControl uses this handler. SelectionChanged bubbles, so the changes of inner
        /// tabs and of the lists and combo boxes inside a tab reach the outer ones too: only the
        /// tab control's own change counts. A mode tab runs the mode command held in its Tag.
        /// </summary>
        private void Trab_index_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource != sender)
                return;
            ((((TabControl)sender).SelectedItem as TabItem)?.Tag as ICommand)?.Execute(null);
            (System.Windows.Application.Current as App).TabClear();
        }
    }
}
