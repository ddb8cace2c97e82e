/*
 * Edits the user's email and chosen school districts. InitializeAsync loads the stored values,
 * then fetches the full district list. District rows add to and remove from ChosenSchoolDistricts
 * directly. SaveAndContinueCommand stores both, then moves on to MainViewModel on the first run or
 * to HomeViewModel afterwards.
 */
using ObviDor.Services.SchoolDistricts;
using ObviDor.Services.UserSettings;
using ObviDor.ViewModels.Base;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ObviDor.ViewModels
{
    public class UserSettingsViewModel : ViewModelBase
    {
        private readonly IUserSettingsService _userSettingsService;
        private readonly ISchoolDistrictService _schoolDistrictService;

        private List<string> _schoolDistricts;

        /// <summary>
        /// Every district the site lists; UserSettingsView builds one row per district when it changes.
        /// </summary>
        public List<string> SchoolDistricts
        {
            get { return _schoolDistricts; }
            set { _schoolDistricts = value; RaisePropertyChanged(() => SchoolDistricts); }
        }

        /// <summary>
        /// The districts the user has chosen; each district's row adds or removes itself here.
        /// </summary>
        public List<string> ChosenSchoolDistricts { get; private set; } = new List<string>();

        private string _email;

        public string Email
        {
            get { return _email; }
            set { _email = value; RaisePropertyChanged(() => Email); }
        }

        /// <summary>
        /// The welcome shows until the settings have been saved once.
        /// </summary>
        public bool ShowFirstTimeMessage => !_userSettingsService.SettingsSaved;

        public ICommand SaveAndContinueCommand => new Command(async () => await SaveAndContinueAsync());

        public UserSettingsViewModel(IUserSettingsService userSettingsService, ISchoolDistrictService schoolDistrictService)
        {
            _userSettingsService = userSettingsService;
            _schoolDistrictService = schoolDistrictService;
        }

        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);

            Email = _userSettingsService.Email;
            // Settings deserializes a new list on each read, so toggling switches changes only
            // this copy until SaveAsync writes it back.
            ChosenSchoolDistricts = _userSettingsService.SchoolDistricts;
            // This is set after ChosenSchoolDistricts, because the rows built when this changes
            // read the chosen list to set their switches' starting state.
            SchoolDistricts = await _schoolDistrictService.GetSchoolDistricts();
        }

        private async Task SaveAndContinueAsync()
        {
            // Read before saving, since SaveAsync sets SettingsSaved and would turn this false.
            var firstRun = ShowFirstTimeMessage;
            await _userSettingsService.SaveAsync(Email, ChosenSchoolDistricts);

            // On the first run the main page is still the settings' NavigationPage, which MainView
            // replaces. Later saves make a new HomeView the root of the detail, with the message
            // as its parameter.
            if (firstRun)
                await NavigationService.NavigateToAsync<MainViewModel>();
            else
                await NavigationService.NavigateToAsync<HomeViewModel>("Your settings have been saved");
        }
    }
}
