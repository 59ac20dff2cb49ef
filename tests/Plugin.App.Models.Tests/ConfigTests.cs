/*
 * Checks with xUnit how GuestScreenConfig, AppSettings and ElectronicQueueSettings load and save
 * through Newtonsoft.Json. A full round trip keeps what was set, and an empty object yields the
 * defaults. The tests also cover the derived plugin session time with its lower limits, the two
 * properties that System.Text.Json leaves out, and camel-case queue keys, where a missing active
 * and sortOrder fall back to defaults.
 */
namespace Plugin.App.Models.Tests
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Plugin.App.Models.Config;
    using Plugin.App.Models.GuestScreen;
    using Xunit;

    public class ConfigTests
    {
        [Fact]
        public void SettingsFileKeepsWhatItWasGiven()
        {
            // PluginEnabled defaults to true, so false here shows that a non-default value
            // survives the trip.
            var config = new GuestScreenConfig { PluginEnabled = false };
            // The nested objects and their collections already exist on a new config, so the test
            // fills them in place without assigning any of them.
            config.UiConstants.GreetingText = "Hello";
            config.UiConstants.GreetingPromoImages.Add("promo.png");
            config.UiConstants.Promotions.Add(new Promotion());
            config.LoyaltySettings.BonusEarnEnabled = true;
            config.AppSettings.BuildName = "linux";
            config.AppSettings.SessionExpirationTimeMinutes = 90;
            config.AppSettings.ScreenPositioning.ScreenName = "DISPLAY2";
            config.AppSettings.Connections.Add(new AppConnection
            {
                TerminalId = Guid.NewGuid(),
                ComponentKey = "key",
                LastOnline = new DateTime(2026, 12, 1, 10, 0, 0, DateTimeKind.Utc),
                Disconnected = true,
                DeviceName = "hall",
            });
            // The dictionary entry is set by key, so a second entry under the same key would
            // replace this one rather than fail.
            config.ElectronicQueue.Loyalty.Tags["vip"] = new LoyaltyTagSettingsItem { SortOrder = 3, Active = false };

            var json = JsonConvert.SerializeObject(config);
            var loaded = JsonConvert.DeserializeObject<GuestScreenConfig>(json);

            Assert.False(loaded.PluginEnabled);
            Assert.Equal("hall", Assert.Single(loaded.AppSettings.Connections).DeviceName);
            Assert.Equal(90, loaded.AppSettings.SessionExpirationTimeMinutes);
            // Writing the loaded object again and comparing token trees with the first JSON shows
            // that loading and saving drops or changes none of the values set above.
            Assert.True(JToken.DeepEquals(JToken.Parse(json), JToken.Parse(JsonConvert.SerializeObject(loaded))));
        }

        [Fact]
        public void EmptySettingsFileGivesTheDefaults()
        {
            // An empty object assigns nothing, so every value checked below comes from the
            // constructors and property initialisers.
            var config = JsonConvert.DeserializeObject<GuestScreenConfig>("{}");

            Assert.True(config.PluginEnabled);
            Assert.True(config.AppSettings.Enabled);
            Assert.True(config.AppSettings.AutoConnectionOnStartup);
            Assert.Equal("windows", config.AppSettings.BuildName);
            Assert.Equal(5, config.AppSettings.QRCodeExpirationTime);
            Assert.Equal(400, config.AppSettings.SessionExpirationTimeMinutes);
            Assert.True(config.AppSettings.ScreenPositioning.WindowWithoutFront);
            // Collections load as empty and not as null, so callers can enumerate them without a
            // check.
            Assert.Empty(config.AppSettings.Connections);
            Assert.Empty(config.UiConstants.GreetingPromoImages);
            Assert.Empty(config.UiConstants.Promotions);
            Assert.Empty(config.ElectronicQueue.Loyalty.Tags);
            Assert.Empty(config.ElectronicQueue.OrderSources);
        }

        [Fact]
        public void SessionExpiryKeepsTheDefaultAndAddsAnHourForThePlugin()
        {
            var settings = JsonConvert.DeserializeObject<AppSettings>("{}");

            Assert.Equal(400, settings.SessionExpirationTimeMinutes);
            // The plugin value is the session value plus one hour: 400 + 60 = 460.
            Assert.Equal(460, settings.SessionExpirationTimeForPluginMinutes);
        }

        [Fact]
        public void SessionExpiryHasItsFloors()
        {
            // A stored 0 comes back as 2, so the session time has a floor of 2 minutes.
            Assert.Equal(2, JsonConvert.DeserializeObject<AppSettings>("{\"SessionExpirationTimeMinutes\": 0}").SessionExpirationTimeMinutes);
            // Adding an hour to 30 would give 90, yet 120 comes back, so the plugin time has a
            // higher floor of its own.
            Assert.Equal(120, JsonConvert.DeserializeObject<AppSettings>("{\"SessionExpirationTimeMinutes\": 30}").SessionExpirationTimeForPluginMinutes);
        }

        [Fact]
        public void SystemTextJsonWritesNeitherPluginTimeNorShortOrderNumber()
        {
            // ShowShortOrderNumber is set to true, so its absence below cannot come from the
            // property holding a default value.
            var json = System.Text.Json.JsonSerializer.Serialize(new AppSettings { ShowShortOrderNumber = true });

            Assert.Contains("SessionExpirationTimeMinutes", json);
            Assert.DoesNotContain("SessionExpirationTimeForPluginMinutes", json);
            Assert.DoesNotContain("ShowShortOrderNumber", json);
        }

        [Fact]
        public void QueueSettingsReadTheStaticContextJson()
        {
            // The keys are camel case while the properties are Pascal case, so the mapping from
            // one to the other is part of what is tested.
            var settings = JsonConvert.DeserializeObject<ElectronicQueueSettings>(@"{
                ""banners"": { ""rotationIntervalSec"": 10, ""items"": [ { ""url"": ""https://example.com/b.png"" } ] },
                ""visual"": { ""font"": { ""family"": ""system-ui"", ""color"": ""#1a1a1a"" } },
                ""loyalty"": { ""joinQr"": { ""url"": ""https://example.com/join"" },
                               ""tags"": { ""vip"": { ""iconUrl"": ""/vip.svg"", ""borderColor"": ""#CCC"", ""sortOrder"": 2, ""active"": false } } },
                ""orderSources"": { ""iiko"": { ""iconUrl"": ""/iiko.svg"", ""active"": false } }
            }");

            Assert.Equal(10, settings.Banners.RotationIntervalSec);
            Assert.Equal("https://example.com/b.png", Assert.Single(settings.Banners.Items).Url);
            Assert.Equal("#1a1a1a", settings.Visual.Font.Color);
            Assert.Equal("https://example.com/join", settings.Loyalty.JoinQr.Url);
            var vip = settings.Loyalty.Tags["vip"];
            Assert.Equal(("/vip.svg", "#CCC", 2, false), (vip.IconUrl, vip.BorderColor, vip.SortOrder, vip.Active));
            Assert.Equal("/iiko.svg", settings.OrderSources["iiko"].IconUrl);
            Assert.False(settings.OrderSources["iiko"].Active);
        }

        [Fact]
        public void QueueSettingsWithoutActiveOrSortOrderLoadAsActiveAndZero()
        {
            var settings = JsonConvert.DeserializeObject<ElectronicQueueSettings>(
                @"{ ""loyalty"": { ""tags"": { ""welcome"": {} } }, ""orderSources"": { ""kiosk"": {} } }");

            // A tag given as an empty object loads as active with sort order 0, and an order
            // source without the key also loads as active.
            Assert.True(settings.Loyalty.Tags["welcome"].Active);
            Assert.Equal(0, settings.Loyalty.Tags["welcome"].SortOrder);
            Assert.True(settings.OrderSources["kiosk"].Active);
        }
    }
}
