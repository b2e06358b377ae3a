using System.Windows;
using System.Windows.Controls;

namespace CustomMenu.Controls
{
    /// <summary>
    /// Interaction logic for HomePanelBase.xaml
    /// </summary>
    public partial class MainPanelBase : DockPanel
    {
        /// <summary>
        /// The XAML for this class is in HomePanelBase.xaml.
        /// </summary>
        public MainPanelBase()
        {
            InitializeComponent();
        }
    }
}
