/*
 * Holds one tool assignment for an agreement master task as a bindable record. Its properties are
 * five text keys for customer, location, agreement, master task and tool, plus an
 * Original-prefixed twin for each. Setters store the value and raise a notification named after
 * the property. Validate first checks that the five keys are present and then that they fit 7, 5,
 * 7, 7 and 12 characters, throwing on the first failure.
 */
using System;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    /// <summary>
    /// No Serializable attribute is applied to this class.
    /// </summary>
    public class AgreementTaskToolModel : BaseModel
    {
        #region Field Defintions
        //Model fields & properties
        private String _CustNo;
        /// <summary>
        /// No string field has an initializer, so every key starts as null and a new instance fails
        /// ValidateModel at CustNo.
        /// </summary>
        private String _OriginalCustNo;
        private String _LocNo;
        private String _OriginalLocNo;
        private String _Agreement;
        private String _OriginalAgreement;
        private String _MasterTask;
        private String _OriginalMasterTask;
        private String _Tool;
        private String _OriginalTool;
        #endregion

        #region Public Methods
        /// <summary>
        /// Public entry point that delegates to ValidateModel and lets its exception reach the
        /// caller.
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
        /// OriginalCustNo, like every Original-prefixed property here, has no length attribute and
        /// no check in ValidateModel.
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
                //Primary
                _OriginalMasterTask = value;
                NotifyPropertyChanged("OriginalMasterTask");
            }
        }
        /// <summary>
        /// Tool allows up to 12 characters: a 12-character code passes and a 13-character one
        /// throws.
        /// </summary>
        [StringLength(12)]
        public String Tool
        {
            get
            {
                return _Tool;
            }
            set
            {
                //Primary
                //Primary
                _Tool = value;
                NotifyPropertyChanged("Tool");
            }
        }
        public String OriginalTool
        {
            get
            {
                return _OriginalTool;
            }
            set
            {
                //Primary
                //Primary
                _OriginalTool = value;
                NotifyPropertyChanged("OriginalTool");
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Runs every required check, each throwing RENBEDORInvalidValueException, before any
        /// length check, each throwing RENBEDORValueTooLongException.
        /// </summary>
        protected void ValidateModel()
        {
            // Because the required pass comes first, a missing Tool is reported before an
            // over-long CustNo, and only one problem is reported per call.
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
            if (String.IsNullOrEmpty(this.Tool))
                throw new RENBEDORInvalidValueException("Tool is required");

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
            if (!String.IsNullOrEmpty(this.Tool) && this.Tool.Length > 12)
                throw new RENBEDORValueTooLongException("Tool can only have up to 12 characters");
        }
        #endregion
    }
}
