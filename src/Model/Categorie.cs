/*
 * A named product category for the demo data, holding its products in an observable collection;
 * Service builds three of these and fills each list.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace Test_Design.Model
{
    public class Categorie : Model
    {
        #region Properities
        private string m_Nom;
        public string Nom
        {
            get { return m_Nom; }
            set
            {
                m_Nom = value;
                OnPropertyChanged("Nom");
            }
        }


        private ObservableCollection<Product> m_LstProduct;
        /// <summary>
        /// NotMapped keeps this collection out of the report fields that
        /// DesignerViewModel.genereField generates.
        /// </summary>
        [NotMapped]
        public ObservableCollection<Product> LstProduct
        {
            get { return m_LstProduct; }
            set
            {
                m_LstProduct = value;
                OnPropertyChanged("LstProduct");
            }
        }
        #endregion

        public Categorie()
            : base()
        {
            // Starting with an empty collection lets Service.genereArticle call Add on it
            // directly.
            LstProduct = new ObservableCollection<Product>();
        }

    }
}
