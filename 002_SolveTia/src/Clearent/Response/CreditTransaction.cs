/*
 * Card transaction result, adding card, authorization and result fields to the shared transaction
 * fields.
 */
namespace SolveTia.Clearent.Response
{
    using Newtonsoft.Json;

    public class CreditTransaction : Transaction
    {
        [JsonProperty("result")]
        public string Result { get; set; }      
        [JsonProperty("card")]
        public string Card { get; set; }       
        [JsonProperty("csc")]
        public string Csc { get; set; }      
        [JsonProperty("authorization-code")]
        public string AuthorizationCode { get; set; }      
        [JsonProperty("batch-string-id")]
        public string BatchStringId { get; set; }      
        /// <summary>
        /// When present on a failure, the gateway appends this to its exception message.
        /// </summary>
        [JsonProperty("result-code")]
        public string ResultCode { get; set; }      
        [JsonProperty("exp-date")]
        public string ExpDate { get; set; }     
        [JsonProperty("card-type")]
        public string CardType { get; set; }      
        [JsonProperty("last-four")]
        public string LastFour { get; set; }      
        [JsonProperty("customer-id")]
        public string CustomerId { get; set; }       
        [JsonProperty("description")]
        public string Description { get; set; }
    }   
}
