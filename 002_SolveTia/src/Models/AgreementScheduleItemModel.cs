/*
 * Holds one scheduled date of an agreement as a bindable record: each setter stores its value and
 * then raises a change notification named after the property through the inherited
 * NotifyPropertyChanged. The customer, location, agreement, period and task-index fields each have
 * an Original-prefixed twin. Each twin is stored and notified the same way but is never validated.
 * Callers set the properties and call Validate, which only checks maximum lengths and throws on
 * the first field that is too long.
 */
using System;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    /// <summary>
    /// No Serializable attribute is applied to this class, unlike AgreementRecurrenceItemModel and
    /// AgreementTaskModel.
    /// </summary>
    public class AgreementScheduleItemModel : BaseModel
    {
        #region Field Defintions
        //Primary Keys

        //Model fields & properties
        private String _CustNo;
        /// <summary>
        /// No string field has an initializer, so every text property reads as null on a new
        /// instance, and ValidateModel lets null through.
        /// </summary>
        private String _OriginalCustNo;
        private String _LocNo;
        private String _OriginalLocNo;
        private String _Agreement;
        private String _OriginalAgreement;
        /// <summary>
        /// _FirstPer is false on a new instance and is never checked.
        /// </summary>
        private Boolean _FirstPer;
        private String _Period;
        private String _OriginalPeriod;
        private String _TaskIndex;
        private String _OriginalTaskIndex;
        private String _Task;
        /// <summary>
        /// Date and DateNYear are nullable and stored as given, with no time-zone relabeling and no
        /// check that one relates to the other.
        /// </summary>
        private DateTime? _Date;
        private DateTime? _DateNYear;
        private String _DayDisp;
        #endregion

        #region Public Methods
        /// <summary>
        /// Public entry point that delegates to ValidateModel; it returns normally only when every
        /// length limit holds.
        /// </summary>
        public void Validate()
        {
            ValidateModel();
        }
        #endregion

        #region Properties
        //Primary Keys
        [StringLength(7)]
        public String CustNo
        {
            get
            {
                return _CustNo;
            }
            set
            {
                //Primary
                //Primary
                _CustNo = value;
                // The notification name is a string literal and must match the property name. It
                // is raised on every set, without comparing against the old value.
                NotifyPropertyChanged("CustNo");
            }
        }
        /// <summary>
        /// OriginalCustNo has no StringLength attribute and no length check, so it accepts any
        /// length even though CustNo is limited to 7; the same holds for every Original-prefixed
        /// property here.
        /// </summary>
        public String OriginalCustNo
        {
            get
            {
                return _OriginalCustNo;
            }
            set
            {
                //Primary
                //Primary
                _OriginalCustNo = value;
                NotifyPropertyChanged("OriginalCustNo");
            }
        }
        [StringLength(5)]
        public String LocNo
        {
            get
            {
                return _LocNo;
            }
            set
            {
                //Primary
                //Primary
                _LocNo = value;
                NotifyPropertyChanged("LocNo");
            }
        }
        public String OriginalLocNo
        {
            get
            {
                return _OriginalLocNo;
            }
            set
            {
                //Primary
                //Primary
                _OriginalLocNo = value;
                NotifyPropertyChanged("OriginalLocNo");
            }
        }
        [StringLength(7)]
        public String Agreement
        {
            get
            {
                return _Agreement;
            }
            set
            {
                //Primary
                //Primary
                _Agreement = value;
                NotifyPropertyChanged("Agreement");
            }
        }
        public String OriginalAgreement
        {
            get
            {
                return _OriginalAgreement;
            }
            set
            {
                //Primary
                //Primary
                _OriginalAgreement = value;
                NotifyPropertyChanged("OriginalAgreement");
            }
        }
        public Boolean FirstPer
        {
            get
            {
                return _FirstPer;
            }
            set
            {
                _FirstPer = value;
                NotifyPropertyChanged("FirstPer");
            }
        }
        /// <summary>
        /// Period and TaskIndex are text of at most 2 characters: "12" passes ValidateModel while
        /// "123" throws.
        /// </summary>
        [StringLength(2)]
        public String Period
        {
            get
            {
                return _Period;
            }
            set
            {
                //Primary
                //Primary
                _Period = value;
                NotifyPropertyChanged("Period");
            }
        }
        public String OriginalPeriod
        {
            get
            {
                return _OriginalPeriod;
            }
            set
            {
                //Primary
                //Primary
                _OriginalPeriod = value;
                NotifyPropertyChanged("OriginalPeriod");
            }
        }
        [StringLength(2)]
        public String TaskIndex
        {
            get
            {
                return _TaskIndex;
            }
            set
            {
                //Primary
                //Primary
                _TaskIndex = value;
                NotifyPropertyChanged("TaskIndex");
            }
        }
        public String OriginalTaskIndex
        {
            get
            {
                return _OriginalTaskIndex;
            }
            set
            {
                //Primary
                //Primary
                _OriginalTaskIndex = value;
                NotifyPropertyChanged("OriginalTaskIndex");
            }
        }
        //Model Fields
        [StringLength(7)]
        public String Task
        {
            get
            {
                return _Task;
            }
            set
            {
                _Task = value;
                NotifyPropertyChanged("Task");
            }
        }
        public DateTime? Date
        {
            get
            {
                return _Date;
            }
            set
            {
                _Date = value;
                NotifyPropertyChanged("Date");
            }
        }
        public DateTime? DateNYear
        {
            get
            {
                return _DateNYear;
            }
            set
            {
                _DateNYear = value;
                NotifyPropertyChanged("DateNYear");
            }
        }
        /// <summary>
        /// DayDisp is limited to 10 characters and is only stored here; nothing derives it from
        /// Date.
        /// </summary>
        [StringLength(10)]
        public String DayDisp
        {
            get
            {
                return _DayDisp;
            }
            set
            {
                _DayDisp = value;
                NotifyPropertyChanged("DayDisp");
            }
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Checks lengths in a fixed order: CustNo 7, LocNo 5, Agreement 7, Period 2, TaskIndex 2,
        /// Task 7 and DayDisp 10. The first breach throws RENBEDORValueTooLongException, and later
        /// fields are not examined. Null and empty values always pass, so no field is required.
        /// </summary>
        protected void ValidateModel()
        {
            if (!String.IsNullOrEmpty(this.CustNo) && this.CustNo.Length > 7)
                throw new RENBEDORValueTooLongException("CustNo can only have up to 7 characters");
            if (!String.IsNullOrEmpty(this.LocNo) && this.LocNo.Length > 5)
                throw new RENBEDORValueTooLongException("LocNo can only have up to 5 characters");
            if (!String.IsNullOrEmpty(this.Agreement) && this.Agreement.Length > 7)
                throw new RENBEDORValueTooLongException("Agreement can only have up to 7 characters");
            // Because the checks stop at the first breach, a too-long Period hides a too-long
            // TaskIndex until Period is corrected and Validate is called again.
            if (!String.IsNullOrEmpty(this.Period) && this.Period.Length > 2)
                throw new RENBEDORValueTooLongException("Period can only have up to 2 characters");
            if (!String.IsNullOrEmpty(this.TaskIndex) && this.TaskIndex.Length > 2)
                throw new RENBEDORValueTooLongException("TaskIndex can only have up to 2 characters");
            if (!String.IsNullOrEmpty(this.Task) && this.Task.Length > 7)
                throw new RENBEDORValueTooLongException("Task can only have up to 7 characters");
            if (!String.IsNullOrEmpty(this.DayDisp) && this.DayDisp.Length > 10)
                throw new RENBEDORValueTooLongException("DayDisp can only have up to 10 characters");
        }
        #endregion
    }
}
