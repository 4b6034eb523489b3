/*
 * ACH transaction as returned by the gateway. It adds bank, status and creation fields to the
 * shared transaction fields.
 */
using Newtonsoft.Json;

namespace SolveTia.Clearent.Response
{
    public class CheckTransaction : Transaction
    {
        [JsonProperty("status")]
        public string Status { get; set; }

       
        [JsonProperty("routing-number")]
        public string RoutingNumber { get; set; }
       
        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

      
        [JsonProperty("account-type")]
        public string AccountType { get; set; }

       
        [JsonProperty("standard-entry-class-code")]
        public string StandardEntryClassCode { get; set; }
       
        [JsonProperty("individual-name")]
        public string IndividualName { get; set; }
      
        [JsonProperty("created")]
        public string Created { get; set; }
      
        [JsonProperty("provider-transaction-id")]
        public string ProviderTransactionId { get; set; }
        /// <summary>
        /// Exposes the provider transaction id under the name CheckTransactionResult reads.
        /// </summary>
        public string AuthCode => ProviderTransactionId;

        /// <summary>
        /// True only when Status is exactly "PENDING", with case counted; a null Status makes this
        /// throw.
        /// </summary>
        public bool IsSuccessfulAchTransaction => Status.Equals(ClearentResponse.Constants.AchStatus.Pending);
    }    
}
