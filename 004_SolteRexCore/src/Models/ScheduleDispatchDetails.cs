/*
 * Holds the bindable details of a dispatch being scheduled: customer and location numbers, task
 * text, start time and duration. Every setter raises change notification even when the value is
 * unchanged, and nothing is validated. A new instance starts at its creation time, with an empty
 * task, null numbers and zero duration.
 */
using MvvmCross.Core.ViewModels;
using System;

namespace SolteRex.Core.Models
{
    public class ScheduleDispatchDetails : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// The clock is read once, when the instance is constructed, not when it is bound or saved.
        /// </summary>
        private DateTime _ScheduleDateTime = DateTime.Now;
        private string _Task = "";
        private string _CustNo;
        private string _LocNo;
        /// <summary>
        /// A plain double; no unit or range is enforced here.
        /// </summary>
        private double _Duration;

        public string CustNo
        {
            get
            {
                return _CustNo;
            }

            set
            {
                _CustNo = value;
                RaisePropertyChanged(() => CustNo);
            }
        }

        public string LocNo
        {
            get
            {
                return _LocNo;
            }

            set
            {
                _LocNo = value;
                RaisePropertyChanged(() => LocNo);
            }
        }

        public DateTime ScheduleDateTime
        {
            get
            {
                return _ScheduleDateTime;
            }

            set
            {
                _ScheduleDateTime = value;
                RaisePropertyChanged(() => ScheduleDateTime);
            }
        }

        public string Task
        {
            get
            {
                return _Task;
            }

            set
            {
                _Task = value;
                RaisePropertyChanged(() => Task);
            }
        }

        public double Duration
        {
            get
            {
                return _Duration;
            }

            set
            {
                _Duration = value;
                RaisePropertyChanged(() => Duration);
            }
        }
    }

}
