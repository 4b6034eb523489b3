/*
 * Stored card token details from the token endpoints: address-verification fields, card type,
 * expiry, last four digits, status, use count and identifiers.
 */
namespace SolveTia.Clearent.Response
{
    using System;
    using Newtonsoft.Json;

    public class TokenResponse
    {
        [JsonProperty("avs-address")]
        public string AvsAddress { get; set; }

        [JsonProperty("avs-result-code")]
        public string AvsResultCode { get; set; }

        [JsonProperty("avs-zip")]
        public string AvsZip { get; set; }

        [JsonProperty("card-type")]
        public string CardType { get; set; }

        /// <summary>
        /// Parsed as a DateTime, so a value that does not parse fails deserialization; Updated
        /// stays a raw string.
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("exp-date")]
        public string ExpDate { get; set; }

        [JsonProperty("last-four-digits")]
        public string LastFourDigits { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Kept as a string, so the count is not parsed.
        /// </summary>
        [JsonProperty("times-used")]
        public string TimesUsed { get; set; }

        [JsonProperty("token-id")]
        public string TokenId { get; set; }

        [JsonProperty("updated")]
        public string Updated { get; set; }
    }
}
