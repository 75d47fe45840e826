// Stand-in for the phone's screen: starts the real App on the stand-in platform and shows the
// current page as text. Each line read taps an element: "N" taps button N, "N text" chooses that
// item in picker N. The program stops at the end of its input.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace PhoneStandIn
{
    public static class Program
    {
        public static void Main()
        {
            PhonePlatform.Init();
            NavigationPage navigation = (NavigationPage)new OrderStacks.App().MainPage;
            List<Element> numbered = Show(navigation.CurrentPage);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 2);
                if (!int.TryParse(words[0], out int n) || n < 1 || n > numbered.Count)
                {
                    Console.WriteLine("? type the number of an element");
                    continue;
                }
                Element element = numbered[n - 1];
                if (element is Picker picker)
                {
                    int item = words.Length > 1 ? picker.Items.IndexOf(words[1].Trim()) : -1;
                    if (item < 0)
                    {
                        Console.WriteLine("? type the number of the picker and one of its items");
                        continue;
                    }
                    picker.SelectedIndex = item;
                }
                else if (element is Button button)
                {
                    button.SendClicked();
                }
                else if (element is ImageButton imageButton)
                {
                    imageButton.SendClicked();
                }
                numbered = Show(navigation.CurrentPage);
            }
        }

        /// <summary>Prints the page and returns its numbered elements.</summary>
        static List<Element> Show(Page page)
        {
            Console.WriteLine();
            Console.WriteLine("=== " + page.GetType().Name + " ===");
            List<Element> numbered = new List<Element>();
            Print(page, numbered);
            return numbered;
        }

        static void Print(Element element, List<Element> numbered)
        {
            // A hidden element prints nothing and its children are skipped, so none of them gets a
            // number.
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            // Only labels, buttons, image buttons and pickers show; any other element, such as an
            // image, draws nothing of its own here, unlike a real screen, and only its logical
            // children are walked.
            switch (element)
            {
                case Label label:
                    if (!string.IsNullOrEmpty(label.Text))
                    {
                        Console.WriteLine(label.Text);
                    }
                    return;
                case Button button:
                    numbered.Add(button);
                    Console.WriteLine("[" + numbered.Count + "] " + button.Text);
                    return;
                case ImageButton imageButton:
                    numbered.Add(imageButton);
                    Console.WriteLine("[" + numbered.Count + "] (" + ((FileImageSource)imageButton.Source).File + ")");
                    return;
                case Picker picker:
                    numbered.Add(picker);
                    Console.WriteLine("[" + numbered.Count + "] " + string.Join(" | ", picker.Items) + " : " + (picker.SelectedItem ?? "-"));
                    return;
            }
            foreach (Element child in ((IElementController)element).LogicalChildren.ToList())
            {
                Print(child, numbered);
            }
        }
    }
}
