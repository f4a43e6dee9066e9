using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace SmokeSchoolTest.Helpers
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings    {
        /// <summary>
        /// The store is read on every access, so each call goes to the current platform settings.
        /// </summary>
        private static ISettings AppSettings    {
            get    {                return CrossSettings.Current;            }        }

        public static string GeneralSettings    {            get            {
                // When no value has been saved yet, "yes" is returned, and nothing is written to
                // the store.
                return AppSettings.GetValueOrDefault("GeneralSettings", "yes");            }            set            {
                AppSettings.AddOrUpdateValue("GeneralSettings", value);
            }        }
    }
}
