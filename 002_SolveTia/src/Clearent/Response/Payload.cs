/*
 * Response body holder. Only the objects present in a given reply are filled; the gateway reads
 * Transaction, AchTransaction and Error for its failure messages.
 */
namespace SolveTia.Clearent.Response
{   
    public class Payload
    {
        [Newtonsoft.Json.JsonProperty("transaction")]
        public CreditTransaction Transaction { get; set; }

        [Newtonsoft.Json.JsonProperty("ach-transaction")]
        public CheckTransaction AchTransaction { get; set; }

        [Newtonsoft.Json.JsonProperty("ach-transactions")]
        public AchTransactions AchTransactions { get; set; }

        /// <summary>
        /// Uses a camel-case key, unlike the hyphenated keys around it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tokenResponse")]
        public TokenResponse TokenResponse { get; set; }

        [Newtonsoft.Json.JsonProperty("error")]      
        public Error Error { get; set; }
        
        [Newtonsoft.Json.JsonProperty("payloadType")]
        public string PayloadType { get; set; }
    }   
}
