/*
 * Rules page with a hidden navigation bar whose button handlers push the home, game preparation or
 * next rules page, or pop back to the previous one.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OrderStacks.view
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SecondePageRules : ContentPage
    {
        public SecondePageRules()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
        }

        async void BackToHome(object sender, EventArgs args)
        {
            // Pushes a fresh home page instead of popping, so earlier pages stay on the stack.
            await Navigation.PushAsync(new view.HomePage());
        }

        async void ClickToPlay(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new view.GamePreparationPage());
        }

        async void nextPage_Rules(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new view.LastPage_Rules());
        }

        async void previousPage_Rules(object sender, EventArgs args)
        {
            // Returns to whichever page pushed this one.
            await Navigation.PopAsync();
        }
    }
}
