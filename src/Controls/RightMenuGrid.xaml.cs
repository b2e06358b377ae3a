/*
 * Builds a settings panel from XML, keeping each created control in a map keyed by the setting's
 * name. A change in any control raises SettingsChanged with the whole map, so listeners can read
 * every current value at once.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace CustomMenu.Controls
{
    /// <summary>
    /// Handlers get every setting's control, not only the one that changed.
    /// </summary>
    public delegate void SettingsHandler(Dictionary<string, Control> settingControls);

    /// <summary>
    /// Interaction logic for RightMenuGrid.xaml
    /// </summary>
    public partial class RightMenuGrid : Grid
    {
        Dictionary<string, Control> settingControls;

        public event SettingsHandler SettingsChanged;

        public RightMenuGrid()
        {
            InitializeComponent();
            // The XML constructor chains here through this(), so the map exists before any control
            // is added.
            settingControls = new Dictionary<string, Control>();
        }

        /// <summary>
        /// Shows a caption and a control for each Setting element, keyed by its Name: a combo box
        /// whose empty first item means no filter, or a date picker for Type="DatePicker".
        /// </summary>
        public RightMenuGrid(XmlElement settingsElement) : this()
        {
            // GetElementsByTagName matches all descendants, so nested Setting elements are
            // included too.
            foreach (XmlElement settingElement in settingsElement.GetElementsByTagName("Setting"))
            {
                string name = settingElement.Attributes["Name"].Value;
                this.panelSettings.Children.Add(new TextBlock() { Text = name, Margin = new Thickness(0, 5, 0, 2) });

                Control settingControl;
                // A Setting without a Type attribute makes the indexer return null, and this line
                // throws.
                if (settingElement.Attributes["Type"].Value.Equals("DatePicker"))
                {
                    Microsoft.Windows.Controls.DatePicker datePicker = new Microsoft.Windows.Controls.DatePicker();
                    datePicker.SelectedDateChanged += new System.EventHandler<SelectionChangedEventArgs>(settingControl_SelectionChanged);
                    settingControl = datePicker;
                }
                else
                {
                    ComboBox comboBox = new ComboBox();
                    comboBox.Items.Add(string.Empty);
                    foreach (XmlElement itemElement in settingElement.GetElementsByTagName("Item"))
                    {
                        comboBox.Items.Add(itemElement.Attributes["Text"].Value);
                    }
                    comboBox.SelectionChanged += new SelectionChangedEventHandler(settingControl_SelectionChanged);
                    settingControl = comboBox;
                }

                // Dictionary.Add throws ArgumentException on a repeated Name, so each Setting
                // needs a distinct Name.
                settingControls.Add(name, settingControl);
                this.panelSettings.Children.Add(settingControl);
            }
        }

        /// <summary>
        /// Both control kinds route here because both events carry SelectionChangedEventArgs. With
        /// no subscriber attached, nothing is raised.
        /// </summary>
        private void settingControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SettingsChanged != null)
                SettingsChanged(settingControls);
        }
    }
}
