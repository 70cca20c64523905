/*
 * A product record with a name, description, Tva rate and PrixUnitaireHT amount, each setter
 * raising PropertyChanged under its own name so bound views refresh. Service creates these per
 * category with Tva fixed at 20.0 and the amount picked from a fixed price list.
 */
using System.ComponentModel;

namespace Test_Design.Model
{
    public class Product : Model
    {
        private string m_Description;
        public string Description
        {
            get { return m_Description; }
            set
            {
                m_Description = value;
                OnPropertyChanged("Description");
            }
        }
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
        /// <summary>
        /// Decimal keeps amounts such as 2.56 exact, which a double would not.
        /// </summary>
        private decimal m_Tva;
        public decimal Tva
        {
            get { return m_Tva; }
            set
            {
                m_Tva = value;
                OnPropertyChanged("Tva");
            }
        }
        private decimal m_PrixUnitaireHT;
        public decimal PrixUnitaireHT
        {
            get { return m_PrixUnitaireHT; }
            set
            {
                m_PrixUnitaireHT = value;
                OnPropertyChanged("PrixUnitaireHT");
            }
        }
        public Product()
        {

        }
        
    }
}
