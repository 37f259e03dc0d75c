using System.Drawing;
using System.Windows;
using System.Windows.Controls;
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
        /// Every TabControl uses this handler, and SelectionChanged bubbles, so one inner tab
        /// switch runs TabClear twice. Selection changes in any list or combo box inside a tab also
        /// reach it.
        /// </summary>
        private void Trab_index_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (System.Windows.Application.Current as App).TabClear();
        }
    }
}
