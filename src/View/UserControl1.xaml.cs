/*
 * A user control holding a report designer that, once loaded, opens the shared report.rdlc
 * template in new-design mode, taking the same steps as DesignerView but on its own reportDesigner
 * element.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Resources;
using System.ComponentModel;
using System.Reflection;
using Syncfusion.Windows.Reports;
using Syncfusion.Windows.Reports.Designer;
using Syncfusion.Windows.Reports.Viewer;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.ReportHelper;
using Syncfusion.RDL.DOM;
using Test_Design.ViewModel;

namespace Test_Design.View
{
    /// <summary>
    /// Logique d'interaction pour UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Public, unlike DesignerView's handler; the executing assembly is registered before
        /// OpenReport so the designer already has it when the template loads.
        /// </summary>
        public void printDesign_Loaded(object sender, RoutedEventArgs e)
        {
            reportDesigner.DesignMode = Syncfusion.Windows.Reports.Designer.DesignMode.New;
            reportDesigner.Assemblies = new List<Assembly>();
            reportDesigner.Assemblies.Add(Assembly.GetExecutingAssembly());
            
            // The file is created by DesignerViewModel.prepareReport; this handler does not create
            // it.
            reportDesigner.OpenReport(AppDomain.CurrentDomain.BaseDirectory + "ReportTemplate/report.rdlc");
        }
    }
}
