/*
 * Stores the last entered username and password as app settings through the cross-platform
 * settings plugin and reads them back, giving an empty string when nothing is stored yet.
 */
using Plugin.Settings.Abstractions;
using Plugin.Settings;

namespace SmokeSchoolTest.Utils
{
    public static class Settings
    {
        /// <summary>
        /// Fetched on every access rather than cached.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        public static string LastUsername
        {
            get
            {
                // The key is the property name, so renaming the property loses previously stored
                // values.
                return AppSettings.GetValueOrDefault(nameof(LastUsername), string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(LastUsername), value);
            }
        }

        public static string LastPassword
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(LastPassword), string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(LastPassword), value);
            }
        }
    }
}
