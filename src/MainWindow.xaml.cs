using System.Windows;
using System.Xml;
using CustomMenu.Controls;

namespace CustomMenu
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The analysis panel is built from the Analysis element of CustomMenu.xml, which is read
        /// from the folder that the program starts in, as the dashboard files are.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            XmlDocument menuDoc = new XmlDocument();
            menuDoc.Load("CustomMenu.xml");
            this.tabAnalysis.Content = new AnalysisPanelBase((XmlElement)menuDoc.DocumentElement.GetElementsByTagName("Analysis")[0]);
        }
    }
}
