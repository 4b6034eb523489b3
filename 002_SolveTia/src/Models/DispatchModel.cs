/*
 * Holds one dispatch as a bindable model, with its customer, service location and task list. Every
 * setter stores the value and then passes the property's own name to NotifyPropertyChanged. No
 * setter checks for an unchanged value, so assigning the same value twice notifies twice.
 */
using System.Collections.Generic;

namespace SolveTia.Models
{
    public class DispatchModel : BaseModel
    {
        private string _DispatchNo;
        public string DispatchNo
        {
            get { return _DispatchNo; }
            set
            {
                _DispatchNo = value;
                NotifyPropertyChanged("DispatchNo");
            }
        }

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

        private string _Invoice;
        public string Invoice
        {
            get { return _Invoice; }
            set
            {
                _Invoice = value;
                NotifyPropertyChanged("Invoice");
            }
        }

        private string _Notes;
        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                NotifyPropertyChanged("Notes");
            }
        }

        private string _TaskNo;
        public string TaskNo
        {
            get { return _TaskNo; }
            set
            {
                _TaskNo = value;
                NotifyPropertyChanged("TaskNo");
            }
        }

        private CustomerModel _Customer;
        public CustomerModel Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                NotifyPropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Starts as an empty CustomerLocationModel rather than null, while Customer stays null
        /// until assigned, so ServiceLocation's members can be read on a new dispatch.
        /// </summary>
        private CustomerLocationModel _ServiceLocation = new CustomerLocationModel();
        public CustomerLocationModel ServiceLocation
        {
            get { return _ServiceLocation; }
            set
            {
                _ServiceLocation = value;
                NotifyPropertyChanged("ServiceLocation");
            }
        }

        /// <summary>
        /// Stored on its own, not summed from Tasks; nothing here keeps it equal to the tasks'
        /// EstimatedToComplete values.
        /// </summary>
        private decimal _TotalEstimatedTime;
        public decimal TotalEstimatedTime
        {
            get { return _TotalEstimatedTime; }
            set
            {
                _TotalEstimatedTime = value;
                NotifyPropertyChanged("TotalEstimatedTime");
            }
        }

        /// <summary>
        /// Starts as an empty list. Adding or removing tasks changes the List without calling
        /// NotifyPropertyChanged, which runs only when a new list is assigned through the setter.
        /// </summary>
        private List<DispatchTaskModel> _Tasks = new List<DispatchTaskModel>();
        public List<DispatchTaskModel> Tasks
        {
            get { return _Tasks; }
            set
            {
                _Tasks = value;
                NotifyPropertyChanged("Tasks");
            }
        }
    }
}
