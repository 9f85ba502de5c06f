/*
 * Code-behind for the main window: it loads the window's markup and shows a message box with the
 * header of the clicked menu item.
 */
using System.Windows;
using System.Windows.Controls;

namespace RoundMenu
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void CustomMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show((sender as CustomMenuItem).Header.ToString());
        }
    }
}
