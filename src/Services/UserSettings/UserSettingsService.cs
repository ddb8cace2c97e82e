/*
 * Wraps the static Settings. The getters read straight through, and SaveAsync writes the email and
 * districts, sets the saved flag, then persists the application properties.
 */
using ObviDor.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ObviDor.Services.UserSettings
{
    public class UserSettingsService : IUserSettingsService
    {
        public bool SettingsSaved => Settings.SettingsSaved;
        public string Email => Settings.Email;
        public List<string> SchoolDistricts => Settings.SchoolDistricts;

        public Task SaveAsync(string email, List<string> schoolDistricts)
        {
            Settings.Email = email;
            Settings.SchoolDistricts = schoolDistricts;
            // Once this is set, App opens on MainViewModel at later starts.
            Settings.SettingsSaved = true;
            return Application.Current.SavePropertiesAsync();
        }
    }
}
