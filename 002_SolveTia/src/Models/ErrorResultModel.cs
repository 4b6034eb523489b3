namespace SolveTia.Models
{
    public class ErrorResultModel : BaseModel
    {

        /// <summary>
        /// Error 'code'
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Error message
        /// </summary>
        public string ErrorMessage { get; set; }

    }
}
