/*
 * Carries what the preview window needs: the data list, the data set name it is registered under
 * and the report template path. SetData fills all three at once, and PreviewView reads them when
 * it loads.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Test_Design.ViewModel
{
    public class ReportViewModel : Model.ObservableElement
    {
        private string m_ReportPath;
        private System.Collections.IList m_Data;
        private string m_DsName;

        #region Constructeur
        public ReportViewModel()
            : base()
        {
            
        }

        #endregion
        public string DsName
        {
            get { return m_DsName; }
            set
            {
                m_DsName = value;
                OnPropertyChanged("DsName");
            }
        }
        public System.Collections.IList Data
        {
            get { return m_Data; }
            set
            {
                // Unlike DsName and ReportPath, setting Data raises no change notification.
                m_Data = value;
            }
        }
        public string ReportPath
        {
            get { return m_ReportPath; }
            set
            {
                m_ReportPath = value;
                OnPropertyChanged("ReportPath");
            }
        }
        public void SetData(System.Collections.IList aData, string aDsName)
        {
            Data = aData;
            DsName = aDsName;
            // The backing field is set directly, so no ReportPath notification is raised; the path
            // matches the one DesignerViewModel writes to.
            m_ReportPath = AppDomain.CurrentDomain.BaseDirectory + "ReportTemplate/report.rdlc";
        }

    }
}
