/*
 * Holds the array of ACH transactions returned under the ach-transactions payload key.
 */
namespace SolveTia.Clearent.Response
{
    using global::Newtonsoft.Json;

    public class AchTransactions
    {
        [JsonProperty("ach-transaction")]
        public CheckTransaction[] AchTransaction { get; set; }
    }   
}
