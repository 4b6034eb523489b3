/*
 * Error payload; its message is the last fallback for the gateway's exception text.
 */
namespace SolveTia.Clearent.Response
{
    public class Error
    {
        [Newtonsoft.Json.JsonProperty("error-message")]
        public string ErrorMessage { get; set; }

        [Newtonsoft.Json.JsonProperty("result-code")]
        public string ResultCode { get; set; }
    }
}
