/*
 * Reads the user's stored email and chosen districts, and saves both while marking the settings as
 * saved.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObviDor.Services.UserSettings
{
    public interface IUserSettingsService
    {
        bool SettingsSaved { get; }
        string Email { get; }
        List<string> SchoolDistricts { get; }

        Task SaveAsync(string email, List<string> schoolDistricts);
    }
}
