/*
 * Opens the main window and makes sure the ReportTemplate folder exists under the application base
 * directory, where DesignerViewModel writes report.rdlc and the designer and preview windows read
 * it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.IO;
using System.Resources;
using Syncfusion.Windows.Reports;
using Syncfusion.Windows.Reports.Designer;
using Syncfusion.Windows.Reports.Viewer;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.ReportHelper;
using Syncfusion.RDL.DOM;
using Test_Design.ViewModel;

namespace Test_Design
{
    /// <summary>
    /// Logique d'interaction pour MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // The folder must exist before DesignerViewModel.SaveSerialize opens a StreamWriter
            // inside it, which would otherwise throw.
            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "ReportTemplate"))
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "ReportTemplate");
        }
    }
}
