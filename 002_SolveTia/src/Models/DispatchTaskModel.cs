/*
 * One task within a dispatch, holding task and technician codes with their display names, a status
 * string, a scheduled time, an estimate and whether it was sent to mobile. Every setter calls
 * NotifyPropertyChanged with its own property name after storing the value.
 */
using System;

namespace SolveTia.Models
{
    public class DispatchTaskModel : BaseModel
    {
        private string _EntryID;
        public string EntryID
        {
            get { return _EntryID; }
            set
            {
                _EntryID = value;
                NotifyPropertyChanged("EntryID");
            }
        }

        /// <summary>
        /// Task and TaskName are set separately, and nothing here derives one from the other; the
        /// same holds for Tech and TechName.
        /// </summary>
        private string _Task;
        public string Task
        {
            get { return _Task; }
            set
            {
                _Task = value;
                NotifyPropertyChanged("Task");
            }
        }

        private string _TaskName;
        public string TaskName
        {
            get { return _TaskName; }
            set
            {
                _TaskName = value;
                NotifyPropertyChanged("TaskName");
            }
        }

        private string _Tech;
        public string Tech
        {
            get { return _Tech; }
            set
            {
                _Tech = value;
                NotifyPropertyChanged("Tech");
            }
        }

        private string _TechName;
        public string TechName
        {
            get { return _TechName; }
            set
            {
                _TechName = value;
                NotifyPropertyChanged("TechName");
            }
        }

        /// <summary>
        /// Status is free text; unlike the enums in DispatchScheduleItemModel, no set of values is
        /// enforced.
        /// </summary>
        private string _Status;
        public string Status
        {
            get { return _Status; }
            set
            {
                _Status = value;
                NotifyPropertyChanged("Status");
            }
        }

        private DateTime _Scheduled;
        public DateTime Scheduled
        {
            get { return _Scheduled; }
            set
            {
                _Scheduled = value;
                NotifyPropertyChanged("Scheduled");
            }
        }

        /// <summary>
        /// A decimal here, whereas MapLocationModel stores EstimatedToComplete as an int, so
        /// copying this value there needs an explicit conversion that drops the fraction: 1.5
        /// becomes 1.
        /// </summary>
        private decimal _EstimatedToComplete;
        public decimal EstimatedToComplete
        {
            get { return _EstimatedToComplete; }
            set
            {
                _EstimatedToComplete = value;
                NotifyPropertyChanged("EstimatedToComplete");
            }
        }

        private bool _SentToMobile;
        public bool SentToMobile
        {
            get { return _SentToMobile; }
            set
            {
                _SentToMobile = value;
                NotifyPropertyChanged("SentToMobile");
            }
        }
    }
}
