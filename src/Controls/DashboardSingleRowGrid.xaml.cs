/*
 * Shows one dashboard row with its number, title and description, and keeps the dashboard's file
 * path plus a table name and a map from setting names to WHERE templates. UpdateCustomQuery turns
 * the current setting controls into a SELECT statement. It writes that statement into the
 * customSQLQuery element of the dashboard file, or removes that element when no setting applies,
 * and returns the filter text. Clicking the button starts analysisdashboard.exe with the file path
 * as its argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace CustomMenu.Controls
{
    /// <summary>
    /// Interaction logic for DashboardSingleRowGrid.xaml
    /// </summary>
    public partial class DashboardSingleRowGrid : Grid
    {
        string customQueryTableName;
        public string CustomQueryTableName
        {
            get
            {
                return customQueryTableName;
            }
            set
            {
                customQueryTableName = value;
            }
        }

        Dictionary<string, string> customWhereClauses;
        public Dictionary<string, string> CustomWhereClauses
        {
            get
            {
                return customWhereClauses;
            }
        }

        public string Number
        {
            get
            {
                return labelNumber.Text;
            }
            set
            {
                labelNumber.Text = value;
            }
        }

        public string Title
        {
            get
            {
                return labelTitle.Text;
            }
            set
            {
                labelTitle.Text = value;
            }
        }

        public string Description
        {
            get
            {
                return textContent.Text;
            }
            set
            {
                textContent.Text = value;
            }
        }

        string fileName;
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public DashboardSingleRowGrid()
        {
            this.InitializeComponent();
            customWhereClauses = new Dictionary<string, string>();
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public string UpdateCustomQuery(Dictionary<string, Control> settingControls)
        {
            XmlDocument dashDoc = new XmlDocument();
            dashDoc.Load(fileName);
            // Only the first dashboardHelper element is used; if the file has none, the cast
            // result is null and the next call throws.
            XmlElement dashdocHelperElement = (XmlElement)dashDoc.DocumentElement.GetElementsByTagName("dashboardHelper")[0];

            XmlElement customQueryElement;
            if(dashdocHelperElement.GetElementsByTagName("customSQLQuery").Count > 0)
            {
                customQueryElement = (XmlElement)dashdocHelperElement.GetElementsByTagName("customSQLQuery")[0];
            }
            else
            {
                // A missing element is created so both branches below have one to fill or remove;
                // when no clause applies it is removed again, so the saved file never keeps an
                // empty customSQLQuery.
                customQueryElement = dashDoc.CreateElement("customSQLQuery");
                dashdocHelperElement.AppendChild(customQueryElement);
            }

            int whereClauseCount = 0;
            System.Text.StringBuilder sbWhereClause = new System.Text.StringBuilder();
            sbWhereClause.Append(" WHERE ");
            // Clauses follow the enumeration order of settingControls, and settings that have no
            // template here are ignored.
            foreach (string key in settingControls.Keys)
            {
                if (customWhereClauses.ContainsKey(key))
                {
                    string quotedValue = string.Empty;
                    if (settingControls[key] is Microsoft.Windows.Controls.DatePicker)
                    {
                        if (!((Microsoft.Windows.Controls.DatePicker)settingControls[key]).Text.Equals(string.Empty))
                        {
                            // The non-empty Text check guards SelectedDate.Value. A single-digit
                            // month or day such as 7 is padded to "07", so the value is eight
                            // digits, year then month then day, inside single quotes.
                            DateTime dt = ((Microsoft.Windows.Controls.DatePicker)settingControls[key]).SelectedDate.Value;
                            string year = dt.Year.ToString();
                            string month = dt.Month.ToString();
                            if (month.Length == 1)
                                month = "0" + month;
                            string day = dt.Day.ToString();
                            if (day.Length == 1)
                                day = "0" + day;
                            quotedValue = "'" + year + month + day + "'";
                        }
                    }
                    else if (settingControls[key] is ComboBox && ((ComboBox)settingControls[key]).SelectedItem != null && !((ComboBox)settingControls[key]).SelectedItem.ToString().Equals(string.Empty))
                    {
                        // Single quotes inside the item text are doubled, so O'Neil becomes
                        // 'O''Neil'.
                        quotedValue = "'" + ((ComboBox)settingControls[key]).SelectedItem.ToString().Replace("'", "''") + "'";
                    }

                    if (!quotedValue.Equals(string.Empty))
                    {
                        if (whereClauseCount > 0)
                            sbWhereClause.Append(" AND ");
                        sbWhereClause.Append(" " + customWhereClauses[key].Replace("@SETTING", quotedValue) + " ");
                        whereClauseCount++;
                    }
                }
            }
            // With template "Code = @SETTING", value A and table T, this yields "SELECT * FROM T
            // WHERE  Code = 'A' ".
            string fullQuery = "SELECT * FROM " + this.customQueryTableName + sbWhereClause.ToString();

            if (whereClauseCount > 0)
            {
                customQueryElement.InnerText = fullQuery;
            }
            else
            {
                dashdocHelperElement.RemoveChild(customQueryElement);
            }
            dashDoc.Save(fileName);

            if (whereClauseCount > 0)
            {
                // Removing the seven characters of " WHERE " leaves only the joined conditions for
                // display.
                return sbWhereClause.Remove(0, 7).ToString();
            }
            return "NONE";
        }

        private void FlatColorButton_ButtonClicked(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("analysisdashboard.exe", this.FileName);
        }
    }
}
