namespace Plugin.App.Models.Config
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Plugin.App.Models.ElectronicQueue;

    /// <summary>
    /// Настройки статического контекста электронной очереди (сохраняются в JSON).
    /// Формат см. в классе ElectronicQueueStaticContext. По умолчанию пустые.
    /// </summary>
    public class ElectronicQueueSettings
    {
        /// <summary>Баннеры: матрица по времени.</summary>
        [JsonProperty("banners")]
        public ElectronicQueueBanners Banners { get; set; } = new ElectronicQueueBanners();

        /// <summary>Визуал: шрифт, цвета блоков.</summary>
        [JsonProperty("visual")]
        public ElectronicQueueVisual Visual { get; set; } = new ElectronicQueueVisual();

        /// <summary>Лояльность: QR и метки гостей.</summary>
        [JsonProperty("loyalty")]
        public ElectronicQueueLoyaltySettings Loyalty { get; set; } = new ElectronicQueueLoyaltySettings();

        /// <summary>Источники заказов: код → иконка.</summary>
        [JsonProperty("orderSources")]
        public Dictionary<string, OrderSourceSettingsItem> OrderSources { get; set; } = new Dictionary<string, OrderSourceSettingsItem>();

        /// <summary>Поля карточки заказа.</summary>
        [JsonProperty("orderCard")]
        public ElectronicQueueOrderCard OrderCard { get; set; } = new ElectronicQueueOrderCard();
    }

    /// <summary>
    /// Настройки лояльности для статического контекста очереди: QR и метки.
    /// </summary>
    public class ElectronicQueueLoyaltySettings
    {
        /// <summary>QR-код на вступление в программу лояльности.</summary>
        [JsonProperty("joinQr")]
        public LoyaltyJoinQr JoinQr { get; set; } = new LoyaltyJoinQr();

        /// <summary>Метки: код метки (например welcome, vip) → визуал (иконка, граница).</summary>
        [JsonProperty("tags")]
        public Dictionary<string, LoyaltyTagSettingsItem> Tags { get; set; } = new Dictionary<string, LoyaltyTagSettingsItem>();
    }

    /// <summary>
    /// Настройки метки лояльности (визуал в статическом контексте очереди).
    /// </summary>
    public class LoyaltyTagSettingsItem : LoyaltyTagItem
    {
        /// <summary>
        /// Without a value this is 0, so unsorted tags tie with each other.
        /// </summary>
        [JsonProperty("sortOrder")]
        public int SortOrder { get; set; }

        /// <summary>
        /// Defaults to true, so a saved tag that has no "active" key loads as active.
        /// </summary>
        [JsonProperty("active")]
        public bool Active { get; set; } = true;
    }

    /// <summary>
    /// Настройки источника заказа (иконка в статическом контексте очереди).
    /// </summary>
    public class OrderSourceSettingsItem : OrderSourceItem
    {
        /// <summary>
        /// Defaults to true, so a source missing from older JSON is still treated as active.
        /// </summary>
        [JsonProperty("active")]
        public bool Active { get; set; } = true;
    }
}
