using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Test_Design.Model;
using Test_Design.ViewModel;
using Xunit;

namespace Test_Design.Tests
{
    public class ViewModelTests
    {
        private static readonly string TemplatePath = AppDomain.CurrentDomain.BaseDirectory + "ReportTemplate/report.rdlc";

        [Fact]
        public void DesignerKeepsAnExistingTemplateAndGetDataReturnsFreshCategories()
        {
            CategorieViewModel main = new CategorieViewModel();

            // DesignerViewModel is internal, and Mono aborts on InternalsVisibleTo in an assembly
            // whose attributes name WPF types, so it is reached by reflection, as the designer does.
            Type designer = typeof(CategorieViewModel).Assembly.GetType("Test_Design.ViewModel.DesignerViewModel");
            object vm = Activator.CreateInstance(designer);

            // A template that cannot be written is an error, not a silent success. Mono cannot
            // list the WPF types that prepareReport looks through, so the save is called itself.
            MethodInfo save = designer.GetMethod("SaveSerialize", BindingFlags.NonPublic | BindingFlags.Instance);
            string missing = Path.Combine(Path.GetDirectoryName(TemplatePath), "missing", "report.rdlc");
            var failure = Assert.Throws<TargetInvocationException>(() => save.Invoke(vm, new object[] { missing, new Syncfusion.RDL.DOM.ReportDefinition() }));
            Assert.IsType<DirectoryNotFoundException>(failure.InnerException);

            Directory.CreateDirectory(Path.GetDirectoryName(TemplatePath));
            File.WriteAllText(TemplatePath, "<Report />");
            designer.GetMethod("SetData").Invoke(vm, new object[] { typeof(Categorie), main.LstCategorie });
            IList data = (IList)designer.GetMethod("GetData").Invoke(vm, null);

            Assert.Equal("<Report />", File.ReadAllText(TemplatePath));
            Assert.Equal(TemplatePath, designer.GetProperty("ReportPath").GetValue(vm));
            Assert.NotSame(main.LstCategorie, data);
            Assert.Equal(new[] { "Boisson", "Legume", "Viande" }, data.Cast<Categorie>().Select(c => c.Nom));
        }

        [Fact]
        public void PreviewGetsTheRowsTheDataSetNameAndTheTemplatePath()
        {
            CategorieViewModel main = new CategorieViewModel();

            ReportViewModel vm = new ReportViewModel();
            vm.SetData(main.LstCategorie, typeof(Categorie).Name);

            Assert.Same(main.LstCategorie, vm.Data);
            Assert.Equal("Categorie", vm.DsName);
            Assert.Equal(TemplatePath, vm.ReportPath);
        }
    }
}
