/*
 * Deserialization target for every gateway reply. Status and Code arrive as strings and are
 * compared with the nested Constants; the Payload holds whichever transaction, token or error
 * object the call returned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming

namespace SolveTia.Clearent.Response
{
    public class ClearentResponse
    {
        /// <summary>
        /// String and enum values that the code compares with response fields; GetClearentResponse
        /// checks Status against Status.Success.
        /// </summary>
        public class Constants
        {
            public class Status
            {
                public const string Success = "success";
                public const string Failure = "fail";
            }
            /// <summary>
            /// CheckTransaction compares its own Status with Pending to decide
            /// IsSuccessfulAchTransaction.
            /// </summary>
            public class AchStatus
            {
                public const string Pending = "PENDING";
            }
            /// <summary>
            /// Held as strings because Code is deserialized as a string.
            /// </summary>
            public class Code
            {
                public const string Success = "200";
                public const string BadRequest = "400";
                public const string Unauthorized = "401";
                public const string BusinessException = "402";
                public const string InternalServerError = "500";
            }
            public class Payload
            {
                public class Transaction
                {
                    public enum CardType
                    {
                        VISA,
                        MASTERCARD,
                        AMERICANEXPRESS,
                        DISCOVER,
                        DINERSCLUB,
                        JCB
                    }
                }
                public class PayloadType
                {
                    public const string Error = "error";
                    public const string Transaction = "transaction";
                }
            }
        }

        [JsonProperty("code")]
        public string Code { get; set; }
        /// <summary>
        /// "success" or "fail"; anything other than "success" makes the gateway throw.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("exchange-id")]
        public string ExchangeId { get; set; }
        [JsonProperty("links")]       
        public IList<Link> Links { get; set; }
        [JsonProperty("payload")]
        public Payload Payload { get; set; }
        [JsonProperty("signature")]
        public string Signature { get; set; }
        [JsonProperty("raw")]
        public string Raw { get; set; }
        [JsonProperty("page")]
        public Page Page { get; set; }
    }
}
