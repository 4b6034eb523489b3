/*
 * Carries the values for updating an existing dispatch from a mobile client as bindable properties
 * that report each change by name through NotifyPropertyChanged. The tech and status each appear
 * as an Original and a New value side by side. Nothing here compares them, keeps them in step or
 * validates anything.
 */
using System;
using SolveTia;

namespace SolveTia.Models
{
    public class DispatchMobileUpdateModel : BaseModel
    {
        #region Constructor Region

        public DispatchMobileUpdateModel()
        {


        }

        #endregion Constructor Region

        

        /// <summary>
        /// None of these has an initializer, so strings start null, Duration starts 0 and
        /// ScheduleDateTime starts as DateTime.MinValue. This differs from the add model, which
        /// starts strings at "" and Duration at 60.
        /// </summary>
        private string _Dispatch;
        private string _Counter;
        private string _OriginalTechID;
        private string _NewTechID;
        private string _OriginalStatus;
        private string _NewStatus;
        private int _Duration;
        private string _Notes;
        private string _Invoice;
        private DateTime _ScheduleDateTime;

       

        #region Public Properties
        public string Dispatch
        {
            get { return _Dispatch; }
            set { _Dispatch = value;
                NotifyPropertyChanged("Dispatch");
            }
        }
        public string Counter
        {
            get { return _Counter; }
            set { _Counter = value;
                NotifyPropertyChanged("Counter");
            }
        }
        /// <summary>
        /// Set independently of NewTechID. Setting one never changes the other, and the same holds
        /// for OriginalStatus and NewStatus.
        /// </summary>
        public string OriginalTechID
        {
            get { return _OriginalTechID;}
            set {
                _OriginalTechID = value;
                NotifyPropertyChanged("OriginalTechID");
            }
        }
        public string NewTechID
        {
            get { return _NewTechID; }
            set { _NewTechID = value;
                NotifyPropertyChanged("NewTechID");
            }
        }
        public string OriginalStatus
        {
            get { return _OriginalStatus; }
            set { _OriginalStatus = value;
                NotifyPropertyChanged("OriginalStatus");
            }
        }
        public string NewStatus
        {
            get { return _NewStatus; }
            set { _NewStatus = value;
                NotifyPropertyChanged("NewStatus");
            }
        }
        public int Duration
        {
            get { return _Duration; }
            set { _Duration = value;
                NotifyPropertyChanged("Duration");
            }
        }
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value;
                NotifyPropertyChanged("Notes");
            }
        }
        public string Invoice
        {
            get { return _Invoice; }
            set { _Invoice = value;
                NotifyPropertyChanged("Invoice");
            }
        }
        public DateTime ScheduleDateTime
        {
            get { return _ScheduleDateTime; }
            set { _ScheduleDateTime = value;
                NotifyPropertyChanged("ScheduleDateTime");
            }
        }

        #endregion Public Properties
    }
}
