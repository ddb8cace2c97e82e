using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ObviDor.Helpers;
using ObviDor.Host;
using ObviDor.Models;
using ObviDor.Services.Navigation;
using ObviDor.ViewModels;
using ObviDor.ViewModels.Base;
using ObviDor.Views;
using Xamarin.Forms;
using Xunit;

namespace ObviDor.Tests
{
    /// <summary>
    /// Starts the app on the stand-in phone, as the host does, and taps through it as a user does.
    /// The app and Xamarin.Forms hold static state, so these tests run one at a time, in one class.
    /// </summary>
    public class AppTests
    {
        /// <summary>
        /// Holds every Console.WriteLine from the stubs and the phone, for the assertions that
        /// search the output.
        /// </summary>
        private readonly StringWriter _output = new StringWriter();
        private readonly Phone _phone;
        /// <summary>
        /// Holds the last rendered screen. Tap refreshes it after each input, so the next lookup
        /// sees the result of the previous tap.
        /// </summary>
        private string _screen;

        public AppTests()
        {
            // This has to run before the Phone is created, so output written during app start is
            // captured too.
            Console.SetOut(_output);
            _phone = new Phone();
            _screen = _phone.Show();
        }

        /// <summary>
        /// Fails the test if the app's main page is anything other than MainView.
        /// </summary>
        private MainView MainView => Assert.IsType<MainView>(_phone.App.MainPage);

        /// <summary>
        /// The cast throws if the detail page is not a NavigationPage.
        /// </summary>
        private NavigationPage Detail => (NavigationPage)MainView.Detail;

        private void Tap(string item, string text = "")
        {
            // First throws if no row contains "] " + item. Otherwise the first matching row wins,
            // so an item text that is a prefix of another one picks whichever is listed first.
            var line = _screen.Split('\n').First(row => row.Contains("] " + item));
            _phone.Input(line.Substring(1, line.IndexOf(']') - 1) + " " + text);
            _screen = _phone.Show();
        }

        /// <summary>
        /// The texts of the numbered items of one kind ("row", "switch off") in a part of the screen.
        /// </summary>
        private static string[] Items(string screen, string kind)
        {
            // Cuts each row after its first colon plus one space. For example, "[4] switch off:
            // Cedar Hills School District" gives "Cedar Hills School District".
            return screen.Split('\n').Where(row => row.Contains("] " + kind + ": ")).Select(row => row.Substring(row.IndexOf(':') + 2).Trim()).ToArray();
        }

        private void SaveFirstRunSettings()
        {
            // Oak Valley is tapped before Cedar Hills. The first test expects this tap order to be
            // kept in Settings.SchoolDistricts.
            Tap("switch off: Oak Valley School District");
            Tap("switch off: Cedar Hills School District");
            Tap("entry (Email Address)", "reader@example.org");
            Tap("button: Save");
        }

        private static string SitePage(string path)
        {
            // Reads the same index.html that the Site stub serves for a path ending in "/",
            // trimmed so it can match the page's "web: " line.
            return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "site", path, "index.html")).Trim();
        }

        [Fact]
        public void FirstRunWelcomesListsSortedDistrictsAndSavesIntoHome()
        {
            Assert.StartsWith("== Notifications", _screen);
            Assert.Contains("Welcome to ObviDor!", _screen);
            var districts = Items(_screen, "switch off");
            // The districts are listed alphabetically, whatever order they are tapped in.
            Assert.Equal(new[] { "Cedar Hills School District", "Maple Grove School District", "Oak Valley School District", "Riverside School District" }, districts);

            SaveFirstRunSettings();

            Assert.IsType<HomeView>(Detail.CurrentPage);
            Assert.Equal("reader@example.org", Settings.Email);
            Assert.Equal(new[] { "Oak Valley School District", "Cedar Hills School District" }, Settings.SchoolDistricts);

            // The next start skips the settings.
            Assert.IsType<MainView>(new App(new HttpClient()).MainPage);
        }

        [Fact]
        public void NotificationsShowsSavedSettingsAndSavingReturnsHomeWithToast()
        {
            SaveFirstRunSettings();
            Tap("tile: Notifications");

            Assert.DoesNotContain("Welcome", _screen);
            Assert.Contains("entry (Email Address): reader@example.org", _screen);
            // Both districts saved earlier show as switched on when the screen is reopened.
            Assert.Equal(2, _screen.Split('\n').Count(row => row.Contains("] switch on: ")));

            Tap("button: Save");

            Assert.Contains("toast: Your settings have been saved", _output.ToString());
            Assert.IsType<HomeView>(Detail.CurrentPage);
            // Saving pops back to Home instead of pushing another Home, so only one page is left
            // on the stack.
            Assert.Single(Detail.Navigation.NavigationStack);
        }

        [Fact]
        public void StartShowsHomeAtTheRootAndTheSevenMenuRows()
        {
            SaveFirstRunSettings();

            Assert.IsType<HomeView>(Detail.RootPage);
            Assert.Single(Detail.Navigation.NavigationStack);
            // Only rows after the "-- menu" marker count, which leaves out the rows of the page
            // above it.
            var menu = Items(_screen.Substring(_screen.IndexOf("-- menu")), "row");
            Assert.Equal(new[] { "Home", "The Latest Tips", "Literacy by Age", "6 Skills by 6 Years", "Resources for Caregivers", "Recursos en Español", "Notifications" }, menu);
        }

        [Theory]
        [InlineData("The Latest Tips", "The Latest Tips")]
        [InlineData("Literacy by Age", "Literacy By Age")]
        [InlineData("6 Skills by 6 Years", "6 Skills by 6 Years")]
        [InlineData("Resources for Caregivers", "Resources for Caregivers")]
        [InlineData("Recursos en Español", "Recursos en Español")]
        [InlineData("Notifications", "Notifications")]
        public void EachHomeTileOpensItsSection(string tile, string title)
        {
            SaveFirstRunSettings();
            Tap("tile: " + tile);

            // The title can differ from the tile text ("Literacy By Age"). Adding the newline
            // makes the whole title line match, not just a prefix of it.
            Assert.StartsWith("== " + title + Environment.NewLine, _screen);
        }

        [Fact]
        public void MenuRowOpensItsSectionClosesTheMenuAndHomeDoesNotStack()
        {
            SaveFirstRunSettings();
            // The menu is opened by hand here, so the test can check that tapping a row closes it.
            MainView.IsPresented = true;
            Tap("row: 6 Skills by 6 Years");

            Assert.False(MainView.IsPresented);
            Assert.IsType<ContentListingView>(Detail.CurrentPage);

            Tap("row: Home");

            Assert.IsType<HomeView>(Detail.CurrentPage);
            // Going Home from a listing resets the stack to one page instead of pushing Home on
            // top.
            Assert.Single(Detail.Navigation.NavigationStack);
        }

        [Theory]
        [InlineData("Literacy by Age", "3-5 Years", "literacy-by-age/3-5-years")]
        [InlineData("6 Skills by 6 Years", "Phonological Awareness", "six-skills-by-six-years/phonological-awareness")]
        public void ListingOpensItsPageFromTheSite(string tile, string entry, string path)
        {
            SaveFirstRunSettings();
            Tap("tile: " + tile);
            Tap("row: " + entry);

            Assert.StartsWith("== " + entry, _screen);
            Assert.Contains("web: " + SitePage(path), _screen);
            Assert.Contains("event: " + entry, _output.ToString());
            // The busy indicator is cleared once the page has loaded.
            Assert.False(((ContentViewModel)Detail.CurrentPage.BindingContext).IsBusy);
        }

        [Fact]
        public async Task PageTheSiteCannotServeClearsTheBusyIndicatorAndSaysSo()
        {
            SaveFirstRunSettings();
            // This URI is not reachable from any tile, so the page is opened through the
            // navigation service. The Site stub answers it with 404.
            await ViewModelLocator.Resolve<INavigationService>().NavigateToAsync<ContentViewModel>(new ContentPageSource("Missing", "https://btr.example/missing/"));

            Assert.False(((ContentViewModel)Detail.CurrentPage.BindingContext).IsBusy);
            Assert.Contains("toast: Cannot open this page", _output.ToString());
        }

        [Fact]
        public void SixSkillsListsTheSixSkillsInOrder()
        {
            SaveFirstRunSettings();
            Tap("tile: 6 Skills by 6 Years");

            // Only rows before the "-- menu" marker count, so these are the listing's own rows.
            var rows = Items(_screen.Substring(0, _screen.IndexOf("-- menu")), "row");
            Assert.Equal(new[] { "Print Motivation", "Phonological Awareness", "Vocabulary", "Narrative Skills", "Print Awareness", "Letter Knowledge" }, rows);
        }

        [Theory]
        [InlineData("Resources for Caregivers", "resources-for-caregivers")]
        [InlineData("Recursos en Español", "recursos-en-espanol")]
        public void ResourcesTileOpensItsPageStraightAway(string tile, string path)
        {
            SaveFirstRunSettings();
            Tap("tile: " + tile);

            // The name is qualified because Xamarin.Forms has a ContentView type too.
            Assert.IsType<Views.ContentView>(Detail.CurrentPage);
            Assert.Contains("web: " + SitePage(path), _screen);
        }

        [Fact]
        public void LatestTipsTracksItsVisitAndItsButtonsOpenTheirPages()
        {
            SaveFirstRunSettings();
            Tap("tile: The Latest Tips");
            // These buttons show icon file names as their text.
            Tap("button: ic_facebook.png");
            Tap("button: ic_instagram.png");
            Tap("button: ic_twitter.png");

            Assert.Contains("web: https://m.facebook.com/exampleorg/posts", _screen);
            var output = _output.ToString();
            Assert.Contains("event: The Latest Tips", output);
            Assert.Contains("open: https://www.facebook.com/pg/exampleorg/posts/", output);
            Assert.Contains("open: https://www.instagram.com/exampleorg/?hl=en", output);
            Assert.Contains("open: https://twitter.com/exampleorg", output);
            // No alert was raised while the three buttons were opened.
            Assert.DoesNotContain("alert:", output);
        }
    }
}
