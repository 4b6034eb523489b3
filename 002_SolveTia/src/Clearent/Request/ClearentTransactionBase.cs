/*
 * Fields every Clearent request sends; Type defaults to SALE, and the check request overrides it
 * with Debit.
 */
using Newtonsoft.Json;

namespace SolveTia.Clearent.Request
{
    public class ClearentTransactionBase : TransactionBase
    {
        [JsonProperty("amount")]
        public string Amount { get; set; }
        [JsonProperty("order-id")]
        public string OrderId { get; set; }
        [JsonProperty("type")]
        public virtual string Type { get; } = "SALE";       
    }
}
