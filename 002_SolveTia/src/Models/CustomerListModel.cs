/*
 * Holds the summary of one customer for list display: number, first and last name, phone and an
 * Active flag that defaults to true. Each setter raises a change notification. The class has no
 * Validate method and checks nothing.
 */
using System.ComponentModel;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    public class CustomerListModel : BaseModel
    {
        private string _CustNo;
        public string CustNo
        {
            get { return _CustNo; }
            set
            {
                _CustNo = value;
                NotifyPropertyChanged("CustNo");
            }
        }

        private string _FirstName;
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                _FirstName = value;
                NotifyPropertyChanged("FirstName");
                NotifyPropertyChanged("FullName");
            }
        }

        private string _LastName;
        public string LastName
        {
            get { return _LastName; }
            set
            {
                _LastName = value;
                NotifyPropertyChanged("LastName");
                NotifyPropertyChanged("FullName");
            }
        }

        /// <summary>
        /// FullName has no field and joins the two names with one space. FirstName and LastName
        /// raise its notification so bound views refresh. A null name becomes empty in the join, so
        /// FirstName "A" with LastName null gives "A " with a trailing space.
        /// </summary>
        public string FullName
        {
            get { return FirstName + " " + LastName; }
        }

        private string _Phone;
        public string Phone
        {
            get { return _Phone; }
            set
            {
                _Phone = value;
                NotifyPropertyChanged("Phone");
            }
        }

        private bool _Active = true;
        [DefaultValue(true)]
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                NotifyPropertyChanged("Active");
            }
        }
    }
}
