// Stand-in for Syncfusion's ReportViewer control, which no registry here serves. It renders no
// report: RefreshReport reads the template at ReportPath and, for each data set in it, lists the
// rows of the data source registered under that data set's name, one column per field.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;
using Syncfusion.ReportHelper;

namespace Syncfusion.Windows.Reports.Viewer
{
    public class ReportViewer : ContentControl
    {
        private readonly StackPanel m_DataSets = new StackPanel();

        public ReportViewer()
        {
            DataSources = new List<ReportDataSource>();
            Content = new ScrollViewer { Content = m_DataSets };
        }

        public List<ReportDataSource> DataSources { get; private set; }

        public string ReportPath { get; set; }

        public void RefreshReport()
        {
            m_DataSets.Children.Clear();
            XElement report = XDocument.Load(ReportPath).Root;
            XNamespace ns = report.Name.Namespace;
            foreach (XElement dataSet in report.Descendants(ns + "DataSet"))
            {
                string name = (string)dataSet.Attribute("Name");
                DataGrid grid = new DataGrid { AutoGenerateColumns = false, IsReadOnly = true };
                foreach (XElement field in dataSet.Descendants(ns + "Field"))
                {
                    string dataField = (string)field.Element(ns + "DataField");
                    grid.Columns.Add(new DataGridTextColumn { Header = (string)field.Attribute("Name"), Binding = new Binding(dataField) });
                }
                grid.ItemsSource = DataSources.Where(ds => ds.Name == name).Select(ds => ds.Value).FirstOrDefault();
                m_DataSets.Children.Add(new GroupBox { Header = name, Content = grid });
            }
        }
    }
}
