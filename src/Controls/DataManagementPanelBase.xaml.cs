/*
 * Code-behind for a docked management panel; it only initializes its XAML content, and its Loaded
 * handler does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace CustomMenu.Controls
{
    /// <summary>
    /// Interaction logic for DataManagementPanelBase.xaml
    /// </summary>
    public partial class DataManagementPanelBase : DockPanel
    {
        private System.Windows.Shapes.Rectangle highlightRectangle;

        public DataManagementPanelBase()
        {
            InitializeComponent();
        }

        private void DockPanel_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
