/*
 * Maps a recommended dish card to camelCase JSON keys through Newtonsoft.
 */
namespace Plugin.App.Models.GuestScreen
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Рекомендация "Вам может понравиться"
    /// </summary>
    public class Recomendation
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("tags")]
        public List<string> Tags { get; set; }

        [JsonProperty("imageUrl")]
        public string ImageUrl { get; set; }

        [JsonProperty("price")]
        public decimal Price { get; set; }

        /// <summary>
        /// Weight is a string read together with WeightType, for example 250 with g for grams; Tags
        /// stays null when its key is absent.
        /// </summary>
        [JsonProperty("weight")]
        public string Weight { get; set; }

        /// <summary>
        /// Тип веса: "g" — граммы, "ml" — миллилитры
        /// </summary>
        [JsonProperty("weightType")]
        public string WeightType { get; set; }
    }
}
