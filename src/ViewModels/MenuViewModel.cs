/*
 * Fills the side menu's rows and navigates to the view model of the row that is selected.
 * InitializeAsync rebuilds the whole list each time it runs. The select command passes the row's
 * ViewModelType to the navigation service with no parameter.
 */
using ObviDor.Models;
using ObviDor.ViewModels.Base;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using MenuItem = ObviDor.Models.MenuItem;

namespace ObviDor.ViewModels
{
    public class MenuViewModel : ViewModelBase
    {
        /// <summary>
        /// One collection is kept and refilled, so the bound list sees Clear and Add changes rather
        /// than a new object.
        /// </summary>
        public ObservableCollection<MenuItem> MenuItems { get; } = new ObservableCollection<MenuItem>();

        public ICommand ItemSelectedCommand => new Command<MenuItem>(SelectMenuItemAsync);

        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);

            // Clearing first keeps rows from doubling if the shared MenuViewModel is initialized
            // again.
            MenuItems.Clear();
            AddMenuItem("Home", MenuItemType.Home, typeof(HomeViewModel));
            AddMenuItem("The Latest Tips", MenuItemType.LatestTips, typeof(LatestTipsViewModel));
            AddMenuItem("Literacy by Age", MenuItemType.LiteracyByAge, typeof(LiteracyByAgeViewModel));
            AddMenuItem("6 Skills by 6 Years", MenuItemType.SixSkillsBySixYears, typeof(SixSkillsBySixYearsViewModel));
            AddMenuItem("Resources for Caregivers", MenuItemType.ResourcesForCaregivers, typeof(ResourcesForCaregiversViewModel));
            AddMenuItem("Recursos en Español", MenuItemType.ResourcesInSpanish, typeof(ResourcesInSpanishViewModel));
            // This row opens the same settings page that the first run shows.
            AddMenuItem("Notifications", MenuItemType.Notifications, typeof(UserSettingsViewModel));
        }

        private void AddMenuItem(string title, MenuItemType menuItemType, Type viewModelType)
        {
            MenuItems.Add(new MenuItem { Title = title, MenuItemType = menuItemType, ViewModelType = viewModelType, IsEnabled = true });
        }

        /// <summary>
        /// Command&lt;MenuItem&gt; takes an Action, so this returns void and the command does not
        /// wait for the navigation to finish.
        /// </summary>
        private async void SelectMenuItemAsync(MenuItem item)
        {
            await NavigationService.NavigateToAsync(item.ViewModelType, null);
        }
    }
}
