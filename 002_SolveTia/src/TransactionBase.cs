/*
 * Holds result state shared by MerchantWareTransaction, plus the MAXCHARGE ceiling its Validate
 * enforces. JsonIgnore keeps these members out of Json.NET output.
 */
using Newtonsoft.Json;

namespace SolveTia
{
    public class TransactionBase
    {
        [JsonIgnore]
        public string ErrorDescription { get; set; }

        [JsonIgnore]
        public bool Success { get; set; }

        [JsonIgnore]
        public bool Cancelled { get; set; }

        [JsonIgnore]
        public string Status { get; set; }

        [JsonIgnore]
        protected const double MAXCHARGE = 999999.99;
    }
}
