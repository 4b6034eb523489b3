/*
 * Declares the scalar fields of a customer record and the length rules that guard them. Each
 * property is a private backing field with a getter and a setter that stores the value and then
 * calls NotifyPropertyChanged with the property name. The setters have no equality check, so every
 * assignment notifies. The numbers in the StringLength attributes repeat the limits that
 * ValidateModel enforces by hand through CheckLength, so a limit changed in one place must be
 * changed in the other. ValidateModel is protected and is reached through Validate in the other
 * part of the class, which adds the location rule afterward.
 */
using SolveTia.Exceptions;
using System;
using System.Linq;

namespace SolveTia.Models
{
    public partial class CustomerModel
    {
        /// <summary>
        /// String members here start as null, unlike the empty-string defaults of the small models;
        /// CheckLength treats null and empty the same, so only the required checks in ValidateModel
        /// reject them.
        /// </summary>
        private string _CustNo;
        [StringLength(7)]
        public string CustNo
        {
            get { return _CustNo; }
            set
            {
                _CustNo = value;
                NotifyPropertyChanged("CustNo");
            }
        }

        /// <summary>
        /// OriginalCustNo has no StringLength attribute and no entry in ValidateModel, so its value
        /// is never length-checked.
        /// </summary>
        private string _OriginalCustNo;
        public string OriginalCustNo
        {
            get { return _OriginalCustNo; }
            set
            {
                _OriginalCustNo = value;
                NotifyPropertyChanged("OriginalCustNo");
            }
        }
        
        private string _LastName;
        [StringLength(35)]
        public string LastName
        {
            get { return _LastName; }
            set
            {
                _LastName = value;
                NotifyPropertyChanged("LastName");
            }
        }

        private string _FirstName;
        [StringLength(20)]
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                _FirstName = value;
                NotifyPropertyChanged("FirstName");
            }
        }

        /// <summary>
        /// XmlIgnore makes XmlSerializer skip Phone1 through Phone4 and the four lblPhone members,
        /// so these values are neither written nor read through XML serialization; the Phones list
        /// in the other part of the class carries no such attribute.
        /// </summary>
        private string _Phone1;
        [StringLength(21)]
        [System.Xml.Serialization.XmlIgnore]
        public string Phone1
        {
            get { return _Phone1; }
            set
            {
                _Phone1 = value;
                NotifyPropertyChanged("Phone1");
            }
        }

        private string _Phone2;
        [StringLength(21)]
        [System.Xml.Serialization.XmlIgnore]
        public string Phone2
        {
            get { return _Phone2; }
            set
            {
                _Phone2 = value;
                NotifyPropertyChanged("Phone2");
            }
        }

        private string _CreditRating;
        [StringLength(7)]
        public string CreditRating
        {
            get { return _CreditRating; }
            set
            {
                _CreditRating = value;
                NotifyPropertyChanged("CreditRating");
            }
        }

        private string _Terms;
        [StringLength(31)]
        public string Terms
        {
            get { return _Terms; }
            set
            {
                _Terms = value;
                NotifyPropertyChanged("Terms");
            }
        }

        /// <summary>
        /// PriceCodeEnum is the nested enum declared in the other part of this class; a customer
        /// whose price code was never set holds its first value, PriceA.
        /// </summary>
        private PriceCodeEnum _PriceCode;
        public PriceCodeEnum PriceCode
        {
            get { return _PriceCode; }
            set
            {
                _PriceCode = value;
                NotifyPropertyChanged("PriceCode");
            }
        }

        /// <summary>
        /// Discount and LateCharge accept any decimal, including negatives; nothing in
        /// ValidateModel bounds them.
        /// </summary>
        private decimal _Discount;
        public decimal Discount
        {
            get { return _Discount; }
            set
            {
                _Discount = value;
                NotifyPropertyChanged("Discount");
            }
        }

        private decimal _LateCharge;
        public decimal LateCharge
        {
            get { return _LateCharge; }
            set
            {
                _LateCharge = value;
                NotifyPropertyChanged("LateCharge");
            }
        }

        /// <summary>
        /// LastPaid, DateAdded and DateModified are nullable, so a customer can hold no date at
        /// all, and ValidateModel requires none of them.
        /// </summary>
        private DateTime? _LastPaid;
        public DateTime? LastPaid
        {
            get { return _LastPaid; }
            set
            {
                _LastPaid = value;
                NotifyPropertyChanged("LastPaid");
            }
        }

        private bool _RequirePO;
        public bool RequirePO
        {
            get { return _RequirePO; }
            set
            {
                _RequirePO = value;
                NotifyPropertyChanged("RequirePO");
            }
        }

        private string _AcctKey;
        [StringLength(42)]
        public string AcctKey
        {
            get { return _AcctKey; }
            set
            {
                _AcctKey = value;
                NotifyPropertyChanged("AcctKey");
            }
        }

        private bool _Posted;
        public bool Posted
        {
            get { return _Posted; }
            set
            {
                _Posted = value;
                NotifyPropertyChanged("Posted");
            }
        }

        private string _Phone3;
        [StringLength(21)]
        [System.Xml.Serialization.XmlIgnore]
        public string Phone3
        {
            get { return _Phone3; }
            set
            {
                _Phone3 = value;
                NotifyPropertyChanged("Phone3");
            }
        }

        private string _Phone4;
        [StringLength(21)]
        [System.Xml.Serialization.XmlIgnore]
        public string Phone4
        {
            get { return _Phone4; }
            set
            {
                _Phone4 = value;
                NotifyPropertyChanged("Phone4");
            }
        }

        /// <summary>
        /// The four lblPhone members are capped at 12 characters, against 21 for Phone1 through
        /// Phone4.
        /// </summary>
        private string _lblPhone1;
        [StringLength(12)]
        [System.Xml.Serialization.XmlIgnore]
        public string lblPhone1
        {
            get { return _lblPhone1; }
            set
            {
                _lblPhone1 = value;
                NotifyPropertyChanged("lblPhone1");
            }
        }

        private string _lblPhone2;
        [StringLength(12)]
        [System.Xml.Serialization.XmlIgnore]
        public string lblPhone2
        {
            get { return _lblPhone2; }
            set
            {
                _lblPhone2 = value;
                NotifyPropertyChanged("lblPhone2");
            }
        }

        private string _lblPhone3;
        [StringLength(12)]
        [System.Xml.Serialization.XmlIgnore]
        public string lblPhone3
        {
            get { return _lblPhone3; }
            set
            {
                _lblPhone3 = value;
                NotifyPropertyChanged("lblPhone3");
            }
        }

        private string _lblPhone4;
        [StringLength(12)]
        [System.Xml.Serialization.XmlIgnore]
        public string lblPhone4
        {
            get { return _lblPhone4; }
            set
            {
                _lblPhone4 = value;
                NotifyPropertyChanged("lblPhone4");
            }
        }

        private string _SortCode;
        [StringLength(6)]
        public string SortCode
        {
            get { return _SortCode; }
            set
            {
                _SortCode = value;
                NotifyPropertyChanged("SortCode");
            }
        }

        private string _QuickBooksListID;
        [StringLength(20)]
        public string QuickBooksListID
        {
            get { return _QuickBooksListID; }
            set
            {
                _QuickBooksListID = value;
                NotifyPropertyChanged("QuickBooksListID");
            }
        }

        private string _DefaultPriority;
        [StringLength(6)]
        public string DefaultPriority
        {
            get { return _DefaultPriority; }
            set
            {
                _DefaultPriority = value;
                NotifyPropertyChanged("DefaultPriority");
            }
        }

        private string _SalesPerson;
        [StringLength(4)]
        public string SalesPerson
        {
            get { return _SalesPerson; }
            set
            {
                _SalesPerson = value;
                NotifyPropertyChanged("SalesPerson");
            }
        }

        private DateTime? _DateAdded;
        public DateTime? DateAdded
        {
            get { return _DateAdded; }
            set
            {
                _DateAdded = value;
                NotifyPropertyChanged("DateAdded");
            }
        }

        private DateTime? _DateModified;
        public DateTime? DateModified
        {
            get { return _DateModified; }
            set
            {
                _DateModified = value;
                NotifyPropertyChanged("DateModified");
            }
        }

        private string _FullName;
        [StringLength(65)]
        public string FullName
        {
            get { return _FullName; }
            set
            {
                _FullName = value;
                NotifyPropertyChanged("FullName");
            }
        }

        private string _Website;
        [StringLength(128)]
        public string Website
        {
            get { return _Website; }
            set
            {
                _Website = value;
                NotifyPropertyChanged("Website");
            }
        }

        /// <summary>
        /// Throws on the first rule broken and checks nothing after it, so the order of the calls
        /// below decides which message a caller sees when several fields are wrong; on success it
        /// returns without changing any state.
        /// </summary>
        protected void ValidateModel()
        {
            // IsNullOrEmpty lets whitespace through, so a CustNo of a single space passes this
            // check; CustNo and LastName are the only required members.
            if (String.IsNullOrEmpty(CustNo))
                throw new RENBEDORInvalidValueException("CustNo is required");
            if (String.IsNullOrEmpty(LastName))
                throw new RENBEDORInvalidValueException("LastName is required");

            // Lengths are counted by string.Length; for example a 7-character CustNo passes and an
            // 8-character one throws with the message "CustNo can only have up to 7 characters".
            CheckLength(CustNo, 7, "CustNo");
            CheckLength(LastName, 35, "LastName");
            CheckLength(FirstName, 20, "FirstName");
            // Address has no StringLength attributes in this part, so these five limits exist only
            // here; Address must be non-null because its members are read directly, and a null
            // assigned through the Address setter makes this line throw before any length test
            // runs.
            CheckLength(Address.Address1, 30, "Address.Address1");
            CheckLength(Address.Address2, 30, "Address.Address2");
            CheckLength(Address.City, 25, "Address.City");
            CheckLength(Address.State, 2, "Address.State");
            CheckLength(Address.Zip, 10, "Address.Zip");
            CheckLength(Phone1, 21, "Phone1");
            CheckLength(Phone2, 21, "Phone2");
            CheckLength(CreditRating, 7, "CreditRating");
            CheckLength(Terms, 31, "Terms");
            CheckLength(AcctKey, 42, "AcctKey");
            CheckLength(Phone3, 21, "Phone3");
            CheckLength(Phone4, 21, "Phone4");
            CheckLength(lblPhone1, 12, "lblPhone1");
            CheckLength(lblPhone2, 12, "lblPhone2");
            CheckLength(lblPhone3, 12, "lblPhone3");
            CheckLength(lblPhone4, 12, "lblPhone4");
            CheckLength(SortCode, 6, "SortCode");
            CheckLength(QuickBooksListID, 20, "QuickBooksListID");
            CheckLength(DefaultPriority, 6, "DefaultPriority");
            CheckLength(SalesPerson, 4, "SalesPerson");
            CheckLength(FullName, 65, "FullName");
            // Website's 128-character cap is the widest; like every optional member it may be null
            // or empty.
            CheckLength(Website, 128, "Website");
        }

        /// <summary>
        /// Shared by every length rule; fieldName is used only to build the message, so it must be
        /// the name the caller wants reported, as the dotted Address.City form shows.
        /// </summary>
        private static void CheckLength(string value, int maxLength, string fieldName)
        {
            // Null and empty skip the test, so optional members stay optional; for example
            // SalesPerson "ABCDE" has Length 5, above 4, and throws RENBEDORValueTooLongException,
            // while exactly 4 characters passes because the test is strictly greater than.
            if (String.IsNullOrEmpty(value) == false && value.Length > maxLength)
            {
                throw new RENBEDORValueTooLongException(fieldName + " can only have up to " + maxLength + " characters");
            }
        }

    }
}
