/*
 * Card charge request body: the shared amount, order id and type, plus card token, four-character
 * expiry, legacy-token flag, description and customer id, all under hyphenated JSON keys.
 */
using Newtonsoft.Json;

namespace SolveTia.Clearent.Request
{
    public class ClearentCreditTransaction : ClearentTransactionBase
    {       
        [JsonProperty("card")]
        public string Card { get; set; }
                
        [JsonProperty("exp-date")]
        public string ExpDate { get; set; }
        
        [JsonProperty("merchant-legacy-token")]
        public bool MerchantLegacyToken { get; set; }
       
        [JsonProperty("description")]
        public string Description { get; set; }
        
        [JsonProperty("customer-id")]
        public string CustomerId { get; set; }
    }
}
