using System.Collections.Generic;
using System.Linq;
using OrderStacks.Resx;
using OrderStacks.view;
using Xamarin.Forms;
using Xunit;

namespace OrderStacks.Tests
{
    public class PagesTests
    {
        NavigationPage navigation;

        public PagesTests()
        {
            PhoneStandIn.PhonePlatform.Init();
            this.navigation = (NavigationPage)new App().MainPage;
        }

        /// The elements of the current page, in the order of its layout.
        static IEnumerable<Element> Elements(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Elements));

        List<Button> Buttons() => Elements(this.navigation.CurrentPage).OfType<Button>().ToList();

        /// Taps the button with this text, or the image button with this image.
        Page Tap(string text)
        {
            // First throws when nothing matches, so a missing button fails the test right here.
            Element element = Elements(this.navigation.CurrentPage).First(e => e is Button button && button.Text == text || e is ImageButton image && ((FileImageSource)image.Source).File == text);
            (element as Button)?.SendClicked();
            (element as ImageButton)?.SendClicked();
            return this.navigation.CurrentPage;
        }

        [Fact]
        public void RulesPagesButtonsLeadWhereTheySay()
        {
            Assert.IsType<SecondePageRules>(Tap(AppResources.StrBtnRules));
            Assert.IsType<LastPage_Rules>(Tap(AppResources.StrNext));
            Assert.IsType<ReglesParticuliere>(Tap(AppResources.StrNext));
            // The last rules page has no Next button.
            Assert.DoesNotContain(Buttons(), button => button.Text == AppResources.StrNext);
            Assert.IsType<LastPage_Rules>(Tap(AppResources.StrBtnPrevious));
            Assert.IsType<SecondePageRules>(Tap(AppResources.StrBtnPrevious));
            Assert.IsType<HomePage>(Tap(AppResources.StrBtnPrevious));

            foreach (Page page in new Page[] { new SecondePageRules(), new LastPage_Rules(), new ReglesParticuliere() })
            {
                this.navigation.PushAsync(page);
                // The home icon pushes a new HomePage rather than going back, and Play on each
                // rules page opens the preparation page.
                Assert.IsType<HomePage>(Tap("HomeIcon.png"));
                this.navigation.PushAsync(page);
                Assert.IsType<GamePreparationPage>(Tap(AppResources.StrBtnPlay));
            }
        }

        [Fact]
        public void AGameIsStartedAndACardLaidThroughThePages()
        {
            Assert.IsType<GamePreparationPage>(Tap(AppResources.StrBtnPlay));
            Assert.IsType<GamePage>(Tap(AppResources.StrBtnPlay));
            Assert.Contains(Elements(this.navigation.CurrentPage), e => e is Label label && label.Text == AppResources.StrPlayer + " 1");

            List<Button> buttons = Buttons();
            // Four stack buttons, eight hand cards, as one player is dealt eight, and one more
            // button; buttons[4] is the first card of the hand.
            Assert.Equal(4 + 8 + 1, buttons.Count);
            string card = buttons[4].Text;
            Tap(card);
            Tap("↓ 100");

            buttons = Buttons();
            // The card went onto the first falling stack showing 100, which is buttons[2], now
            // topped by that card, and the hand is one card shorter.
            Assert.Equal("↓ " + card, buttons[2].Text);
            Assert.Equal(4 + 7 + 1, buttons.Count);
        }
    }
}
