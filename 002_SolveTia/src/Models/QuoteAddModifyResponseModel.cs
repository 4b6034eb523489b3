/*
 * Holds two strings that start null and raise no notification when set.
 */
using SolveTia.Controllers;

namespace SolveTia.Models
{
    public class QuoteAddModifyResponseModel : BaseModel
    {
        public string Invoice { get; set; }
        public string Notification { get; set; }
    }
}
