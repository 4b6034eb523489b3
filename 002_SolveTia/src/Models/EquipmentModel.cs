/*
 * Holds one piece of equipment as a set of change-notifying properties. Each property has a
 * private backing field and passes its own name to NotifyPropertyChanged on every set. Setters
 * store any value without checks; the length limits apply only when a caller runs Validate, which
 * delegates to ValidateModel and throws on the first field that is too long. WarrantyDate and
 * Description are recomputed on each read: WarrantyDate scans the Warrantees list for the latest
 * date, and Description uses WarrantyDate in its fallback chain. Nothing in this class passes
 * either derived name to NotifyPropertyChanged.
 */
using SolveTia.Exceptions;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolveTia.Models
{
    /// <summary>
    /// NotifyPropertyChanged is not defined in this class, so every setter depends on the member
    /// inherited through BaseModel.
    /// </summary>
    public class EquipmentModel : BaseModel
    {

        /// <summary>
        /// The backing list is created by its field initializer, so a new instance starts with an
        /// empty list rather than null. Assigning a new list notifies only "Warrantees". Adding to
        /// or removing from the existing list raises nothing from this class, and WarrantyDate is
        /// recomputed on the next read either way.
        /// </summary>
        public List<EquipmentWarrantyModel> Warrantees
        {
            get { return _Warrantees; }
            set
            {
                this._Warrantees = value;
                NotifyPropertyChanged("Warrantees");
            }
        }
        /// <summary>
        /// Returns the latest non-null WarrantyDate among Warrantees, or null when the list is
        /// empty or every entry's date is null. Warrantees must be non-null when this is read,
        /// because the loop enumerates it directly.
        /// </summary>
        public DateTime? WarrantyDate
        {
            get
            {
                DateTime? d = null;

                foreach (EquipmentWarrantyModel wr in Warrantees)
                {
                    // While d is still null it takes the current entry's date even if that date is
                    // null, so leading null dates are passed over until a real date appears. After
                    // that, only a later date replaces d, and null dates are skipped by the !=
                    // null check. Example: dates null, day 30, day 20 give d = null, then day 30,
                    // and day 30 is kept because day 20 is not later.
                    if (d == null)
                        d = wr.WarrantyDate;

                    else if (wr.WarrantyDate != null && DateTime.Compare(wr.WarrantyDate.Value, d.Value) > 0)
                        d = wr.WarrantyDate;
                }
                return d;

            }

        }

        /// <summary>
        /// Starts false and has no length rule, so ValidateModel never looks at it.
        /// </summary>
        private bool _Selected = false;
        public bool Selected
        {
            get { return _Selected; }
            set
            {

                _Selected = value;
                NotifyPropertyChanged("Selected");
            }
        }

        /// <summary>
        /// Public entry point for the length checks that adds nothing to ValidateModel. It throws
        /// the same RENBEDORValueTooLongException on the first over-long field and returns normally
        /// when every checked field fits.
        /// </summary>
        public void Validate()
        {
            ValidateModel();
        }

        /// <summary>
        /// Builds a short label from the first available value in fixed priority: ID, then Serial,
        /// then the derived WarrantyDate, then Install, then at most the first 200 characters of
        /// Notes. Example: with ID null and Serial "X7", the result is "s/n X7" even when dates are
        /// set.
        /// </summary>
        public string Description
        {
            get
            {
                // string.IsNullOrEmpty lets an empty ID fall through to the next choice instead of
                // producing "id " with nothing after it.
                if (!string.IsNullOrEmpty(ID))
                    return "id " + ID;
                if (!string.IsNullOrEmpty(Serial))
                    return "s/n " + Serial;

                // Reading WarrantyDate here walks Warrantees, so Description needs a non-null list
                // whenever ID and Serial are both empty. The "/" in the format string is replaced
                // by the current culture's date separator, so the text can differ between
                // cultures.
                if (WarrantyDate != null)
                    return "warranty " + WarrantyDate.Value.ToString("MM/dd/yyyy");

                if (Install != null)
                    return "installed " + Install.Value.ToString("MM/dd/yyyy");

                // Notes is the last fallback: null gives an empty string, and an empty Notes also
                // ends up empty through Substring(0, 0).
                if (Notes == null)
                    return string.Empty;

                // Math.Min keeps Substring in range. A 250-character note returns its first 200
                // characters; a 50-character note returns all 50.
                return Notes.Substring(0, Math.Min(200, Notes.Length));
            }
        }


        private string _CustNo = null;
        /// <summary>
        /// Each StringLengthAttribute value in this class equals the limit that ValidateModel
        /// checks by hand for the same property, so a limit has to be changed in both places to
        /// stay consistent.
        /// </summary>
        [StringLengthAttribute(7)]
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
        /// The Original* properties carry no length attribute and are not checked by ValidateModel,
        /// so values of any length are accepted.
        /// </summary>
        private string _OriginalCustNo = null;
        public string OriginalCustNo
        {
            get { return _OriginalCustNo; }
            set
            {
                _OriginalCustNo = value;
                NotifyPropertyChanged("OriginalCustNo");
            }
        }

        private string _LocNo = null;
        [StringLengthAttribute(5)]
        public string LocNo
        {
            get { return _LocNo; }
            set
            {
                _LocNo = value;
                NotifyPropertyChanged("LocNo");
            }
        }

        private string _OriginalLocNo = null;
        public string OriginalLocNo
        {
            get { return _OriginalLocNo; }
            set
            {
                _OriginalLocNo = value;
                NotifyPropertyChanged("OriginalLocNo");
            }
        }

        private string _Counter = null;
        [StringLengthAttribute(8)]
        public string Counter
        {
            get { return _Counter; }
            set
            {
                _Counter = value;
                NotifyPropertyChanged("Counter");
            }
        }

        private string _OriginalCounter = null;
        public string OriginalCounter
        {
            get { return _OriginalCounter; }
            set
            {
                _OriginalCounter = value;
                NotifyPropertyChanged("OriginalCounter");
            }
        }

        private string _Mfg = null;
        [StringLengthAttribute(20)]
        public string Mfg
        {
            get { return _Mfg; }
            set
            {
                _Mfg = value;
                NotifyPropertyChanged("Mfg");
            }
        }

        private string _Model = null;
        [StringLengthAttribute(30)]
        public string Model
        {
            get { return _Model; }
            set
            {
                _Model = value;
                NotifyPropertyChanged("Model");
            }
        }

        private string _Serial = null;
        [StringLengthAttribute(36)]
        public string Serial
        {
            get { return _Serial; }
            set
            {
                _Serial = value;
                NotifyPropertyChanged("Serial");
            }
        }

        private DateTime? _Install = null;
        /// <summary>
        /// Description uses Install only when ID, Serial and WarrantyDate are all absent.
        /// </summary>
        public DateTime? Install
        {
            get { return _Install; }
            set
            {
                _Install = value;
                NotifyPropertyChanged("Install");
            }
        }

        private DateTime? _Warranty = null;
        /// <summary>
        /// XmlSerializer skips this property, so its value does not survive an XML round trip. It
        /// is stored separately and is not what WarrantyDate or Description read; those come from
        /// Warrantees.
        /// </summary>
        [XmlIgnore]
        public DateTime? Warranty
        {
            get { return _Warranty; }
            set
            {
                _Warranty = value;
                NotifyPropertyChanged("Warranty");
            }
        }

        private string _Agreement = null;
        [StringLengthAttribute(7)]
        public string Agreement
        {
            get { return _Agreement; }
            set
            {
                _Agreement = value;
                NotifyPropertyChanged("Agreement");
            }
        }

        private string _EquipLoc = null;
        [StringLengthAttribute(10)]
        public string EquipLoc
        {
            get { return _EquipLoc; }
            set
            {
                _EquipLoc = value;
                NotifyPropertyChanged("EquipLoc");
            }
        }

        /// <summary>
        /// Has no length limit; Description shows at most its first 200 characters.
        /// </summary>
        private string _Notes = null;
        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                NotifyPropertyChanged("Notes");
            }
        }

        private string _SortCode = null;
        [StringLengthAttribute(3)]
        public string SortCode
        {
            get { return _SortCode; }
            set
            {
                _SortCode = value;
                NotifyPropertyChanged("SortCode");
            }
        }

        /// <summary>
        /// Starts as SourceEnum.Equipment, which is 0.
        /// </summary>
        private SourceEnum _Source = SourceEnum.Equipment;
        public SourceEnum Source
        {
            get { return _Source; }
            set
            {
                _Source = value;
                NotifyPropertyChanged("Source");
            }
        }

        private string _Invoice = null;
        [StringLengthAttribute(10)]
        public string Invoice
        {
            get { return _Invoice; }
            set
            {
                _Invoice = value;
                NotifyPropertyChanged("Invoice");
            }
        }

        private string _Code = null;
        [StringLengthAttribute(25)]
        public string Code
        {
            get { return _Code; }
            set
            {
                _Code = value;
                NotifyPropertyChanged("Code");
            }
        }

        private string _EquipmentType = null;
        [StringLengthAttribute(15)]
        public string EquipmentType
        {
            get { return _EquipmentType; }
            set
            {
                _EquipmentType = value;
                NotifyPropertyChanged("EquipmentType");
            }
        }

        private string _Custom1 = null;
        [StringLengthAttribute(40)]
        public string Custom1
        {
            get { return _Custom1; }
            set
            {
                _Custom1 = value;
                NotifyPropertyChanged("Custom1");
            }
        }

        private string _Custom2 = null;
        [StringLengthAttribute(40)]
        public string Custom2
        {
            get { return _Custom2; }
            set
            {
                _Custom2 = value;
                NotifyPropertyChanged("Custom2");
            }
        }

        private string _Custom3 = null;
        [StringLengthAttribute(40)]
        public string Custom3
        {
            get { return _Custom3; }
            set
            {
                _Custom3 = value;
                NotifyPropertyChanged("Custom3");
            }
        }

        private string _Custom4 = null;
        [StringLengthAttribute(40)]
        public string Custom4
        {
            get { return _Custom4; }
            set
            {
                _Custom4 = value;
                NotifyPropertyChanged("Custom4");
            }
        }

        private string _Custom5 = null;
        [StringLengthAttribute(40)]
        public string Custom5
        {
            get { return _Custom5; }
            set
            {
                _Custom5 = value;
                NotifyPropertyChanged("Custom5");
            }
        }

        private string _Custom6 = null;
        [StringLengthAttribute(40)]
        public string Custom6
        {
            get { return _Custom6; }
            set
            {
                _Custom6 = value;
                NotifyPropertyChanged("Custom6");
            }
        }

        private string _Custom7 = null;
        [StringLengthAttribute(40)]
        public string Custom7
        {
            get { return _Custom7; }
            set
            {
                _Custom7 = value;
                NotifyPropertyChanged("Custom7");
            }
        }

        private string _Custom8 = null;
        [StringLengthAttribute(40)]
        public string Custom8
        {
            get { return _Custom8; }
            set
            {
                _Custom8 = value;
                NotifyPropertyChanged("Custom8");
            }
        }

        private string _ID = null;
        [StringLengthAttribute(15)]
        public string ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        private bool _Master = false;
        public bool Master
        {
            get { return _Master; }
            set
            {
                _Master = value;
                NotifyPropertyChanged("Master");
            }
        }

        /// <summary>
        /// Checks each length-limited string in the order the properties are declared and throws
        /// RENBEDORValueTooLongException for the first one that is too long, so one call reports
        /// one problem. Null and empty strings are skipped, and a length equal to the limit passes:
        /// an 8-character Counter is accepted, a 9-character one throws. Notes, the Original*
        /// properties, dates and flags are not checked.
        /// </summary>
        protected void ValidateModel()
        {

            if (!string.IsNullOrEmpty(CustNo) && CustNo.Length > 7)
                throw new RENBEDORValueTooLongException("CustNo can only have up to 7 characters"); ;

            if (!string.IsNullOrEmpty(LocNo) && LocNo.Length > 5)
                throw new RENBEDORValueTooLongException("LocNo can only have up to 5 characters"); ;

            if (!string.IsNullOrEmpty(Counter) && Counter.Length > 8)
                throw new RENBEDORValueTooLongException("Counter can only have up to 8 characters"); ;

            if (!string.IsNullOrEmpty(Mfg) && Mfg.Length > 20)
                throw new RENBEDORValueTooLongException("Mfg can only have up to 20 characters"); ;

            if (!string.IsNullOrEmpty(Model) && Model.Length > 30)
                throw new RENBEDORValueTooLongException("Model can only have up to 30 characters"); ;

            if (!string.IsNullOrEmpty(Serial) && Serial.Length > 36)
                throw new RENBEDORValueTooLongException("Serial can only have up to 36 characters"); ;

            if (!string.IsNullOrEmpty(Agreement) && Agreement.Length > 7)
                throw new RENBEDORValueTooLongException("Agreement can only have up to 7 characters"); ;

            if (!string.IsNullOrEmpty(EquipLoc) && EquipLoc.Length > 10)
                throw new RENBEDORValueTooLongException("EquipLoc can only have up to 10 characters"); ;

            if (!string.IsNullOrEmpty(SortCode) && SortCode.Length > 3)
                throw new RENBEDORValueTooLongException("SortCode can only have up to 3 characters"); ;

            if (!string.IsNullOrEmpty(Invoice) && Invoice.Length > 10)
                throw new RENBEDORValueTooLongException("Invoice can only have up to 10 characters"); ;

            if (!string.IsNullOrEmpty(Code) && Code.Length > 25)
                throw new RENBEDORValueTooLongException("Code can only have up to 25 characters"); ;

            if (!string.IsNullOrEmpty(EquipmentType) && EquipmentType.Length > 15)
                throw new RENBEDORValueTooLongException("EquipmentType can only have up to 15 characters"); ;

            if (!string.IsNullOrEmpty(Custom1) && Custom1.Length > 40)
                throw new RENBEDORValueTooLongException("Custom1 can only have up to 40 characters"); ;

            if (!string.IsNullOrEmpty(Custom2) && Custom2.Length > 40)
                throw new RENBEDORValueTooLongException("Custom2 can only have up to 40 characters"); ;

            if (!string.IsNullOrEmpty(Custom3) && Custom3.Length > 40)
                throw new RENBEDORValueTooLongException("Custom3 can only have up to 40 characters"); ;

            if (!string.IsNullOrEmpty(Custom4) && Custom4.Length > 40)
                throw new RENBEDORValueTooLongException("Custom4 can only have up to 40 characters"); ;

            if (!string.IsNullOrEmpty(Custom5) && Custom5.Length > 40)
                throw new RENBEDORValueTooLongException("Custom5 can only have up to 40 characters"); ;

            if (!string.IsNullOrEmpty(Custom6) && Custom6.Length > 40)
                throw new RENBEDORValueTooLongException("Custom6 can only have up to 40 characters"); ;

            if (!string.IsNullOrEmpty(Custom7) && Custom7.Length > 40)
                throw new RENBEDORValueTooLongException("Custom7 can only have up to 40 characters"); ;

            if (!string.IsNullOrEmpty(Custom8) && Custom8.Length > 40)
                throw new RENBEDORValueTooLongException("Custom8 can only have up to 40 characters"); ;

            // ID is checked last, so an over-long ID is reported only when every other checked
            // field fits.
            if (!string.IsNullOrEmpty(ID) && ID.Length > 15)
                throw new RENBEDORValueTooLongException("ID can only have up to 15 characters"); ;
        }


        /// <summary>
        /// Field initializers run before any constructor body, so this list exists on every new
        /// instance even though it is declared after the properties that use it.
        /// </summary>
        private List<EquipmentWarrantyModel> _Warrantees = new List<EquipmentWarrantyModel>();


        /// <summary>
        /// Equipment is 0, which is both default(SourceEnum) and the initial value of Source.
        /// </summary>
        public enum SourceEnum
        {
            Equipment = 0,
            Sales = 1,
        }
    }
}
