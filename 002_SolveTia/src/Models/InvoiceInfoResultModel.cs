/*
 * Holds two decimal hour totals as auto-properties that start at 0 and raise no change
 * notification.
 */
using SolveTia.Controllers;

namespace SolveTia.Models
{
    public class InvoiceInfoResultModel : BaseModel
    {
        public InvoiceInfoResultModel()
        {

        }
        public decimal TotalLaborHours { get; set; }
        public decimal TotalOvertimeHours { get; set; }
    }
}
