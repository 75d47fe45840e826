using System;
using OrderStacks.model;
using OrderStacks.model.card;
using OrderStacks.model.card.cardType;
using OrderStacks.model.deck;
using OrderStacks.model.gameActions.abstractRules;
using OrderStacks.model.gameActions.classic;
using OrderStacks.model.gameActions.decimals;
using OrderStacks.model.gameActions.fraction;
using OrderStacks.model.manager;
using OrderStacks.model.piles;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OrderStacks.view
{
    /// \brief Classe de la page où l'on choisit le jeu et le nombre de joueurs
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GamePreparationPage : ContentPage
    {
        /// \brief Le constructeur de la classe GamePreparationPage
        public GamePreparationPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        async void BackToHome(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new HomePage());
        }

        /// \brief Crée les piles, la pioche et la règle du jeu choisi
        /// \param game : l'indice du jeu : 0 classique, 1 décimales, 2 fractions
        /// \return la règle du jeu choisi
        public static GameMode createGameMode(int game)
        {
            switch (game)
            {
                case 1:
                    return new GameModeDecimal(new Piles(new Card(0), new Card(10)), new DecimalDeck());
                case 2:
                    return new GameModeFraction(new Piles(new FractionCard(new Fraction(0, 1)), new FractionCard(new Fraction(1, 1))), new FractionDeck());
                default:
                    return new GameModeClassic(new Piles(new Card(1), new Card(100)), new ClassicDeck());
            }
        }

        /// \brief Crée la partie du jeu choisi avec ses joueurs, puis ouvre la page de jeu
        async void ClickToPlay(object sender, EventArgs args)
        {
            Parametreur parametreur = new Parametreur(createGameMode(GameModePicker.SelectedIndex));
            for (int i = 1; i <= NbPlayerPicker.SelectedIndex + 1; i++)
            {
                parametreur.AddPlayer(new Player(Resx.AppResources.StrPlayer + " " + i));
            }
            await Navigation.PushAsync(new GamePage(new LocalGameManager(parametreur)));
        }
    }
}
