/*
 * Builds the demo data: three categories, each filled with a random number of generated products.
 * The constructor does all the work, so every new Service, and thus every new CategorieViewModel,
 * carries a fresh random list.
 */
using System;
using System.Collections.ObjectModel;

namespace Test_Design.Model
{
    public class Service
    {
        private ObservableCollection<Categorie> m_LstCategorie;
        public ObservableCollection<Categorie> LstCategorie
        {
            get { return m_LstCategorie; }
            set
            {
                m_LstCategorie = value;
            }
        }
        /// <summary>
        /// Each entry becomes one category, numbered 1 to 3 in this order.
        /// </summary>
        String[] Categ = { "Boisson", "Legume", "Viande" };
        Decimal[] Prix = { 2.56m, 5.64m, 3.87m, 1.99m, 4.20m, 9.99m, 6.49m, 8.99m, 7.49m };
        // One generator for the whole list: time-seeded ones made in quick succession repeat the
        // same numbers.
        Random nbRng = new Random();
        
        
        public Service()
        {
            LstCategorie = new ObservableCollection<Categorie>();
            genereCateg();
        }
        private void genereCateg()
        {
            Categorie cat;
            int rng;
            int i = 1;
            foreach (String s in Categ)
            {
                cat = new Categorie() { Nom = s, Oid = i };
                // Next's upper bound is exclusive, so each category gets between 1 and 19
                // products.
                rng = nbRng.Next(1, 20);
                genereArticle(cat, rng);
                LstCategorie.Add(cat);
                i++;
            }
        }
        private void genereArticle(Categorie aCat, int recurence)
        {
            Product art;
            String nom, desc;
            decimal prix;
            // Product Oid restarts at 1 in each category, so it is unique only within one
            // category; names follow the same count, e.g. Viande 1, Viande 2.
            for (int i = 1; i <= recurence; i++)
            {
                nom = string.Format("{0} {1}", aCat.Nom, i);
                desc = string.Format("{0} Lorem ipsum dolor sit amet, consectetur adipisicing elit.Mollitia aspernatur, aperiam assumenda magnam consectetur id doloribus officia.", nom);
                // Next(0, 9) yields an index from 0 to 8, so any of the nine prices can be picked,
                // repeats allowed.
                prix = Prix[nbRng.Next(0, Prix.Length)];
                art = new Product() { Oid = i, Nom = nom, Description = desc, Tva = 20.0m, PrixUnitaireHT = prix };
                aCat.LstProduct.Add(art);
            }
        }

    }
}
