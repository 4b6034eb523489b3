/*
 * Holds one task line of an agreement as a serializable, bindable record. The key fields,
 * commented as primary, are customer, location, agreement, master task, counter and task, and the
 * first five have Original-prefixed twins. Each setter stores its value and raises a change
 * notification named after the property. Validate first requires all six key fields to be
 * non-empty. It then checks those six plus SkillLevel and TaskDescription against their maximum
 * lengths, throwing on the first failure.
 */
using System;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    /// <summary>
    /// Marked serializable so instances can pass through .NET serialization; that also requires the
    /// BaseModel chain to be serializable.
    /// </summary>
    [Serializable()]
    public class AgreementTaskModel : BaseModel
    {
        #region Field Defintions
        //Model fields & properties
        private String _CustNo = "";
        /// <summary>
        /// The key and short text fields start as empty strings, so a new instance fails
        /// ValidateModel at its first required check, CustNo.
        /// </summary>
        private String _LocNo = "";
        private String _Agreement = "";
        private String _MasterTask = "";
        private String _Counter = "";
        private String _Task = "";
        private String _SkillLevel = "";
        private String _TaskDescription = "";
        /// <summary>
        /// _Description, _LongDescription and all Original-prefixed fields have no initializer and
        /// start as null.
        /// </summary>
        private String _Description;
        private String _OriginalCustNo;
        private String _OriginalLocNo;
        private String _OriginalAgreement;
        private String _OriginalMasterTask;
        private String _OriginalCounter;
        /// <summary>
        /// _Level, _EstMinutes and _SubTotal start at 0 and are never range-checked, so negative
        /// values are accepted.
        /// </summary>
        private Int32 _Level;
        private Int32 _EstMinutes;
        private String _LongDescription;
        private Decimal _SubTotal;
        #endregion

        #region Public Methods
        /// <summary>
        /// Description sits in the public-methods region but is an ordinary notifying property; it
        /// has no length attribute, and ValidateModel ignores it.
        /// </summary>
        public String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                NotifyPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Public entry point that delegates to ValidateModel, so its two-pass rule set applies to
        /// every caller.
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
                _CustNo = value;
                // The notification name is a string literal and must match the property name. It
                // is raised on every set, without comparing against the old value.
                NotifyPropertyChanged("CustNo");
            }
        }
        /// <summary>
        /// OriginalCustNo has no StringLength attribute and no check in ValidateModel; the same is
        /// true of the other Original-prefixed properties.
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
                _OriginalAgreement = value;
                NotifyPropertyChanged("OriginalAgreement");
            }
        }
        [StringLength(7)]
        public String MasterTask
        {
            get
            {
                return _MasterTask;
            }
            set
            {
                //Primary
                _MasterTask = value;
                NotifyPropertyChanged("MasterTask");
            }
        }
        public String OriginalMasterTask
        {
            get
            {
                return _OriginalMasterTask;
            }
            set
            {
                //Primary
                _OriginalMasterTask = value;
                NotifyPropertyChanged("OriginalMasterTask");
            }
        }
        /// <summary>
        /// Counter is text, not a number, limited to 3 characters: "999" passes and "1000" throws,
        /// and "10" and "010" are different strings.
        /// </summary>
        [StringLength(3)]
        public String Counter
        {
            get
            {
                return _Counter;
            }
            set
            {
                //Primary
                _Counter = value;
                NotifyPropertyChanged("Counter");
            }
        }
        public String OriginalCounter
        {
            get
            {
                return _OriginalCounter;
            }
            set
            {
                //Primary
                _OriginalCounter = value;
                NotifyPropertyChanged("OriginalCounter");
            }
        }
        /// <summary>
        /// Task is required and limited to 7 characters like the other key fields, but unlike them
        /// it has no Original-prefixed twin.
        /// </summary>
        [StringLength(7)]
        public String Task
        {
            get
            {
                return _Task;
            }
            set
            {
                //Primary
                _Task = value;
                NotifyPropertyChanged("Task");
            }
        }
        /// <summary>
        /// Level is a plain Int32 with no range check.
        /// </summary>
        public Int32 Level
        {
            get
            {
                return _Level;
            }
            set
            {
                _Level = value;
                NotifyPropertyChanged("Level");
            }
        }

        //Model Fields

        [StringLength(2)]
        public String SkillLevel
        {
            get
            {
                return _SkillLevel;
            }
            set
            {
                _SkillLevel = value;
                NotifyPropertyChanged("SkillLevel");
            }
        }
        public Int32 EstMinutes
        {
            get
            {
                return _EstMinutes;
            }
            set
            {
                _EstMinutes = value;
                NotifyPropertyChanged("EstMinutes");
            }
        }
        public String LongDescription
        {
            get
            {
                return _LongDescription;
            }
            set
            {
                _LongDescription = value;
                NotifyPropertyChanged("LongDescription");
            }
        }
        /// <summary>
        /// SubTotal is stored as given; nothing here computes it from EstMinutes or any other
        /// field.
        /// </summary>
        public Decimal SubTotal
        {
            get
            {
                return _SubTotal;
            }
            set
            {
                _SubTotal = value;
                NotifyPropertyChanged("SubTotal");
            }
        }
        //Data Join Only Fields
        [StringLength(30)]
        public String TaskDescription
        {
            get
            {
                return _TaskDescription;
            }
            set
            {
                _TaskDescription = value;
                NotifyPropertyChanged("TaskDescription");
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Validates in two passes in a fixed order. First each of the six required fields throws
        /// RENBEDORInvalidValueException when null or empty. Then each length limit throws
        /// RENBEDORValueTooLongException. Since the required pass runs first, a 9-character CustNo
        /// is reported only after LocNo, Agreement, MasterTask, Counter and Task are all present.
        /// </summary>
        protected void ValidateModel()
        {
            //Primary
            if (String.IsNullOrEmpty(this.CustNo))
                throw new RENBEDORInvalidValueException("CustNo is required");
            //Primary
            if (String.IsNullOrEmpty(this.LocNo))
                throw new RENBEDORInvalidValueException("LocNo is required");
            //Primary
            if (String.IsNullOrEmpty(this.Agreement))
                throw new RENBEDORInvalidValueException("Agreement is required");
            //Primary
            if (String.IsNullOrEmpty(this.MasterTask))
                throw new RENBEDORInvalidValueException("MasterTask is required");
            //Primary
            if (String.IsNullOrEmpty(this.Counter))
                throw new RENBEDORInvalidValueException("Counter is required");
            //Primary
            if (String.IsNullOrEmpty(this.Task))
                throw new RENBEDORInvalidValueException("Task is required");

            //Primary
            if (!String.IsNullOrEmpty(this.CustNo) && this.CustNo.Length > 7)
                throw new RENBEDORValueTooLongException("CustNo can only have up to 7 characters");
            //Primary
            if (!String.IsNullOrEmpty(this.LocNo) && this.LocNo.Length > 5)
                throw new RENBEDORValueTooLongException("LocNo can only have up to 5 characters");
            //Primary
            if (!String.IsNullOrEmpty(this.Agreement) && this.Agreement.Length > 7)
                throw new RENBEDORValueTooLongException("Agreement can only have up to 7 characters");
            //Primary
            if (!String.IsNullOrEmpty(this.MasterTask) && this.MasterTask.Length > 7)
                throw new RENBEDORValueTooLongException("MasterTask can only have up to 7 characters");
            //Primary
            if (!String.IsNullOrEmpty(this.Counter) && this.Counter.Length > 3)
                throw new RENBEDORValueTooLongException("Counter can only have up to 3 characters");
            //Primary
            if (!String.IsNullOrEmpty(this.Task) && this.Task.Length > 7)
                throw new RENBEDORValueTooLongException("Task can only have up to 7 characters");
            // SkillLevel and TaskDescription are optional: null and empty pass, and only values
            // longer than 2 and 30 characters respectively throw.
            if (!String.IsNullOrEmpty(this.SkillLevel) && this.SkillLevel.Length > 2)
                throw new RENBEDORValueTooLongException("SkillLevel can only have up to 2 characters");
            if (!String.IsNullOrEmpty(this.TaskDescription) && this.TaskDescription.Length > 30)
                throw new RENBEDORValueTooLongException("TaskDescription can only have up to 30 characters");
        }
        #endregion
    }
}
