namespace Plugin.App.Models.Config
{
    /// <summary>
    /// Конфигурация отображения Guest Screen.
    /// </summary>
    public class GuestScreenConfig
    {
        /// <summary>
        /// Independent of AppSettings.Enabled, which also defaults to true.
        /// </summary>
        public bool PluginEnabled { get; set; } = true;
        public UiConstants UiConstants { get; set; } = new UiConstants();
        public LoyaltySettings LoyaltySettings { get; set; } = new LoyaltySettings();
        public AppSettings AppSettings { get; set; } = new AppSettings();

        /// <summary>Настройки электронной очереди (статический контекст: баннеры, шрифт, цвета).</summary>
        public ElectronicQueueSettings ElectronicQueue { get; set; } = new ElectronicQueueSettings();
    }
}
