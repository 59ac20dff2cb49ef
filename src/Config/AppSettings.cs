/*
 * Holds the guest-screen application settings with their defaults, clamping the session lifetime
 * on assignment and deriving a second, plugin lifetime from it, so readers always get values at or
 * above the floors set by the constants.
 */
namespace Plugin.App.Models.Config
{
    using System.Collections.Generic;
    using System.Text.Json.Serialization;
    using ReactiveUI;

    public class AppSettings
    {
        private const int MinSessionMinutes = 2;
        private const int MinPluginMinutes = 120;
        private const int PluginExtraMinutes = 60;

        private int _sessionExpirationTimeMinutes = 400;

        public bool ShowShortOrderNumber;

        public string BuildName { get; set; } = "windows";

        public int QRCodeExpirationTime { get; set; } = 5;

        public bool Enabled { get; set; } = true;

        public bool AutoConnectionOnStartup { get; set; } = true;

        public ScreenPositioning ScreenPositioning { get; set; } = new ScreenPositioning();

        /// <summary>
        /// Список подключений к Guest Screen.
        /// </summary>
        public List<AppConnection> Connections { get; set; } = new List<AppConnection>();

        public int SessionExpirationTimeMinutes
        {
            get => _sessionExpirationTimeMinutes;
            // Any value below 2, including zero or negatives, is stored as 2, while 400 stays 400.
            set => _sessionExpirationTimeMinutes = System.Math.Max(MinSessionMinutes, value);
        }

        [JsonIgnore]
        public int SessionExpirationTimeForPluginMinutes
        {
            get
            {
                // Adds 60 minutes with a floor of 120: the default 400 gives 460, while 30 gives
                // 90, which is raised to 120.
                return System.Math.Max(MinPluginMinutes, SessionExpirationTimeMinutes + PluginExtraMinutes);
            }
        }
    }
}
