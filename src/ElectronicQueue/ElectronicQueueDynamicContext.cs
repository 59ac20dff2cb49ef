namespace Plugin.App.Models.ElectronicQueue
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// Динамический контекст: события статусов заказов.
    ///
    /// Полный JSON пакета (POST /update/dynamic):
    /// {
    ///   "terminalId": "guid",
    ///   "componentKey": "guid" | null,
    ///   "staticContextHash": "a1b2c3d4",
    ///   "queue": {
    ///     "inProgress": [
    ///       { "id": "uuid", "number": "3432", "orderSource": "iiko", "guestName": "Имя", "loyaltyTag": null, "statusChangedAt": "2026-03-04T12:00:00Z" }
    ///     ],
    ///     "ready": []
    ///   }
    /// }
    /// </summary>
    public class ElectronicQueueDynamicContext
    {
        /// <summary>
        /// Guid.Empty is sent when no terminal is set, since Guid is not nullable.
        /// </summary>
        [JsonProperty("terminalId")]
        public Guid TerminalId { get; set; }

        /// <summary>
        /// May be null in the packet.
        /// </summary>
        [JsonProperty("componentKey")]
        public string ComponentKey { get; set; }

        /// <summary>
        /// Lets the receiver tell whether the static context it holds is the one this update was
        /// built against.
        /// </summary>
        [JsonProperty("staticContextHash")]
        public string StaticContextHash { get; set; }

        /// <summary>Блоки Приготовление / Готов.</summary>
        [JsonProperty("queue")]
        public ElectronicQueueState Queue { get; set; } = new ElectronicQueueState();
    }

    /// <summary>
    /// Очередь: в приготовлении и готовы.
    /// </summary>
    public class ElectronicQueueState
    {
        /// <summary>
        /// Inside this file InProgress and Ready are never nulled, but a JSON "inProgress": null
        /// would leave it null, and then this returns null rather than an empty array. A null Ready
        /// only drops the ready IDs. The result lists in-progress IDs first, then ready ones, and
        /// duplicates are kept.
        /// </summary>
        [JsonIgnore]
        public Guid[] KithenOrderIds => InProgress?.Select(x => x.KitchenOrderId)
            .Concat(Ready?.Select(x => x.KitchenOrderId) ?? Enumerable.Empty<Guid>())
            .ToArray();

        [JsonProperty("inProgress")]
        public List<QueueOrderItem> InProgress { get; set; } = new List<QueueOrderItem>();

        [JsonProperty("ready")]
        public List<QueueOrderItem> Ready { get; set; } = new List<QueueOrderItem>();
    }

    public class QueueOrderItem
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }  // уникальный номер заказа

        [JsonProperty("number")]
        public string Number { get; set; } // номер заказа

        [JsonProperty("orderSource")]
        public string OrderSource { get; set; }

        [JsonProperty("guestName")]
        public string GuestName { get; set; }

        [JsonProperty("loyaltyTag")]
        public string LoyaltyTag { get; set; }

        /// <summary>
        /// Newtonsoft keeps the Kind it parses, so a trailing "Z" in the string gives a UTC value.
        /// </summary>
        [JsonProperty("statusChangedAt")]
        public DateTime StatusChangedAt { get; set; }

        /// <summary>
        /// Not serialized, so it is never sent with the queue packet and must be filled in locally
        /// for each item. Without it, the item contributes Guid.Empty to KithenOrderIds.
        /// </summary>
        [JsonIgnore]
        public Guid KitchenOrderId { get; set; } // для сопоставления с киоском

        /// <summary>
        /// Not serialized. Null means the order has no client attached.
        /// </summary>
        [JsonIgnore]
        public Guid? ClientId { get; set; } // для сопоставления с киоском
    }
}
