/*
 * Home screen with its navigation bar hidden: the play button pushes a new GamePreparationPage and
 * the rules button pushes a new SecondePageRules onto the navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OrderStacks.view
{
    /// \brief Classe de la page d'accueil
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        /// \brief Le constructeur de la classe HomePage
        public HomePage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        async void ClickToPlay(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new GamePreparationPage());
        }

        async void ClickToRules(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new SecondePageRules());
        }
    }
}
