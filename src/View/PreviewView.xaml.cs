/*
 * Shows a report preview built from the ReportViewModel in its DataContext, which must be set
 * before the window loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Resources;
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
    /// Logique d'interaction pour PreviewView.xaml
    /// </summary>
    public partial class PreviewView : RibbonWindow
    {
        public PreviewView()
        {
            InitializeComponent();
        }

        private void printPreview_Loaded(object sender, RoutedEventArgs e)
        {
            // The as cast yields null for any other DataContext, and the next line would then
            // throw.
            ReportViewModel vm = this.DataContext as ReportViewModel;
            // DsName is Categorie when opened from CategorieViewModel, the same name
            // DesignerViewModel gives the template's DataSet.
            ReportDataSource ds = new ReportDataSource(vm.DsName, vm.Data);
            printPreview.DataSources.Add(ds);
            printPreview.ReportPath = vm.ReportPath;
            printPreview.RefreshReport();
        }
    }
}
