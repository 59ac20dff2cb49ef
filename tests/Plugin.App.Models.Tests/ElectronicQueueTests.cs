/*
 * Tests the electronic-queue packet models with xUnit and Newtonsoft.Json. A static and a dynamic
 * packet are each parsed and written back, then compared key by key with the input. Further tests
 * show that kitchen order and client ids never reach the JSON, and that
 * ElectronicQueueState.KithenOrderIds joins the in-progress ids and then the ready ids.
 */
namespace Plugin.App.Models.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Plugin.App.Models.ElectronicQueue;
    using Xunit;

    public class ElectronicQueueTests
    {
        /// <summary>
        /// The header keys terminalId, componentKey, staticContextHash, screenSettings and
        /// serverTime are read, but the static context does not write them back, as the key list
        /// checked below shows.
        /// </summary>
        private const string StaticPacket = @"{
          ""terminalId"": ""6f1c2a9e-3b4d-4e5f-8a7b-1c2d3e4f5a6b"",
          ""componentKey"": null,
          ""staticContextHash"": ""0f155429"",
          ""screenSettings"": { ""rotationSeconds"": 60, ""pictureIds"": [] },
          ""serverTime"": ""2026-02-19T13:42:03Z"",
          ""banners"": { ""rotationIntervalSec"": 10, ""items"": [ { ""url"": ""https://example.com/banner.png"", ""validFrom"": null, ""validTo"": null } ] },
          ""visual"": { ""font"": { ""family"": ""system-ui, sans-serif"", ""color"": ""#1a1a1a"" },
                        ""queueBlocks"": { ""inProgress"": { ""header"": { ""color"": null }, ""background"": {}, ""content"": {} },
                                           ""ready"": { ""header"": { ""color"": ""#00aa00"" }, ""background"": {}, ""content"": {} } } },
          ""loyalty"": { ""joinQr"": { ""url"": ""https://example.com/join"" }, ""tags"": { ""tag_standard"": { ""iconUrl"": null, ""borderColor"": ""#CCCCC5"" } } },
          ""orderSources"": { ""iiko"": { ""iconUrl"": ""/static/picons/iiko.svg"" } },
          ""orderCard"": { ""showGuestName"": false, ""showOrderSource"": false }
        }";

        /// <summary>
        /// The dynamic context writes back every key of this packet, header keys included, so the
        /// whole text must round-trip.
        /// </summary>
        private const string DynamicPacket = @"{
          ""terminalId"": ""6f1c2a9e-3b4d-4e5f-8a7b-1c2d3e4f5a6b"",
          ""componentKey"": ""0b8e7d6c-5a4b-4c3d-9e2f-1a0b9c8d7e6f"",
          ""staticContextHash"": ""a1b2c3d4"",
          ""queue"": {
            ""inProgress"": [
              { ""id"": ""d3c1e2f4-0a1b-4c2d-8e3f-5a6b7c8d9e0f"", ""number"": ""3432"", ""orderSource"": ""iiko"", ""guestName"": ""Имя"", ""loyaltyTag"": null, ""statusChangedAt"": ""2026-03-04T12:00:00Z"" }
            ],
            ""ready"": []
          }
        }";

        [Fact]
        public void StaticPacketParsesAndIsWrittenBackWithTheSameKeys()
        {
            var input = JObject.Parse(StaticPacket);
            var context = input.ToObject<ElectronicQueueStaticContext>();

            Assert.Equal("#CCCCC5", context.Loyalty.Tags["tag_standard"].BorderColor);
            Assert.Null(context.Banners.Items[0].ValidFrom);
            Assert.Null(context.Banners.Items[0].ValidTo);
            // A background given as {} loads as an object whose color is null and not as a null
            // reference.
            Assert.NotNull(context.Visual.QueueBlocks.InProgress.Background);
            Assert.Null(context.Visual.QueueBlocks.InProgress.Background.Color);
            Assert.Equal("#00aa00", context.Visual.QueueBlocks.Ready.Header.Color);

            var output = JObject.FromObject(context);
            // Only the five body sections are written, in this order.
            Assert.Equal(new[] { "banners", "visual", "loyalty", "orderSources", "orderCard" }, NamesOf(output));
            // The visual section is left out of the comparison because the output adds keys the
            // input lacked, such as color on an empty background.
            foreach (var key in new[] { "banners", "loyalty", "orderSources", "orderCard" })
            {
                Assert.True(JToken.DeepEquals(input[key], output[key]), key);
            }

            // The empty background of the ready block is written with a single color key.
            Assert.Equal(new[] { "color" }, NamesOf((JObject)output["visual"]["queueBlocks"]["ready"]["background"]));
        }

        [Fact]
        public void DynamicPacketParsesAndIsWrittenBackWithTheSameKeys()
        {
            var context = JsonConvert.DeserializeObject<ElectronicQueueDynamicContext>(DynamicPacket);

            var item = Assert.Single(context.Queue.InProgress);
            Assert.Equal("3432", item.Number);
            // The Z suffix in statusChangedAt makes the value load with Utc kind, so it is written
            // back with the same suffix.
            Assert.Equal(DateTimeKind.Utc, item.StatusChangedAt.Kind);
            Assert.Equal(new DateTime(2026, 3, 4, 12, 0, 0, DateTimeKind.Utc), item.StatusChangedAt);
            Assert.True(JToken.DeepEquals(JObject.Parse(DynamicPacket), JObject.Parse(JsonConvert.SerializeObject(context))));
        }

        [Fact]
        public void KitchenOrderAndClientIdsStayLocal()
        {
            // Fresh Guids mean that a text search for them can match only if the serializer wrote
            // them.
            var item = new QueueOrderItem { KitchenOrderId = Guid.NewGuid(), ClientId = Guid.NewGuid() };

            var json = JsonConvert.SerializeObject(new ElectronicQueueDynamicContext { Queue = { Ready = { item } } });

            Assert.DoesNotContain(item.KitchenOrderId.ToString(), json);
            Assert.DoesNotContain(item.ClientId.ToString(), json);
            // The derived id list is kept out of the JSON as well.
            Assert.DoesNotContain("KithenOrderIds", json);
        }

        [Fact]
        public void KitchenOrderIdsListInProgressThenReady()
        {
            // b is in both lists, so it is listed twice: a, b from in-progress and then b from
            // ready, with no de-duplication.
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            var state = new ElectronicQueueState
            {
                InProgress = Items(a, b),
                Ready = Items(b),
            };

            Assert.Equal(new[] { a, b, b }, state.KithenOrderIds);
            state.Ready = null;
            Assert.Equal(new[] { a, b }, state.KithenOrderIds);
            state.InProgress = null;
            // With both lists null, the result is null and not an empty sequence.
            Assert.Null(state.KithenOrderIds);
        }

        private static string[] NamesOf(JObject obj) => obj.Properties().Select(p => p.Name).ToArray();

        /// <summary>
        /// The items carry only KitchenOrderId, which is all that KithenOrderIds reads.
        /// </summary>
        private static List<QueueOrderItem> Items(params Guid[] kitchenOrderIds) =>
            kitchenOrderIds.Select(id => new QueueOrderItem { KitchenOrderId = id }).ToList();
    }
}
