/*
 * Checks that Recomendation loads its camel-case JSON with Newtonsoft.Json and writes it back
 * character for character, keeping the price exact and the weight as a string.
 */
namespace Plugin.App.Models.Tests
{
    using System.Globalization;
    using Newtonsoft.Json;
    using Plugin.App.Models.GuestScreen;
    using Xunit;

    public class RecomendationTests
    {
        [Fact]
        public void RecommendationKeepsAnExactPriceAndStringWeight()
        {
            const string json = @"{""name"":""Cake"",""tags"":[""sweet""],""imageUrl"":""/cake.png"",""price"":199.90,""weight"":""250"",""weightType"":""g""}";

            var recomendation = JsonConvert.DeserializeObject<Recomendation>(json);

            Assert.Equal(("Cake", "sweet", "/cake.png", "250", "g"),
                (recomendation.Name, Assert.Single(recomendation.Tags), recomendation.ImageUrl, recomendation.Weight, recomendation.WeightType));
            // The price keeps both decimal places: 199.90, not 199.9.
            Assert.Equal("199.90", recomendation.Price.ToString(CultureInfo.InvariantCulture));
            // An exact string match also fixes the property order and the number format of the
            // written JSON.
            Assert.Equal(json, JsonConvert.SerializeObject(recomendation));
        }
    }
}
