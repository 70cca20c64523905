/*
 * Tests the generated categories and products of a new CategorieViewModel, change notification
 * through SetValue, Categorie's date and class-name properties, and ViewCommand's delegates and
 * argument checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Test_Design.Model;
using Test_Design.ViewModel;
using Xunit;

namespace Test_Design.Tests
{
    public class ModelTests
    {
        [Fact]
        public void NewCategorieViewModelListsTheGeneratedCategoriesAndProducts()
        {
            // Each product's unit price must be one of these values.
            decimal[] prix = { 2.56m, 5.64m, 3.87m, 1.99m, 4.20m, 9.99m, 6.49m, 8.99m, 7.49m };
            CategorieViewModel vm = new CategorieViewModel();

            Assert.Equal(new[] { "Boisson", "Legume", "Viande" }, vm.LstCategorie.Select(c => c.Nom));
            Assert.Equal(new[] { 1, 2, 3 }, vm.LstCategorie.Select(c => c.Oid));
            foreach (Categorie cat in vm.LstCategorie)
            {
                // The product count is checked only against the range 1 to 19, not an exact
                // number.
                Assert.InRange(cat.LstProduct.Count, 1, 19);
                for (int i = 0; i < cat.LstProduct.Count; i++)
                {
                    Product art = cat.LstProduct[i];
                    Assert.Equal(i + 1, art.Oid);
                    Assert.Equal(cat.Nom + " " + (i + 1), art.Nom);
                    Assert.StartsWith(art.Nom + " Lorem ipsum", art.Description);
                    Assert.Equal(20.0m, art.Tva);
                    Assert.Contains(art.PrixUnitaireHT, prix);
                }
            }
        }

        [Fact]
        public void SetValueRaisesChangingBeforeTheWriteAndChangedAfterItUnlessTheValueIsEqualOrTheNameEmpty()
        {
            Categorie cat = new Categorie { Code = "A" };
            List<string> events = new List<string>();
            // Each handler records cat.Code at the moment the event fires, which is how the test
            // tells an event raised before the write from one raised after it.
            cat.PropertyChanging += (s, e) => events.Add("Changing " + e.PropertyName + " " + cat.Code);
            cat.PropertyChanged += (s, e) => events.Add("Changed " + e.PropertyName + " " + cat.Code);

            // Writing an equal value and writing under an empty name must both raise nothing.
            cat.SetValue("Code", "A");
            cat.SetValue("", "B");
            Assert.Empty(events);

            cat.SetValue("Code", "B");
            // "Changing Code A" shows the old value still in place when PropertyChanging fires;
            // "Changed Code B" shows the new one.
            Assert.Equal(new[] { "Changing Code A", "Changed Code B" }, events);
            Assert.Equal("B", cat.GetValue("Code"));
        }

        [Fact]
        public void ModelFixesDateCreationAtFirstReadFallsBackForDateModificationAndNamesItsType()
        {
            Categorie cat = new Categorie();
            DateTime? created = cat.DateCreation;
            // The pause makes a DateCreation recomputed on each read differ from the first read.
            Thread.Sleep(20);
            Assert.Equal(created, cat.DateCreation);

            // DateTime.MinValue and null both read back as the creation date.
            cat.DateModification = DateTime.MinValue;
            Assert.Equal(created, cat.DateModification);
            cat.DateModification = null;
            Assert.Equal(created, cat.DateModification);

            // The written name is ignored; the runtime type's name is reported.
            cat.ClassName = "Product";
            Assert.Equal("Categorie", cat.ClassName);
        }

        [Fact]
        public void ViewCommandPassesTheParameterAndAsksThePredicate()
        {
            object received = null;
            new ViewCommand(p => received = p).Execute("Boisson");
            Assert.Equal("Boisson", received);

            bool allowed = false;
            // The predicate reads allowed on each call, so flipping it changes CanExecute without
            // a new command.
            ViewCommand cmd = new ViewCommand(() => { }, () => allowed);
            Assert.False(cmd.CanExecute(null));
            allowed = true;
            Assert.True(cmd.CanExecute(null));
            Assert.True(new ViewCommand(() => { }).CanExecute(null));
        }

        [Fact]
        public void ViewCommandRefusesANullDelegate()
        {
            // The casts pick each constructor overload.
            Assert.Throws<ArgumentNullException>(() => new ViewCommand((Action)null));
            Assert.Throws<ArgumentNullException>(() => new ViewCommand((Action<object>)null));
        }
    }
}
