/*
 * Holds the summary of one customer location for list display: customer and location numbers,
 * name, address, contact, phone and an Active flag that defaults to true. Every setter raises a
 * change notification for its own property. Nothing is computed or checked, and the class has no
 * Validate method.
 */
using System.ComponentModel;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    public class CustomerLocationListModel : BaseModel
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

        /// <summary>
        /// CustNo and LocNo are separate plain strings. Unlike CustomerHistoryModel, no length
        /// limit applies to either here.
        /// </summary>
        private string _LocNo;
        public string LocNo
        {
            get { return _LocNo; }
            set
            {
                _LocNo = value;
                NotifyPropertyChanged("LocNo");
            }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string _Address;
        public string Address
        {
            get { return _Address; }
            set
            {
                _Address = value;
                NotifyPropertyChanged("Address");
            }
        }

        private string _Contact;
        public string Contact
        {
            get { return _Contact; }
            set
            {
                _Contact = value;
                NotifyPropertyChanged("Contact");
            }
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

        /// <summary>
        /// The initializer makes a new list entry active until it is set otherwise. DefaultValue
        /// repeats that true for serializers and tools, so the two must change together.
        /// </summary>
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
