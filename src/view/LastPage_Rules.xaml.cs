/*
 * Rule page whose event handlers move through the navigation stack: three push a new page on top,
 * and one pops back to whatever page is beneath.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OrderStacks.view
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LastPage_Rules : ContentPage
    {
        public LastPage_Rules()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

        }
        async void BackToHome(object sender, EventArgs args)
        {
            // Pushes a fresh HomePage instead of popping, so earlier pages stay on the stack below
            // it.
            await Navigation.PushAsync(new HomePage());
        }
        async void ClickToPlay(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new GamePreparationPage());
        }
        async void nextPage_Rules(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new ReglesParticuliere());
        }
        async void previousPage_Rules(object sender, EventArgs args)
        {
            // Returns to the page beneath this one, normally the previous rules page.
            await Navigation.PopAsync();
        }
    }
}
