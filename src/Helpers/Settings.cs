using Newtonsoft.Json;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ObviDor.Helpers
{
    /// <summary>
    /// The user's stored settings, kept in the application's properties, which the phone persists.
    /// </summary>
    public static class Settings
    {
        private static IDictionary<string, object> Properties => Application.Current.Properties;

        public static string Email
        {
            get => Get<string>(nameof(Email));
            set => Properties[nameof(Email)] = value;
        }

        // Stored as JSON text, since the phone persists only plain values.
        public static List<string> SchoolDistricts
        {
            get => JsonConvert.DeserializeObject<List<string>>(Get<string>(nameof(SchoolDistricts)) ?? "[]");
            set => Properties[nameof(SchoolDistricts)] = JsonConvert.SerializeObject(value);
        }

        public static bool SettingsSaved
        {
            get => Get<bool>(nameof(SettingsSaved));
            set => Properties[nameof(SettingsSaved)] = value;
        }

        private static T Get<T>(string key)
        {
            return Properties.TryGetValue(key, out var value) ? (T)value : default(T);
        }
    }
}
