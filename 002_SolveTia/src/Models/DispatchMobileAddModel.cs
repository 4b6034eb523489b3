/*
 * Collects the values for adding a dispatch from a mobile client as bindable properties that
 * report each change by name through NotifyPropertyChanged. Nothing here validates or transforms
 * the values, and none of the strings is required or length-limited in this class. Every string
 * starts as "" rather than null, so a consumer reading an unset field gets an empty string.
 */
using System;
using SolveTia;

namespace SolveTia.Models
{
    public class DispatchMobileAddModel : BaseModel
    {
        #region Constructor Region

        public DispatchMobileAddModel()
        {


        }

        #endregion Constructor Region

        /// <summary>
        /// String fields start as "", so reading them before assignment never yields null.
        /// </summary>
        private string _CustNo = "";
        private string _LocNo =  "";
        private string _UserName =  "";
        private string _PurchaseOrder =  "";
        private string _Notes =  "";
        /// <summary>
        /// Starts at 60, unlike the update model, whose Duration starts at 0.
        /// </summary>
        private int _Duration = 60;
        private string _Priority =  "";
        private string _Tech =  "";
        private string _Task =  "";
        private string _CalledInBy = "";
        private string _ReceivedBy = "";
        /// <summary>
        /// No initializer, so it holds DateTime.MinValue until a caller sets it.
        /// </summary>
        private DateTime _ScheduleDateTime;

        #region Public Properties

        public string CustNo
        {
            get { return _CustNo; }
            set { _CustNo = value;
                NotifyPropertyChanged("CustNo");
            }
        }
        public string LocNo
        {
            get { return _LocNo; }
            set { _LocNo = value;
                NotifyPropertyChanged("LocNo");
            }
        }
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value;
                NotifyPropertyChanged("UserName");
            }
        }
        public string PurchaseOrder
        {
            get { return _PurchaseOrder; }
            set { _PurchaseOrder = value;
                NotifyPropertyChanged("PurchaseOrder");
            }
        }
        public DateTime ScheduleDateTime
        {
            get { return _ScheduleDateTime; }
            set { _ScheduleDateTime = value;
                NotifyPropertyChanged("ScheduleDateTime");
            }
        }
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value;
                NotifyPropertyChanged("Notes");
            }
        }
        public int Duration
        {
            get { return _Duration; }
            set { _Duration = value;
                NotifyPropertyChanged("Duration");
            }
        }
        public string Priority
        {
            get { return _Priority; }
            set { _Priority = value;
                NotifyPropertyChanged("Priority");
            }
        }
        public string Tech
        {
            get { return _Tech; }
            set { _Tech = value;
                NotifyPropertyChanged("Tech");
            }
        }
        public string Task
        {
            get { return _Task; }
            set { _Task = value;
                NotifyPropertyChanged("Task");
            }
        }
        public string CalledInBy
        {
            get { return _CalledInBy; }
            set { _CalledInBy = value;
                NotifyPropertyChanged("CalledInBy");
            }
        }
        public string ReceivedBy
        {
            get { return _ReceivedBy; }
            set { _ReceivedBy = value;
                NotifyPropertyChanged("ReceivedBy");
            }
        }

        #endregion Public Properties
    }
}
