/*
 * Paging details from the reply: first and last flags plus page and element counts, all defaulting
 * to false or zero when absent.
 */
namespace SolveTia.Clearent.Response
{
    using Newtonsoft.Json;

    public class Page
    {
        [JsonProperty("first")]
        public bool First { get; set; }

        [JsonProperty("last")]
        public bool Last { get; set; }

        [JsonProperty("total-pages")]
        public int TotalPages { get; set; }

        [JsonProperty("number-of-elements")]
        public int NumberOfElements { get; set; }

        [JsonProperty("total-elements")]
        public int TotalElements { get; set; }
    }
}
