/*
 * Carries the inputs of a customer search: the text to look for, the SearchMethodEnum value to
 * search by, whether inactive customers are included, and a row window given by BeginRow and
 * RowsToReturn. Each setter stores the value and then calls NotifyPropertyChanged, and no member
 * is validated here.
 */
namespace SolveTia.Models
{
    public class CustomerSearchCriteriaModel : BaseModel
    {
        private string _SearchFor;
        public string SearchFor
        {
            get { return _SearchFor; }
            set
            {
                _SearchFor = value;
                NotifyPropertyChanged("SearchFor");
            }
        }


        public enum SearchMethodEnum
        {
            Normal,
            LocationName,
            Address,
            Street,
            Phone,
            SerialNumber,
            EquipmentID,
            Contact,
            Email
        }

        private SearchMethodEnum _Method;
        public SearchMethodEnum Method
        {
            get { return _Method; }
            set
            {
                _Method = value;
                NotifyPropertyChanged("Method");
            }
        }

        private bool _IncludeInactive;
        public bool IncludeInactive
        {
            get { return _IncludeInactive; }
            set
            {
                _IncludeInactive = value;
                NotifyPropertyChanged("IncludeInactive");
            }
        }

        /// <summary>
        /// A new instance has BeginRow and RowsToReturn at 0, Method at Normal, IncludeInactive
        /// false and SearchFor null, and none of these is range-checked here.
        /// </summary>
        private int _BeginRow;
        public int BeginRow
        {
            get { return _BeginRow; }
            set
            {
                _BeginRow = value;
                NotifyPropertyChanged("BeginRow");
            }
        }

        private int _RowsToReturn;
        public int RowsToReturn
        {
            get { return _RowsToReturn; }
            set
            {
                _RowsToReturn = value;
                NotifyPropertyChanged("RowsToReturn");
            }
        }
    }
}
