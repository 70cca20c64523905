// Stand-in for Syncfusion's ReportDesigner control, which no registry here serves. It does no
// designing: OpenReport reads the template, creates the object data source type that its
// rd:DataSetInfo names, found among Assemblies, calls its select method and lists the rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;
using Syncfusion.RDL.DOM;

namespace Syncfusion.Windows.Reports.Designer
{
    public enum DesignMode { New }

    public class ReportDesigner : ContentControl
    {
        private readonly DataGrid m_Rows = new DataGrid { IsReadOnly = true };

        public ReportDesigner()
        {
            Content = m_Rows;
        }

        public DesignMode DesignMode { get; set; }

        public List<Assembly> Assemblies { get; set; }

        public void OpenReport(string path)
        {
            XNamespace rd = Namespaces.ReportDesigner;
            XElement info = XDocument.Load(path).Descendants(rd + "DataSetInfo").First();
            string typeName = info.Element(rd + "ObjectDataSourceType").Value.Split(',')[0];
            Type type = Assemblies.Select(a => a.GetType(typeName)).First(t => t != null);
            MethodInfo select = type.GetMethod(info.Element(rd + "ObjectDataSourceSelectMethod").Value);
            m_Rows.ItemsSource = (IEnumerable)select.Invoke(Activator.CreateInstance(type), null);
        }
    }
}
