// Stand-in for the RDL document classes of Syncfusion's report designer (Syncfusion.RDL.DOM), which
// no registry here serves: only the members that DesignerViewModel sets, marked so that
// XmlSerializer writes them as an RDL file.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Syncfusion.RDL.DOM
{
    /// <summary>
    /// Plain classes for an RDL report that XmlSerializer can write. Properties become child
    /// elements unless marked otherwise, and each Name becomes an attribute. DataSetInfo and its
    /// children, and Field.TypeName, go under the report designer namespace. Size writes its Value
    /// as element text, and RDLType is never written.
    /// </summary>
    public enum RDLType { RDL2008, RDL2010 }

    public enum CommandType { Text, StoredProcedure, TableDirect }

    [XmlRoot("Report")]
    public class ReportDefinition
    {
        /// <summary>Only picks the namespace the report is saved under.</summary>
        [XmlIgnore]
        public RDLType RDLType { get; set; }
        public DataSources DataSources { get; set; }
        public DataSets DataSets { get; set; }
        public ReportSections ReportSections { get; set; }
    }

    public class DataSources : List<DataSource> { }

    public class DataSets : List<DataSet> { }

    public class ReportSections : List<ReportSection> { }

    public class Fields : List<Field> { }

    public class DataSource
    {
        [XmlAttribute]
        public string Name { get; set; }
    }

    public class DataSet
    {
        [XmlAttribute]
        public string Name { get; set; }
        public Query Query { get; set; }
        public Fields Fields { get; set; }
        [XmlElement(Namespace = Namespaces.ReportDesigner)]
        public DataSetInfo DataSetInfo { get; set; }
        /// <summary>Kept in memory only; RDL has no such element.</summary>
        [XmlIgnore]
        public string DataSetObject { get; set; }
    }

    public class DataSetInfo
    {
        [XmlElement(Namespace = Namespaces.ReportDesigner)]
        public string DataSetName { get; set; }
        [XmlElement(Namespace = Namespaces.ReportDesigner)]
        public string ObjectDataSourceSelectMethod { get; set; }
        [XmlElement(Namespace = Namespaces.ReportDesigner)]
        public string ObjectDataSourceSelectMethodSignature { get; set; }
        [XmlElement(Namespace = Namespaces.ReportDesigner)]
        public string ObjectDataSourceType { get; set; }
        [XmlElement(Namespace = Namespaces.ReportDesigner)]
        public string TableName { get; set; }
    }

    public class Query
    {
        public string DataSourceName { get; set; }
        public CommandType CommandType { get; set; }
        public string CommandText { get; set; }
    }

    public class Field
    {
        [XmlAttribute]
        public string Name { get; set; }
        public string DataField { get; set; }
        [XmlElement(Namespace = Namespaces.ReportDesigner)]
        public string TypeName { get; set; }
    }

    public class ReportSection
    {
        public Body Body { get; set; }
        public Size Width { get; set; }
        public Page Page { get; set; }
    }

    public class Body
    {
        public Size Height { get; set; }
    }

    public class Page { }

    /// <summary>An RDL size, such as "10in", written as its text.</summary>
    public class Size
    {
        public Size() { }

        public Size(string value)
        {
            Value = value;
        }

        [XmlText]
        public string Value { get; set; }
    }

    static class Namespaces
    {
        public const string ReportDesigner = "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";
    }
}
