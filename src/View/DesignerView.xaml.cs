/*
 * Hosts the report designer in a ribbon window; when the designer loads it opens the shared
 * report.rdlc template in new-design mode. CategorieViewModel.OnDesigner shows this window only
 * after DesignerViewModel.SetData has written the template if it was missing.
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
    /// Logique d'interaction pour DesignerView.xaml
    /// </summary>
    public partial class DesignerView : RibbonWindow
    {
        public DesignerView()
        {
            InitializeComponent();
        }

        private void RibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void printDesign_Loaded(object sender, RoutedEventArgs e)
        {
            designer.reportDesigner.DesignMode = Syncfusion.Windows.Reports.Designer.DesignMode.New;
            // The executing assembly is the one holding DesignerViewModel, whose type name and
            // GetData method the template's DataSetInfo names.
            designer.reportDesigner.Assemblies = new List<Assembly>();
            designer.reportDesigner.Assemblies.Add(Assembly.GetExecutingAssembly());

            // The path is the same one DesignerViewModel.SetData builds, so both refer to the same
            // file.
            designer.reportDesigner.OpenReport(AppDomain.CurrentDomain.BaseDirectory + "ReportTemplate/report.rdlc");
        }
    }
}
