using System;
using OrderStacks.model.card;
using OrderStacks.model.manager;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace OrderStacks.view
{
    /// \brief Classe de la page où se joue une partie : on choisit une carte, puis la pile où la poser
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GamePage : ContentPage
    {
        private LocalGameManager gameManager;
        private Card selectedCard;

        /// \brief Le constructeur de la classe GamePage
        /// \param gameManager : la partie à jouer
        public GamePage(LocalGameManager gameManager)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            this.gameManager = gameManager;
            gameManager.EndGame += (source, args) => Result.Text = gameManager.EndMessage;
            this.refresh("");
        }

        /// \brief Affiche le joueur courant, le sommet des piles (↑ croissante, ↓ décroissante), sa main et un message
        /// \param message : le message à afficher
        private void refresh(string message)
        {
            PlayerName.Text = this.gameManager.CurrentPlayer.Pseudo;
            for (int i = 0; i < Stacks.Children.Count; i++)
            {
                ((Button)Stacks.Children[i]).Text = (i < this.gameManager.ListOrderedStacks.Size * 0.5 ? "↑ " : "↓ ") + this.gameManager.ListOrderedStacks.getStack(i).Peek();
            }
            Hand.Children.Clear();
            foreach (Card card in this.gameManager.CurrentPlayer.CardList)
            {
                Button button = new Button { Text = card.ToString(), BackgroundColor = Color.White, CornerRadius = 10, Margin = 5 };
                button.Clicked += (sender, args) =>
                {
                    this.selectedCard = card;
                    Message.Text = Resx.AppResources.StrChooseStack;
                };
                Hand.Children.Add(button);
            }
            Message.Text = message;
        }

        async void BackToHome(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new HomePage());
        }

        void ChooseStack(object sender, EventArgs args)
        {
            if (this.selectedCard == null)
            {
                Message.Text = Resx.AppResources.StrChooseCard;
                return;
            }
            this.gameManager.joue(this.selectedCard.Value, Stacks.Children.IndexOf((View)sender));
            this.selectedCard = null;
            this.refresh(this.gameManager.Message);
        }

        void EndTurn(object sender, EventArgs args)
        {
            this.gameManager.endTurn();
            this.refresh(this.gameManager.Message);
        }
    }
}
