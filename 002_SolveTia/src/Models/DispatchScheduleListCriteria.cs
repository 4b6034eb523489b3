/*
 * Carries the filters for a schedule list request: a row window given by BeginRow and
 * RowsToReturn, an open-only flag, a lower date bound and a list of technician IDs. Each setter
 * notifies with its property name.
 */
using System;
using System.Collections.Generic;

namespace SolveTia.Models
{
    public class DispatchScheduleListCriteria : BaseModel
    {
        /// <summary>
        /// BeginRow and RowsToReturn both start at 0 and are stored without checks, so a negative
        /// value passes through unchanged.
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

        private bool _OnlyOpenDispatches;
        public bool OnlyOpenDispatches
        {
            get { return _OnlyOpenDispatches; }
            set
            {
                _OnlyOpenDispatches = value;
                NotifyPropertyChanged("OnlyOpenDispatches");
            }
        }

        private DateTime _DateLBound;
        public DateTime DateLBound
        {
            get { return _DateLBound; }
            set
            {
                _DateLBound = value;
                NotifyPropertyChanged("DateLBound");
            }
        }

        /// <summary>
        /// Starts empty, not null; adding IDs to the list raises no notification.
        /// </summary>
        private List<string> _TechIDList = new List<string>();
        public List<string> TechIDList
        {
            get { return _TechIDList; }
            set
            {
                _TechIDList = value;
                NotifyPropertyChanged("TechIDList");
            }
        }
    }
}
