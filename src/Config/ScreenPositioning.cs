namespace Plugin.App.Models.Config
{
    /// <summary>
    /// Where to show Guest Screen
    /// </summary>
    public class ScreenPositioning
    {
        /// <summary>
        /// Screen name for Guest Screen.
        /// </summary>
        public string ScreenName { get; set; }

        /// <summary>
        /// Window without front
        /// </summary>
        public bool WindowWithoutFront { get; set; } = true;
    }
}
