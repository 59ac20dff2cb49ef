/*
 * Describes the static look of the electronic queue screen as a tree of Newtonsoft-mapped classes:
 * a root context holding banners, visual styling, loyalty tags with a join QR, order-source icons
 * and order-card switches. Each nested object is created on construction, so a new instance has no
 * null branches. Every JSON key is named explicitly in camelCase through JsonProperty, so renaming
 * a C# property does not change the wire format. QueueOrderSummary and the Simplified classes
 * carry no JSON names and pair a reduced kitchen order with a reduced base order.
 */
namespace Plugin.App.Models.ElectronicQueue
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Статический контекст: ресторан, терминал, оформление (баннеры, шрифт, цвета, источники заказов, QR).
    ///
    /// Полный JSON пакета (POST /update/static):
    /// {
    ///   "terminalId": "guid",
    ///   "componentKey": "guid" | null,
    ///   "staticContextHash": "0f155429" | null,
    ///   "screenSettings": { "rotationSeconds": 60, "pictureIds": [] },
    ///   "serverTime": "2026-02-19T13:42:03Z",
    ///   "banners": { "rotationIntervalSec": 10, "items": [ { "url": "https://example.com/banner.png", "validFrom": null, "validTo": null } ] },
    ///   "visual": { "font": { "family": "system-ui, sans-serif", "color": "#1a1a1a" }, "queueBlocks": { "inProgress": { "header": { "color": null }, "background": {}, "content": {} }, "ready": { ... } } },
    ///   "loyalty": { "joinQr": { "url": "https://example.com/join" }, "tags": { "tag_standard": { "borderColor": "#CCCCC5" } } },
    ///   "orderSources": { "iiko": { "iconUrl": "/static/picons/iiko.svg" } },
    ///   "orderCard": { "showGuestName": false, "showOrderSource": false }
    /// }
    ///
    /// Полный JSON пакета (POST /update/screen-settings/dynamic):
    /// {
    ///    "terminalId": "guid",
    ///   "componentKey": "guid" | null,
    ///   "staticContextHash": "d90aea82" | null,
    ///   "screenSettings": { "rotationSeconds": 60, "pictureIds": [] },
    ///   "serverTime": "2026-02-19T13:42:03Z",
    /// }
    /// </summary>
    public class ElectronicQueueStaticContext
    {
        /// <summary>Баннеры: матрица по времени.</summary>
        [JsonProperty("banners")]
        public ElectronicQueueBanners Banners { get; set; } = new ElectronicQueueBanners();

        /// <summary>Визуал: шрифт, цвета блоков.</summary>
        [JsonProperty("visual")]
        public ElectronicQueueVisual Visual { get; set; } = new ElectronicQueueVisual();

        /// <summary>Лояльность: QR и метки гостей.</summary>
        [JsonProperty("loyalty")]
        public ElectronicQueueLoyaltyContext Loyalty { get; set; } = new ElectronicQueueLoyaltyContext();

        /// <summary>Источники заказов: код → иконка.</summary>
        [JsonProperty("orderSources")]
        public Dictionary<string, OrderSourceItem> OrderSources { get; set; } = new Dictionary<string, OrderSourceItem>();

        /// <summary>Поля карточки заказа.</summary>
        [JsonProperty("orderCard")]
        public ElectronicQueueOrderCard OrderCard { get; set; } = new ElectronicQueueOrderCard();
    }

    /// <summary>
    /// Same shape as ElectronicQueueLoyaltySettings in the config, except that its tag values are
    /// the base LoyaltyTagItem, without the sortOrder and active fields that the settings subclass
    /// adds.
    /// </summary>
    public class ElectronicQueueLoyaltyContext
    {
        [JsonProperty("joinQr")]
        public LoyaltyJoinQr JoinQr { get; set; } = new LoyaltyJoinQr();

        /// <summary>Метки программы лояльности: код метки → визуал.</summary>
        [JsonProperty("tags")]
        public Dictionary<string, LoyaltyTagItem> Tags { get; set; } = new Dictionary<string, LoyaltyTagItem>();
    }

    /// <summary>
    /// RotationIntervalSec stays 0 if the key is absent, and Items starts empty rather than null.
    /// </summary>
    public class ElectronicQueueBanners
    {
        [JsonProperty("rotationIntervalSec")]
        public int RotationIntervalSec { get; set; }

        [JsonProperty("items")]
        public List<BannerItem> Items { get; set; } = new List<BannerItem>();
    }

    public class BannerItem
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// Both bounds are nullable, so a JSON null or a missing key leaves them unset instead of
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("validFrom")]
        public DateTime? ValidFrom { get; set; }

        [JsonProperty("validTo")]
        public DateTime? ValidTo { get; set; }
    }

    public class ElectronicQueueVisual
    {
        [JsonProperty("font")]
        public AppFont Font { get; set; } = new AppFont();

        [JsonProperty("queueBlocks")]
        public ElectronicQueueBlocks QueueBlocks { get; set; } = new ElectronicQueueBlocks();
    }

    /// <summary>
    /// Family and Color are passed through as raw strings, for example a CSS font stack and a hex
    /// colour, with no parsing here.
    /// </summary>
    public class AppFont
    {
        [JsonProperty("family")]
        public string Family { get; set; }

        [JsonProperty("color")]
        public string Color { get; set; }
    }

    /// <summary>
    /// Holds one style per queue list, matching the InProgress and Ready lists of
    /// ElectronicQueueState.
    /// </summary>
    public class ElectronicQueueBlocks
    {
        [JsonProperty("inProgress")]
        public QueueBlockStyle InProgress { get; set; } = new QueueBlockStyle();

        [JsonProperty("ready")]
        public QueueBlockStyle Ready { get; set; } = new QueueBlockStyle();
    }

    public class QueueBlockStyle
    {
        [JsonProperty("header")]
        public QueueBlockHeader Header { get; set; } = new QueueBlockHeader();

        [JsonProperty("background")]
        public QueueBlockBackground Background { get; set; } = new QueueBlockBackground();

        [JsonProperty("content")]
        public QueueBlockContent Content { get; set; } = new QueueBlockContent();
    }

    /// <summary>
    /// An empty JSON object, such as a background sent as {}, yields an instance whose Color is
    /// null.
    /// </summary>
    public class QueueBlockHeader
    {
        [JsonProperty("color")]
        public string Color { get; set; }
    }

    public class QueueBlockBackground
    {
        [JsonProperty("color")]
        public string Color { get; set; }
    }

    public class QueueBlockContent
    {
        [JsonProperty("color")]
        public string Color { get; set; }
    }

    public class LoyaltyJoinQr
    {
        [JsonProperty("url")]
        public string Url { get; set; }
    }

    /// <summary>
    /// Base class of LoyaltyTagSettingsItem; the dictionary key, such as tag_standard, is the tag
    /// code and is not a field here.
    /// </summary>
    public class LoyaltyTagItem
    {
        [JsonProperty("iconUrl")]
        public string IconUrl { get; set; }

        [JsonProperty("borderColor")]
        public string BorderColor { get; set; }
    }

    /// <summary>
    /// Base class of OrderSourceSettingsItem, which adds an active flag; it is keyed by source
    /// code, such as iiko, in OrderSources.
    /// </summary>
    public class OrderSourceItem
    {
        [JsonProperty("iconUrl")]
        public string IconUrl { get; set; }
    }

    /// <summary>
    /// Both switches default to false, so a payload without orderCard or without its keys leaves
    /// both switches off.
    /// </summary>
    public class ElectronicQueueOrderCard
    {
        [JsonProperty("showGuestName")]
        public bool ShowGuestName { get; set; }

        [JsonProperty("showOrderSource")]
        public bool ShowOrderSource { get; set; }
    }
    /// <summary>
    /// Neither member is initialised, so either may be null until it is assigned.
    /// </summary>
    public sealed class QueueOrderSummary
    {
        public SimplifiedKitchenOrder KitchenOrder { get; set; }
        public SimplifiedBaseOrder BaseOrder { get; set; }
    }
    public sealed class SimplifiedKitchenOrder
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Items starts as an empty list, so callers can add to it straight away.
        /// </summary>
        public List<SimplifiedKitchenOrderItem> Items { get; set; } = new List<SimplifiedKitchenOrderItem>();
    }

    public sealed class SimplifiedKitchenOrderItem
    {
        /// <summary>
        /// Status uses the front API enum; the four numbered begin times, the estimated start and
        /// the completion time are nullable and stay null until set.
        /// </summary>
        public Resto.Front.Api.Data.Kitchen.KitchenOrderItemProcessingStatus ProcessingStatus { get; set; }
        public DateTime? Processing1BeginTime { get; set; }
        public DateTime? Processing2BeginTime { get; set; }
        public DateTime? Processing3BeginTime { get; set; }
        public DateTime? Processing4BeginTime { get; set; }
        public DateTime? EstimatedCookingBeginTime { get; set; }
        public DateTime? ProcessingCompleteTime { get; set; }
    }

    public sealed class SimplifiedBaseOrder
    {
        public Guid Id { get; set; }
        public string Number { get; set; }
        public string OriginName { get; set; }
        /// <summary>
        /// OpenTime is always present as a DateTime, while BillTime stays null for an order that
        /// has none.
        /// </summary>
        public DateTime OpenTime { get; set; }
        public DateTime? BillTime { get; set; }
        /// <summary>
        /// ClientId, GuestName and LoyaltyTag match the fields of the same names on QueueOrderItem.
        /// </summary>
        public Guid? ClientId { get; set; }
        public string GuestName { get; set; }
        public string LoyaltyTag { get; set; }
    }
}
