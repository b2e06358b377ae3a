/*
 * Builds an analysis page from an XML element: one DashboardSingleRowGrid per Dashboard element,
 * stacked in grdDashboards, and, when a Settings element exists, a RightMenuGrid placed beside
 * them. The dashboards list keeps the created rows so that a settings change can call
 * UpdateCustomQuery on each of them. That call rewrites each dashboard's file, and the longest
 * returned filter is then shown in a message box. Only the constructor taking an XmlElement loads
 * markup and wires this handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;

namespace CustomMenu.Controls
{
    public partial class AnalysisPanelBase : DockPanel
    {
        XmlElement analysisElement;
        List<DashboardSingleRowGrid> dashboards;

        public AnalysisPanelBase()
        {
            InitializeComponent();
        }

        public AnalysisPanelBase(XmlElement analysisElement)
        {
            this.InitializeComponent();

            this.dashboards = new List<DashboardSingleRowGrid>();
            this.analysisElement = analysisElement;
            LoadCustomMarkup();
        }

        private void LoadCustomMarkup()
        {
            // GetElementsByTagName searches all descendants, so Dashboard elements are found at
            // any depth under the first Dashboards element; if there is no Dashboards element the
            // indexer returns null and the next call throws.
            XmlNodeList dashboardNodeList = ((XmlElement)analysisElement.GetElementsByTagName("Dashboards")[0]).GetElementsByTagName("Dashboard");
            int dashboardCount = 0;
            foreach (XmlElement dashboardElement in dashboardNodeList)
            {
                this.grdDashboards.RowDefinitions.Add(new RowDefinition() { MaxHeight = 170 });
                
                DashboardSingleRowGrid dsrg = new DashboardSingleRowGrid();
                // Number is 1-based for display while the grid row stays 0-based, so the third
                // dashboard shows "3" in row 2.
                dsrg.Number = (dashboardCount+1).ToString();
                dsrg.Title = dashboardElement.Attributes["Title"].Value;
                dsrg.Description = dashboardElement.Attributes["Description"].Value;

                dsrg.FileName = dashboardElement.Attributes["FileName"].Value;

                Grid.SetRow(dsrg, dashboardCount);
                this.grdDashboards.Children.Add(dsrg);

                dashboards.Add(dsrg);

                if (dashboardElement.GetElementsByTagName("CustomQuery").Count > 0)
                {
                    XmlElement parent = (XmlElement)dashboardElement.GetElementsByTagName("CustomQuery")[0];

                    dsrg.CustomQueryTableName = parent.Attributes["TableName"].Value;

                    foreach (XmlElement whereElement in parent.GetElementsByTagName("WhereClause"))
                    {
                        // Keys are Setting attribute values; a repeated Setting inside one
                        // CustomQuery makes Dictionary.Add throw.
                        dsrg.CustomWhereClauses.Add(whereElement.Attributes["Setting"].Value, whereElement.Attributes["Text"].Value);
                    }
                }

                dashboardCount++;
            }

            if (analysisElement.GetElementsByTagName("Settings").Count <= 0)
                return;

            RightMenuGrid settingsGrid = new RightMenuGrid((XmlElement)analysisElement.GetElementsByTagName("Settings")[0]);
            settingsGrid.SettingsChanged += new SettingsHandler(settingsGrid_SettingsChanged);

            Grid.SetRow(settingsGrid,1);
            Grid.SetColumn(settingsGrid,2);
            this.grdHome.Children.Add(settingsGrid);
        }

        void settingsGrid_SettingsChanged(Dictionary<string, Control> settingControls)
        {
            string settingString = "";
            foreach(DashboardSingleRowGrid dsrg in dashboards)
            {
                string dashboardFilter = dsrg.UpdateCustomQuery(settingControls);
                // A dashboard with no applied clause returns "NONE", four characters long, so any
                // real filter outranks it; if every dashboard returns "NONE", that text is shown.
                if(dashboardFilter.Length > settingString.Length)
                {
                    settingString = dashboardFilter;
                }
            }

            System.Windows.MessageBox.Show("Filter set to: " + System.Environment.NewLine + System.Environment.NewLine + settingString.Trim(), "Analysis Filter");
        }
    }
}
