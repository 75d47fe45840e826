using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OrderStacks.view
{
    /// \brief Classe de la page des règles particulières des jeux des décimales et des fractions
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReglesParticuliere : ContentPage
    {
        /// \brief Le constructeur de la classe ReglesParticuliere
        public ReglesParticuliere()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        async void BackToHome(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new HomePage());
        }

        async void ClickToPlay(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new GamePreparationPage());
        }

        async void previousPage_Rules(object sender, EventArgs args)
        {
            await Navigation.PopAsync();
        }
    }
}
