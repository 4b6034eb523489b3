/*
 * Models a department record with bindable properties that each pass their own name to
 * NotifyPropertyChanged. Validate runs the required-field checks on Dept, Desc, CreditAccount and
 * DeptID first, then length limits that match the StringLength values on the properties. It throws
 * on the first failure in that order. Division is only length-checked, and Active and OriginalDept
 * are not checked at all.
 */
using System;

namespace SolveTia.Models
{
    /// <summary>
    /// Marked Serializable, so binary and other runtime serializers that honor this attribute may
    /// copy every field, including OriginalDept.
    /// </summary>
    [Serializable]
    public class DepartmentModel : BaseModel
    {
        #region Constructor Region

        public DepartmentModel()
        {


        }

        #endregion Constructor Region

        #region Public API Methods

        /// <summary>
        /// Has no side effects of its own beyond ValidateModel, unlike the custom-field model,
        /// which rebuilds fields first.
        /// </summary>
        public void Validate()
        {
            this.ValidateModel();
        }

        #endregion Public API Methods

        #region Public Properties

        /// <summary>
        /// Most strings start as "", so a new instance is empty rather than null, but "" still
        /// fails the required checks.
        /// </summary>
        private string _Dept = "";
        private string _Desc = "";
        private string _CreditAccount = "";
        private string _DeptID = "";
        private string _Division = "";
        /// <summary>
        /// Starts null, unlike the other strings, and no validation reads it.
        /// </summary>
        private string _OriginalDept;
        private bool _Active;


        [StringLength(2)]
        public string Dept
        {
            get { return _Dept; }
            set
            {
                _Dept = value;
                NotifyPropertyChanged("Dept");
            }
        }

        public string OriginalDept
        {
            get { return _OriginalDept;}
            set
            {
                _OriginalDept = value;
                NotifyPropertyChanged("OriginalDept");
                
            }
            
        }

        [StringLength(20)]
        public string Desc
        {
            get { return _Desc; }
            set
            {
                _Desc = value;
                NotifyPropertyChanged("Desc");
            }
        }

        [StringLength(10)]
        public string CreditAccount
        {
            get { return _CreditAccount; }
            set
            {
                _CreditAccount = value;
                NotifyPropertyChanged("CreditAccount");
            }
        }

        [StringLength(36)]
        public string DeptID
        {
            get { return _DeptID; }
            set
            {
                _DeptID = value;
                NotifyPropertyChanged("DeptID");
            }
        }

        [StringLength(36)]
        public string Division
        {
            get { return _Division; }
            set
            {
                _Division = value;
                NotifyPropertyChanged("Division");
            }
        }

        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                NotifyPropertyChanged("Active");
            }
        }

        #endregion Public Properties

        /// <summary>
        /// Order matters: the four required checks run before any length check. A record with an
        /// empty Desc and a 3-character Dept reports "Desc is required" only if Dept is non-empty.
        /// Here Dept passes the first check, so Desc fails next, and the Dept length error is never
        /// reached.
        /// </summary>
        protected void ValidateModel()
        {
            // Dept
            if (string.IsNullOrEmpty(this.Dept))
            {
                // A new DepartmentModel fails here first, because Dept starts as "".
                throw new Exceptions.RENBEDORInvalidValueException("Dept is required");
            }

            // Desc
            if (string.IsNullOrEmpty(this.Desc))
            {
                throw new Exceptions.RENBEDORInvalidValueException("Desc is required");
            }

            // CreditAccount
            if (string.IsNullOrEmpty(this.CreditAccount))
            {
                throw new Exceptions.RENBEDORInvalidValueException("CreditAccount is required");
            }

            // DeptID
            if (string.IsNullOrEmpty(this.DeptID))
            {
                throw new Exceptions.RENBEDORInvalidValueException("DeptID is required");
            }

            // Dept
            if (!string.IsNullOrEmpty(this.Dept) && this.Dept.Length > 2)
            {
                // Example: Dept "ABC" passes the required check but fails here, because 3 > 2.
                throw new Exceptions.RENBEDORValueTooLongException("Dept can only have up to 2 characters");
            }

            // Desc
            if (!string.IsNullOrEmpty(this.Desc) && this.Desc.Length > 20)
            {
                throw new Exceptions.RENBEDORValueTooLongException("Desc can only have up to 20 characters");
            }

            // CreditAccount
            if (!string.IsNullOrEmpty(this.CreditAccount) && this.CreditAccount.Length > 10)
            {
                throw new Exceptions.RENBEDORValueTooLongException("CreditAccount can only have up to 10 characters");
            }

            // DeptID
            if (!string.IsNullOrEmpty(this.DeptID) && this.DeptID.Length > 36)
            {
                throw new Exceptions.RENBEDORValueTooLongException("DeptID can only have up to 36 characters");
            }

            // Division
            if (!string.IsNullOrEmpty(this.Division) && this.Division.Length > 36)
            {
                // Division is not required: an empty value skips this check and passes.
                throw new Exceptions.RENBEDORValueTooLongException("Division can only have up to 36 characters");
            }
            return;
        }
    }
}
