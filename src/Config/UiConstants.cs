namespace Plugin.App.Models.Config
{
    using System.Collections.Generic;
    using Plugin.App.Models.GuestScreen;

    /// <summary>
    /// Класс задает константы, которые отображаются на экранах Гостя
    /// </summary>
    public class UiConstants
    {
        public string AnonymousGreetingText { get; set; }

        public string AnonymousLoyaltyText { get; set; }

        /// <summary>
        /// Данные для QR-кода анонимного гостя в формате json.
        /// </summary>
        public string AnonymousQrData { get; set; }

        /// <summary>
        /// Shown to a guest who has been identified, as opposed to the Anonymous texts.
        /// </summary>
        public string ClientGreetingMessage { get; set; }

        public string GreetingText { get; set; }
        /// <summary>
        /// Created empty so callers can add images without checking for null. JSON null would
        /// replace it with null.
        /// </summary>
        public List<string> GreetingPromoImages { get; set; } = new List<string>();
        public string GreetingLogoImage { get; set; }

        /// <summary>
        /// Promotions — list of promotion cards.
        /// </summary>
        public List<Promotion> Promotions { get; set; } = new List<Promotion>();
    }
}
