/*
 * Fields shared by card and ACH transaction results. DisplayMessage feeds the gateway's failure
 * messages, and PurchaseOrder supplies the charge key.
 */
namespace SolveTia.Clearent.Response
{
    using System;
    using Newtonsoft.Json;

    public class Transaction
    {
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("display-message")]
        public string DisplayMessage { get; set; }

        [JsonProperty("software-type")]
        public string SoftwareType { get; set; }

        /// <summary>
        /// Nullable, so an absent key stays null instead of false.
        /// </summary>
        [JsonProperty("check-field-duplicate")]
        public bool? CheckFieldDuplicate { get; set; }

        [JsonProperty("order-id")]
        public string OrderId { get; set; }

        [JsonProperty("purchase-order")]
        public string PurchaseOrder { get; set; }
    }
}
