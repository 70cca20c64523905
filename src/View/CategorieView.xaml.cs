using System.Windows;
using System.Windows.Controls;

namespace Test_Design.View
{
    /// <summary>
    /// Logique d'interaction pour CategorieView.xaml
    /// </summary>
    public partial class CategorieView : UserControl
    {
        public CategorieView()
        {
            // Loads the markup; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
