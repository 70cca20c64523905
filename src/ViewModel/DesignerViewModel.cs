/*
 * Prepares report data for the designer and, on first use, generates an RDL template from a model
 * type by reflection. SetData stores the list and type and writes report.rdlc only when the file
 * is absent, so an existing template is kept untouched. The template gets one DataSet whose fields
 * are the type's mapped public properties, one DataSource and an empty page section. The DataSet
 * points back at this class's GetData method, which rebuilds demo data through a new
 * CategorieViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using Syncfusion.RDL.DOM;

namespace Test_Design.ViewModel
{
    class DesignerViewModel : Model.ObservableElement
    {
        private string m_ReportPath;
        private System.Collections.IList m_Data;
        private Type m_ObjType;

        /// <summary>
        /// Created once per instance; prepareReport replaces its collections rather than appending,
        /// so each call starts from empty lists.
        /// </summary>
        ReportDefinition m_Report = new ReportDefinition();

        #region Constructeur
        public DesignerViewModel()
            : base()
        {

        }
        public void SetData(Type aObjType, System.Collections.IList aData)
        {
            Data = aData;
            ObjType = aObjType;
            // Same path that DesignerView, UserControl1 and ReportViewModel use.
            m_ReportPath = AppDomain.CurrentDomain.BaseDirectory + "ReportTemplate/report.rdlc";

            // Only a missing file triggers generation; a template from an earlier run, even one
            // built for another type, is reused as is.
            if(!File.Exists(m_ReportPath))            
                prepareReport();
        }
        #endregion

        public string ReportPath
        {
            get { return m_ReportPath; }
            set
            {
                m_ReportPath = value;
                OnPropertyChanged("ReportPath");
            }
        }
        public Type ObjType
        {
            get { return m_ObjType; }
            private set
            {
                m_ObjType = value;
                OnPropertyChanged("ObjType");
            }
        }

        public System.Collections.IList Data
        {
            get { return m_Data; }
            private set
            {
                m_Data = value;
                OnPropertyChanged("Data");
            }
        }
        #region Fonctions

        public System.Collections.IList GetData()
        {
            // Each call builds a new CategorieViewModel and so a new random Service data set, not
            // the list passed to SetData earlier.
            CategorieViewModel vm = new CategorieViewModel();
            // This SetData also generates the template if it is still missing.
            SetData(typeof(Model.Categorie), vm.LstCategorie);
            return Data;
        }
        /// <summary>
        /// Order matters: prepareDataSet and prepareSource read ObjType, so SetData must have set it
        /// first.
        /// </summary>
        private ReportDefinition prepareReport()
        {
            // RDL2010 makes SaveSerialize choose the 2010 report definition namespace.
            m_Report.RDLType = RDLType.RDL2010;
            m_Report.DataSets = new DataSets();
            m_Report.DataSources = new DataSources();
            m_Report.ReportSections = new ReportSections();

            // Each helper only reads ObjType and builds its object on its own, so they may run in
            // any order once ObjType is set.
            m_Report.DataSets.Add(prepareDataSet());
            m_Report.DataSources.Add(prepareSource());
            m_Report.ReportSections.Add(prepareSection());

            SaveSerialize(m_ReportPath, m_Report);

            return m_Report;
        }        
        private DataSource prepareSource()
        {
            DataSource rtr = new DataSource();
            // For Categorie this gives Categorie_Src, the same string prepareDataSet writes as the
            // query's DataSourceName, which ties the two together.
            rtr.Name = ObjType.Name + "_Src";

            return rtr;
        }
        private DataSet prepareDataSet()
        {
            DataSet ds = new DataSet();
            DataSetInfo dsInfo = new DataSetInfo();

            // Looks up this class's own type by name in the executing assembly; First throws if
            // none matches.
            var types = (from t in Assembly.GetExecutingAssembly().GetTypes() where  t.Name==this.GetType().Name  select t);
            var methodInfo = types.First().GetMethod("GetData");

            dsInfo.TableName = ObjType.Name;
            dsInfo.DataSetName = ObjType.Name;
            // The assembly-qualified type name and the GetData signature are stored so the data
            // set names the object and method that supply its rows.
            dsInfo.ObjectDataSourceType = types.First().AssemblyQualifiedName;
            dsInfo.ObjectDataSourceSelectMethod = methodInfo.Name;
            dsInfo.ObjectDataSourceSelectMethodSignature = methodInfo.ToString();

            ds.Name = ObjType.Name;
            ds.Query = new Query();
            //requète local
            ds.Query.CommandText = "/* Local Query */";
            ds.Query.CommandType = CommandType.Text;
            ds.Query.DataSourceName = ObjType.Name + "_Src";

            ds.DataSetInfo = dsInfo;

            // Table, data set and object names all use the type name, e.g. Categorie.
            ds.DataSetObject = ObjType.Name;
            ds.Fields = new Fields();
            genereField(ref ds);

            return ds;
        }
        private void genereField(ref  DataSet aDs)
        {
            Field fld;
            // GetProperties includes inherited public properties, and sorting by name gives a
            // stable order. For Categorie the result is seven fields: Archiver, Code,
            // DateCreation, DateModification, Nom, Oid, Supprimer; ClassName and LstProduct are
            // skipped as NotMapped.
            foreach(var prop in ObjType.GetProperties().OrderBy(f=>f.Name))
            {
                if (prop.GetCustomAttributes(typeof(NotMappedAttribute), true).Count() == 0)
                {
                    fld = new Field();
                    fld.Name = prop.Name;
                    fld.DataField = prop.Name;
                    // Type.ToString gives names such as System.String, System.Int32 or
                    // System.Nullable`1[System.DateTime] for DateCreation.
                    fld.TypeName = prop.PropertyType.ToString();
                    aDs.Fields.Add(fld);
                }
            }
        }
        private ReportSection prepareSection()
        {
            ReportSection rs = new ReportSection();
            rs.Page = new Page();
            // The section has a 10in width and a 4.5in body with no report items, leaving the
            // layout to the designer.
            rs.Width = new Size("10in");
            rs.Body = new Body();
            rs.Body.Height = new Size("4.5in");

            return rs;
        }

        private void SaveSerialize(string reportPath, ReportDefinition report)
        {
            string reportUsingStr = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
            // prepareReport always sets RDL2010, so from this class the 2010 namespace is the one
            // used.
            if (report.RDLType == RDLType.RDL2010)
                reportUsingStr = "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition";

            XmlSerializer serializer = new XmlSerializer(typeof(ReportDefinition), reportUsingStr);

            // Add RD namespace
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();

            // Declares the rd prefix for the report designer namespace in the written file.
            namespaces.Add("rd", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");

            // A failed write is left to the caller, so the designer is not opened without a template.
            using (TextWriter writer = new StreamWriter(reportPath))
                serializer.Serialize(writer, report, namespaces);
        }
        #endregion
    }
}
