// Stand-in for the analysis dashboard program, which is not part of this project. The menu's Open
// button starts it on a dashboard file; it prints that file's name and the customSQLQuery text in
// the file's dashboardHelper, or a line saying that the file has none.
using System;
using System.Xml;

namespace AnalysisDashboard
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine(args[0]);
            XmlDocument dashDoc = new XmlDocument();
            dashDoc.Load(args[0]);
            XmlElement helperElement = (XmlElement)dashDoc.DocumentElement.GetElementsByTagName("dashboardHelper")[0];
            XmlNodeList queryNodes = helperElement.GetElementsByTagName("customSQLQuery");
            if (queryNodes.Count > 0)
                Console.WriteLine(queryNodes[0].InnerText);
            else
                Console.WriteLine("This file has no customSQLQuery.");
        }
    }
}
