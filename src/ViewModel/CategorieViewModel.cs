/*
 * Backs the category view: loads demo categories from a Service and exposes commands that open the
 * report designer or preview as modal windows over the same list. Each command hands the shared
 * collection to a fresh view model, sets it as the window's DataContext, then blocks in ShowDialog
 * until the window closes.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Syncfusion.Windows.Reports.Designer;
using Syncfusion.Windows.Reports.Viewer;
using Test_Design.Model;
using Test_Design.View;

namespace Test_Design.ViewModel
{
    public class CategorieViewModel : Model.ObservableElement
    {
        private ObservableCollection<Model.Categorie> m_LstCategorie;
        private Model.Service m_Service;

        private Model.Categorie m_CurrentSelectedItem;
        public CategorieViewModel()
            : base()
        {
            m_Service = new Model.Service();
            // The view model keeps the Service's own collection reference, so changes made through
            // either are seen by both.
            LstCategorie = m_Service.LstCategorie;
        }

        public ObservableCollection<Model.Categorie> LstCategorie 
        {
            get { return m_LstCategorie; }
            set
            {
                m_LstCategorie = value;
            }
        }

        public Model.Categorie CurrentSelectedItem
        {
            get { return m_CurrentSelectedItem; }
            set
            {
                m_CurrentSelectedItem = value;
                OnPropertyChanged("CurrentSelectedItem");
            }
        }
        
        private ICommand m_CmdPreview;
        public ICommand CmdPreview
        {
            get
            {
                // The command is created on first read and cached, so bindings always get the same
                // instance; with no canExecute it is always enabled.
                return m_CmdPreview ?? (m_CmdPreview = new ViewCommand(() => OnPreview()));
            }
        }
        private ICommand m_CmdDesigner;
        public ICommand CmdDesigner
        {
            get
            {
                return m_CmdDesigner ?? (m_CmdDesigner = new ViewCommand(() => OnDesigner()));
            }
        }

        private void OnDesigner()
        {
            DesignerViewModel vm = new DesignerViewModel();
            try
            {
                // SetData may write the template file, so a write failure surfaces here; the
                // message is shown and the designer is not opened.
                vm.SetData(typeof(Model.Categorie), LstCategorie);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            DesignerView view = new DesignerView();
            view.DataContext = vm;
            view.ShowDialog();
        }

        private void OnPreview()
        {
            PreviewView view = new PreviewView();
            ReportViewModel vm = new ReportViewModel();
            // The data set name passed is the type name Categorie, matching the DataSet name in
            // the generated template; no template is created on this path.
            vm.SetData(LstCategorie, typeof(Model.Categorie).Name);
            view.DataContext = vm;
            view.ShowDialog();
        }
    }
}
