// Stand-in for the phone: starts the app as a launcher does, on the stand-in platform and site,
// shows the page on top as text and takes the user's taps and typing. No renderer: the text
// screen lists the page's labels, entries, switches, list rows, web views, buttons and tiles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ObviDor.Host
{
    public class Phone
    {
        private readonly List<Action<string>> _actions = new List<Action<string>>();

        public App App { get; }

        // The pages the user moves through: MainView's detail, or the first run's NavigationPage.
        private NavigationPage Pages => (NavigationPage)(App.MainPage is FlyoutPage mainView ? mainView.Detail : App.MainPage);

        public Phone()
        {
            var platform = new PlatformServices();
            Device.PlatformServices = platform;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
            DependencyService.RegisterSingleton<IDeserializer>(platform);

            App = new App(new HttpClient(new Site(Path.Combine(AppContext.BaseDirectory, "site"))));
            App.SendStart();
        }

        /// <summary>
        /// The page on top, then (beside it, as on a tablet) the menu; each thing that can be
        /// tapped or typed into is numbered.
        /// </summary>
        public string Show()
        {
            _actions.Clear();
            var screen = new StringBuilder();
            var page = Pages.CurrentPage;

            screen.AppendLine("== " + page.Title);
            Print(page, screen);
            if (App.MainPage is FlyoutPage mainView)
            {
                screen.AppendLine("-- menu");
                Print(mainView.Flyout, screen);
            }
            return screen.ToString();
        }

        /// <summary>
        /// "N" taps N, "N text" types the text into entry N, "back" goes back.
        /// </summary>
        public void Input(string line)
        {
            if (line == "back")
            {
                if (Pages.Navigation.NavigationStack.Count > 1)
                    Pages.PopAsync();
                return;
            }

            var parts = line.Split(new[] { ' ' }, 2);
            _actions[int.Parse(parts[0]) - 1](parts.Length > 1 ? parts[1] : "");
        }

        private void Print(Element root, StringBuilder screen)
        {
            var found = new List<(int Kind, string Text, Action<string> Action)>();
            Walk(root, found);

            // Grouped by kind, in the order they stand on the page.
            foreach (var item in found.OrderBy(item => item.Kind))
            {
                if (item.Action == null)
                {
                    screen.AppendLine("    " + item.Text);
                    continue;
                }
                _actions.Add(item.Action);
                screen.AppendLine($"[{_actions.Count}] {item.Text}");
            }
        }

        private static void Walk(Element element, List<(int, string, Action<string>)> found)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;

            var tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            if (tap != null)
            {
                found.Add((6, "tile: " + Labels(element), text => tap.SendTapped((View)element)));
                return;
            }

            switch (element)
            {
                case Label label:
                    found.Add((0, label.Text, null));
                    break;
                case Entry entry:
                    found.Add((1, $"entry ({entry.Placeholder}): {entry.Text}", text => entry.Text = text));
                    break;
                case Switch toggle:
                    found.Add((2, $"switch {(toggle.IsToggled ? "on" : "off")}: {Labels(toggle.Parent)}", text => toggle.IsToggled = !toggle.IsToggled));
                    break;
                case ListView list:
                    var index = 0;
                    foreach (var item in list.ItemsSource ?? new object[0])
                    {
                        var cell = (Cell)list.ItemTemplate.CreateContent();
                        cell.BindingContext = item;
                        var row = index++;
                        found.Add((3, "row: " + (cell is TextCell textCell ? textCell.Text : Labels(((ViewCell)cell).View)), text => list.NotifyRowTapped(row, null)));
                    }
                    break;
                case WebView web:
                    found.Add((4, "web: " + (web.Source is UrlWebViewSource url ? url.Url : ((HtmlWebViewSource)web.Source).Html?.Trim()), null));
                    break;
                case Button button:
                    found.Add((5, "button: " + button.Text, text => button.SendClicked()));
                    break;
                case ImageButton image:
                    found.Add((5, "button: " + ((FileImageSource)image.Source).File, text => image.SendClicked()));
                    break;
            }

            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, found);
        }

        private static string Labels(Element element)
        {
            if (element is Label label)
                return label.Text;
            return string.Join(" ", ((IElementController)element).LogicalChildren.Select(Labels).Where(text => !string.IsNullOrEmpty(text)));
        }
    }
}
