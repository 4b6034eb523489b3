/*
 * Carries the CustNo and LocNo strings; each setter stores the value and then raises a change
 * notification under the property name, and both start null.
 */
using SolveTia.Controllers;

namespace SolveTia.Models
{
    public class CustomerAddResultModel : BaseModel
    {
        public CustomerAddResultModel()
        {

        }

        public string CustNo { get { return _CustNo; } set { _CustNo = value; NotifyPropertyChanged("CustNo"); } }
        public string LocNo { get { return _LocNo; } set { _LocNo = value; NotifyPropertyChanged("LocNo"); } }

        private string _CustNo;
        private string _LocNo;

    }
}
