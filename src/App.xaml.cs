using Xamarin.Forms;
using Xamarin.Forms.Xaml;

/// \brief Namespace racine du jeu
namespace OrderStacks
{
    /// \brief Classe de l'application, créée par la plateforme du téléphone
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        /// \brief Le constructeur de la classe App : la page d'accueil dans une page de navigation
        public App()
        {
            InitializeComponent();

            MainPage = new NavigationPage(new view.HomePage());
        }
    }
}
