/*
 * Drives the home screen, where each command opens one section's view model. A string passed as
 * navigation data is shown to the user as a toast.
 */
using ObviDor.Services.UserSettings;
using ObviDor.ViewModels.Base;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ObviDor.ViewModels
{
    public class HomeViewModel : ViewModelBase
    {
        /// <summary>
        /// Each of these getters builds a new Command on every read, and each command navigates
        /// without navigation data.
        /// </summary>
        public ICommand GotoLatestTipsCommand => new Command(async () => await NavigationService.NavigateToAsync<LatestTipsViewModel>());
        public ICommand GotoLiteracyByAgeCommand => new Command(async () => await NavigationService.NavigateToAsync<LiteracyByAgeViewModel>());
        public ICommand GotoSixSkillsBySixYearsCommand => new Command(async () => await NavigationService.NavigateToAsync<SixSkillsBySixYearsViewModel>());
        public ICommand GotoResourcesCommand => new Command(async () => await NavigationService.NavigateToAsync<ResourcesForCaregiversViewModel>());
        public ICommand GotoResourcesSpanishCommand => new Command(async () => await NavigationService.NavigateToAsync<ResourcesInSpanishViewModel>());
        public ICommand GotoNotificationsCommand => new Command(async () => await NavigationService.NavigateToAsync<UserSettingsViewModel>());

        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);

            // The is check already rules out null, so null or any non-string data shows no toast.
            if (navigationData != null && navigationData is string)
                DialogService.ShowToast(navigationData as string);
        }
    }
}
