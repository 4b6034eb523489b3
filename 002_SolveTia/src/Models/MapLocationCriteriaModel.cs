/*
 * Holds the filter for a map location query: which technicians to include, a mode, a target
 * dispatch, a date and an estimated time in minutes. Each setter stores its value and notifies
 * under its own name. Only the ID list starts non-null.
 */
using System;
using System.Collections.Generic;


namespace SolveTia.Models
{
    public class MapLocationCriteriaModel : BaseModel
    {
        private List<string> _TechIDList = new List<string>();
        private ModeEnum _Mode;
        /// <summary>
        /// Target, Date and the minutes start at their type defaults: null, DateTime.MinValue and
        /// 0.
        /// </summary>
        private DispatchModel _Target;
        private DateTime _Date;
        private int _EstMinutesForDispatch;

        #region Enumerations ////////////////////////////////////////////////////////

        /// <summary>
        /// The members have no explicit numbers, so CurrentLocation is 0 and Availability is 1. An
        /// unassigned Mode therefore reads as CurrentLocation.
        /// </summary>
        public enum ModeEnum: int
        {
            CurrentLocation,
            Availability
        }

        #endregion ///////////////////////////////////////////////////////////////////

        public ModeEnum Mode
        {
            get { return _Mode; }
            set
            {
                _Mode = value;
                NotifyPropertyChanged("Mode");
            }
        }
        public List<string> TechIDList
        {
            get { return _TechIDList; }
            set
            {
                _TechIDList = value;
                NotifyPropertyChanged("TechIDList");
            }
        }
        public DispatchModel Target
        {
            get { return _Target; }
            set
            {
                _Target = value;
                NotifyPropertyChanged("Target");
            }
        }
        public DateTime Date
        {
            get { return _Date; }
            set
            {
                _Date = value;
                NotifyPropertyChanged("Date");
            }
        }
        public int EstMinutesForDispatch
        {
            get { return _EstMinutesForDispatch; }
            set
            {
                _EstMinutesForDispatch = value;
                NotifyPropertyChanged("EstMinutesForDispatch");
            }
        }
    }
}
