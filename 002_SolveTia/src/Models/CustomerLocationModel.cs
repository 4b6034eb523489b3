/*
 * Holds one customer location record as a flat set of properties and checks it before use. Every
 * setter stores the new value in its backing field and then calls NotifyPropertyChanged from
 * BaseModel with the property's name as a string literal. Observers therefore hear of every
 * assignment, including one that repeats the current value. XmlIgnore attributes split the
 * properties into those XmlSerializer writes and reads and those it skips. Validate calls
 * ValidateModel, which checks the three required keys and then hand-coded maximum lengths,
 * throwing on the first value that fails; the StringLength attributes carry the same limits, but
 * ValidateModel never reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    /// <summary>
    /// Derives from BaseModel for NotifyPropertyChanged and declares no constructor, so a new
    /// instance starts from the field initializers: empty lists, a new AddressModel, and
    /// OriginalActive, Active and ReceivesNotifications set to true. Every other field starts at
    /// its type's default, which means null strings, zero numbers and false flags.
    /// </summary>
    public class CustomerLocationModel : BaseModel
    {
        /// <summary>
        /// Starts as an empty list rather than null, so callers can Add to Contacts straight away.
        /// ValidateModel never looks inside it, so the contacts in this list get no length checks
        /// from this class.
        /// </summary>
        private List<CustomerLocationContactModel> _Contacts = new List<CustomerLocationContactModel>();
        /// <summary>
        /// Starts true, the same as _Active, but carries no DefaultValue attribute, so
        /// XmlSerializer writes OriginalActive on every save whatever its value.
        /// </summary>
        private bool _OriginalActive = true;

        /// <summary>
        /// The getter hands out the live list, so Add, Remove or Clear on it change this model
        /// without going through the setter and without any property-change notification; only
        /// replacing the whole list notifies.
        /// </summary>
        public List<CustomerLocationContactModel> Contacts
        {
            get
            {
                return _Contacts;
            }
            set
            {
                // Stores the reference as given, null included. The list is not copied, so later
                // changes the caller makes to the list it passed show up in this model too.
                _Contacts = value;
                // The name passed is a literal string; if the property is renamed, this literal
                // must be changed with it or listeners keyed on the name will miss the change. The
                // same holds for every setter in this class.
                NotifyPropertyChanged("Contacts");
            }
        }

        /// <summary>
        /// Kept apart from Active: setting Active never updates OriginalActive, and nothing in this
        /// class compares the two, so keeping them in step is up to the caller.
        /// </summary>
        public bool OriginalActive
        {
            get
            {
                return _OriginalActive;
            }
            set
            {
                _OriginalActive = value;
                NotifyPropertyChanged("OriginalActive");
            }
        }

        /// <summary>
        /// A plain string list with no length or count checks in ValidateModel, unlike Custom1 to
        /// Custom16, which are each limited to 40 characters. As with Contacts, editing the list in
        /// place raises no notification.
        /// </summary>
        private List<String> _CustomValues = new List<String>();
        public List<String> CustomValues
        {
            get
            {
                return _CustomValues;
            }
            set
            {
                _CustomValues = value;
                NotifyPropertyChanged("CustomValues");
            }
        }

        /// <summary>
        /// Serialised by XmlSerializer as part of the record, since it has no XmlIgnore. Items are
        /// neither validated nor deduplicated here, so the same sort code object can appear more
        /// than once.
        /// </summary>
        private List<CustomerLocationSortCodeModel> _SortCodes = new List<CustomerLocationSortCodeModel>();
        public List<CustomerLocationSortCodeModel> SortCodes
        {
            get
            {
                return _SortCodes;
            }
            set
            {
                _SortCodes = value;
                NotifyPropertyChanged("SortCodes");
            }
        }

        /// <summary>
        /// Public entry point for checking. It only forwards to the protected ValidateModel,
        /// returns normally when every check passes, and otherwise lets the first validation
        /// exception reach the caller.
        /// </summary>
        public void Validate()
        {
            ValidateModel();
        }

        /// <summary>
        /// The limit of 7 appears twice, here and in ValidateModel, which tests Length itself;
        /// changing one without the other lets the attribute and the runtime check disagree. The
        /// same pairing holds for every StringLength attribute below.
        /// </summary>
        [StringLength(7)]
        public string CustNo
        {
            get
            {
                return _CustNo;
            }
            set
            {
                _CustNo = value;
                NotifyPropertyChanged("CustNo");
            }
        }
        private string _CustNo;

        /// <summary>
        /// Set only through its own setter: assigning CustNo never copies into OriginalCustNo, and
        /// ValidateModel neither requires this value nor limits its length.
        /// </summary>
        public string OriginalCustNo
        {
            get
            {
                return _OriginalCustNo;
            }
            set
            {
                _OriginalCustNo = value;
                NotifyPropertyChanged("OriginalCustNo");
            }
        }
        private string _OriginalCustNo;

        /// <summary>
        /// Required together with CustNo by ValidateModel; a value of 5 characters passes and a
        /// 6-character value throws the too-long exception.
        /// </summary>
        [StringLength(5)]
        public string LocNo
        {
            get
            {
                return _LocNo;
            }
            set
            {
                _LocNo = value;
                NotifyPropertyChanged("LocNo");
            }
        }
        private string _LocNo;

        /// <summary>
        /// Like OriginalCustNo, it is kept apart from LocNo and has no checks in ValidateModel, so
        /// it may be null or longer than 5 characters.
        /// </summary>
        public string OriginalLocNo
        {
            get
            {
                return _OriginalLocNo;
            }
            set
            {
                _OriginalLocNo = value;
                NotifyPropertyChanged("OriginalLocNo");
            }
        }
        private string _OriginalLocNo;

        /// <summary>
        /// XmlIgnore means XmlSerializer neither writes nor reads Phone1, so after an XML round
        /// trip it comes back null, even though ValidateModel limits it to 21 characters while it
        /// is set.
        /// </summary>
        [XmlIgnore, StringLength(21)]
        public string Phone1
        {
            get
            {
                return _Phone1;
            }
            set
            {
                _Phone1 = value;
                NotifyPropertyChanged("Phone1");
            }
        }
        private string _Phone1;

        /// <summary>
        /// Same shape as Phone1: excluded from XML and capped at 21 characters by ValidateModel.
        /// </summary>
        [XmlIgnore, StringLength(21)]
        public string Phone2
        {
            get
            {
                return _Phone2;
            }
            set
            {
                _Phone2 = value;
                NotifyPropertyChanged("Phone2");
            }
        }
        private string _Phone2;

        /// <summary>
        /// Unlike the phone properties, Fax has no XmlIgnore, so it stays in XML output;
        /// ValidateModel caps it at 12 characters.
        /// </summary>
        [StringLength(12)]
        public string Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                _Fax = value;
                NotifyPropertyChanged("Fax");
            }
        }
        private string _Fax;

        /// <summary>
        /// Notes has no length attribute and no check in ValidateModel, so this class accepts text
        /// of any length, or null.
        /// </summary>
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
                NotifyPropertyChanged("Notes");
            }
        }
        private string _Notes;

        /// <summary>
        /// A TaxCode of 8 characters passes ValidateModel; one of 9 throws the too-long exception.
        /// </summary>
        [StringLength(8)]
        public string TaxCode
        {
            get
            {
                return _TaxCode;
            }
            set
            {
                _TaxCode = value;
                NotifyPropertyChanged("TaxCode");
            }
        }
        private string _TaxCode;

        /// <summary>
        /// The decimal amounts LaborRate, HelperRate and TripCharge get no range check in
        /// ValidateModel, so negative or zero values pass.
        /// </summary>
        public decimal LaborRate
        {
            get
            {
                return _LaborRate;
            }
            set
            {
                _LaborRate = value;
                NotifyPropertyChanged("LaborRate");
            }
        }
        private decimal _LaborRate;

        public decimal HelperRate
        {
            get
            {
                return _HelperRate;
            }
            set
            {
                _HelperRate = value;
                NotifyPropertyChanged("HelperRate");
            }
        }
        private decimal _HelperRate;

        /// <summary>
        /// Zone shares CustNo's limit of 7 characters and, like it, is written to XML.
        /// </summary>
        [StringLength(7)]
        public string Zone
        {
            get
            {
                return _Zone;
            }
            set
            {
                _Zone = value;
                NotifyPropertyChanged("Zone");
            }
        }
        private string _Zone;

        /// <summary>
        /// Contact is the first of six contact slots. Contact2 to Contact6 follow further down with
        /// the same 40-character limit and the same XmlIgnore, while the phone, e-mail, extension
        /// and salutation fields form numbered sets of their own.
        /// </summary>
        [XmlIgnore, StringLength(40)]
        public string Contact
        {
            get
            {
                return _Contact;
            }
            set
            {
                _Contact = value;
                NotifyPropertyChanged("Contact");
            }
        }
        private string _Contact;

        /// <summary>
        /// Extensions are capped at 4 characters, so an extension of 12345 fails ValidateModel with
        /// the too-long exception.
        /// </summary>
        [XmlIgnore, StringLength(4)]
        public string Extension
        {
            get
            {
                return _Extension;
            }
            set
            {
                _Extension = value;
                NotifyPropertyChanged("Extension");
            }
        }
        private string _Extension;

        /// <summary>
        /// Excluded from XML; ValidateModel limits it to 40 characters, the same as Contact.
        /// </summary>
        [XmlIgnore, StringLength(40)]
        public string Salutation
        {
            get
            {
                return _Salutation;
            }
            set
            {
                _Salutation = value;
                NotifyPropertyChanged("Salutation");
            }
        }
        private string _Salutation;

        /// <summary>
        /// Branch is kept in XML, since it has no XmlIgnore, and is limited to 15 characters.
        /// </summary>
        [StringLength(15)]
        public string Branch
        {
            get
            {
                return _Branch;
            }
            set
            {
                _Branch = value;
                NotifyPropertyChanged("Branch");
            }
        }
        private string _Branch;

        /// <summary>
        /// Street and StreetNum are separate fields, each limited to 20 characters. Both are
        /// distinct from the Address object's Address1 and Address2 lines, which ValidateModel
        /// limits to 30.
        /// </summary>
        [StringLength(20)]
        public string Street
        {
            get
            {
                return _Street;
            }
            set
            {
                _Street = value;
                NotifyPropertyChanged("Street");
            }
        }
        private string _Street;

        /// <summary>
        /// A decimal amount with no check in ValidateModel; it is written to XML with the record.
        /// </summary>
        public decimal TripCharge
        {
            get
            {
                return _TripCharge;
            }
            set
            {
                _TripCharge = value;
                NotifyPropertyChanged("TripCharge");
            }
        }
        private decimal _TripCharge;

        /// <summary>
        /// An int that ValidateModel never reads, so any value, negative included, is accepted.
        /// </summary>
        public int TaxFRP
        {
            get
            {
                return _TaxFRP;
            }
            set
            {
                _TaxFRP = value;
                NotifyPropertyChanged("TaxFRP");
            }
        }
        private int _TaxFRP;

        /// <summary>
        /// The primary Email allows up to 1000 characters, while Email2 to Email6 allow only 80;
        /// ValidateModel enforces the two limits separately.
        /// </summary>
        [XmlIgnore, StringLength(1000)]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                _Email = value;
                NotifyPropertyChanged("Email");
            }
        }
        private string _Email;

        /// <summary>
        /// Written to XML and limited to 15 characters, the same as Branch.
        /// </summary>
        [StringLength(15)]
        public string SalesRef
        {
            get
            {
                return _SalesRef;
            }
            set
            {
                _SalesRef = value;
                NotifyPropertyChanged("SalesRef");
            }
        }
        private string _SalesRef;

        /// <summary>
        /// Although it is named as a number, StreetNum is a string of up to 20 characters, so
        /// values with letters or ranges are accepted.
        /// </summary>
        [StringLength(20)]
        public string StreetNum
        {
            get
            {
                return _StreetNum;
            }
            set
            {
                _StreetNum = value;
                NotifyPropertyChanged("StreetNum");
            }
        }
        private string _StreetNum;

        /// <summary>
        /// Phone3 shares Phone1's 21-character limit and XmlIgnore.
        /// </summary>
        [XmlIgnore, StringLength(21)]
        public string Phone3
        {
            get
            {
                return _Phone3;
            }
            set
            {
                _Phone3 = value;
                NotifyPropertyChanged("Phone3");
            }
        }
        private string _Phone3;

        /// <summary>
        /// Phone4 follows the same rules as Phone3.
        /// </summary>
        [XmlIgnore, StringLength(21)]
        public string Phone4
        {
            get
            {
                return _Phone4;
            }
            set
            {
                _Phone4 = value;
                NotifyPropertyChanged("Phone4");
            }
        }
        private string _Phone4;

        /// <summary>
        /// Stored as an int, not a fractional type. This class applies no range or scale to
        /// Latitude or Longitude, and ValidateModel does not check either one.
        /// </summary>
        public int Latitude
        {
            get
            {
                return _Latitude;
            }
            set
            {
                _Latitude = value;
                NotifyPropertyChanged("Latitude");
            }
        }
        private int _Latitude;

        /// <summary>
        /// Set independently of Latitude; nothing here requires the two to be set together.
        /// </summary>
        public int Longitude
        {
            get
            {
                return _Longitude;
            }
            set
            {
                _Longitude = value;
                NotifyPropertyChanged("Longitude");
            }
        }
        private int _Longitude;

        /// <summary>
        /// Custom1 to Custom16 are sixteen separate properties of identical shape: XmlIgnore, a
        /// 40-character limit and a matching check in ValidateModel. A value of 40 characters
        /// passes and one of 41 throws.
        /// </summary>
        [XmlIgnore, StringLength(40)]
        public string Custom1
        {
            get
            {
                return _Custom1;
            }
            set
            {
                _Custom1 = value;
                NotifyPropertyChanged("Custom1");
            }
        }
        private string _Custom1;

        [XmlIgnore, StringLength(40)]
        public string Custom2
        {
            get
            {
                return _Custom2;
            }
            set
            {
                _Custom2 = value;
                NotifyPropertyChanged("Custom2");
            }
        }
        private string _Custom2;

        [XmlIgnore, StringLength(40)]
        public string Custom3
        {
            get
            {
                return _Custom3;
            }
            set
            {
                _Custom3 = value;
                NotifyPropertyChanged("Custom3");
            }
        }
        private string _Custom3;

        [XmlIgnore, StringLength(40)]
        public string Custom4
        {
            get
            {
                return _Custom4;
            }
            set
            {
                _Custom4 = value;
                NotifyPropertyChanged("Custom4");
            }
        }
        private string _Custom4;

        [XmlIgnore, StringLength(40)]
        public string Custom5
        {
            get
            {
                return _Custom5;
            }
            set
            {
                _Custom5 = value;
                NotifyPropertyChanged("Custom5");
            }
        }
        private string _Custom5;

        /// <summary>
        /// Like the other Custom properties, Custom6 is skipped by XmlSerializer, so it is lost on
        /// an XML round trip.
        /// </summary>
        [XmlIgnore, StringLength(40)]
        public string Custom6
        {
            get
            {
                return _Custom6;
            }
            set
            {
                _Custom6 = value;
                NotifyPropertyChanged("Custom6");
            }
        }
        private string _Custom6;

        [XmlIgnore, StringLength(40)]
        public string Custom7
        {
            get
            {
                return _Custom7;
            }
            set
            {
                _Custom7 = value;
                NotifyPropertyChanged("Custom7");
            }
        }
        private string _Custom7;

        [XmlIgnore, StringLength(40)]
        public string Custom8
        {
            get
            {
                return _Custom8;
            }
            set
            {
                _Custom8 = value;
                NotifyPropertyChanged("Custom8");
            }
        }
        private string _Custom8;

        [XmlIgnore, StringLength(40)]
        public string Custom9
        {
            get
            {
                return _Custom9;
            }
            set
            {
                _Custom9 = value;
                NotifyPropertyChanged("Custom9");
            }
        }
        private string _Custom9;

        [XmlIgnore, StringLength(40)]
        public string Custom10
        {
            get
            {
                return _Custom10;
            }
            set
            {
                _Custom10 = value;
                NotifyPropertyChanged("Custom10");
            }
        }
        private string _Custom10;

        /// <summary>
        /// Custom11 follows the same 40-character rule; ValidateModel checks the Custom properties
        /// in numeric order.
        /// </summary>
        [XmlIgnore, StringLength(40)]
        public string Custom11
        {
            get
            {
                return _Custom11;
            }
            set
            {
                _Custom11 = value;
                NotifyPropertyChanged("Custom11");
            }
        }
        private string _Custom11;

        [XmlIgnore, StringLength(40)]
        public string Custom12
        {
            get
            {
                return _Custom12;
            }
            set
            {
                _Custom12 = value;
                NotifyPropertyChanged("Custom12");
            }
        }
        private string _Custom12;

        [XmlIgnore, StringLength(40)]
        public string Custom13
        {
            get
            {
                return _Custom13;
            }
            set
            {
                _Custom13 = value;
                NotifyPropertyChanged("Custom13");
            }
        }
        private string _Custom13;

        [XmlIgnore, StringLength(40)]
        public string Custom14
        {
            get
            {
                return _Custom14;
            }
            set
            {
                _Custom14 = value;
                NotifyPropertyChanged("Custom14");
            }
        }
        private string _Custom14;

        [XmlIgnore, StringLength(40)]
        public string Custom15
        {
            get
            {
                return _Custom15;
            }
            set
            {
                _Custom15 = value;
                NotifyPropertyChanged("Custom15");
            }
        }
        private string _Custom15;

        [XmlIgnore, StringLength(40)]
        public string Custom16
        {
            get
            {
                return _Custom16;
            }
            set
            {
                _Custom16 = value;
                NotifyPropertyChanged("Custom16");
            }
        }
        private string _Custom16;

        /// <summary>
        /// Name is the third required value: ValidateModel throws the invalid-value exception when
        /// it is null or empty, and later throws the too-long exception above 60 characters.
        /// </summary>
        [StringLength(60)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }
        private string _Name;

        /// <summary>
        /// Stored and serialised as given. This class does no encryption or decryption itself and
        /// only limits the text to 150 characters.
        /// </summary>
        [StringLength(150)]
        public string EncryptedPassword
        {
            get
            {
                return _EncryptedPassword;
            }
            set
            {
                _EncryptedPassword = value;
                NotifyPropertyChanged("EncryptedPassword");
            }
        }
        private string _EncryptedPassword;

        /// <summary>
        /// Only its length, up to 36 characters, is checked; ValidateModel does not look at its
        /// format.
        /// </summary>
        [StringLength(36)]
        public string LaborRateID
        {
            get
            {
                return _LaborRateID;
            }
            set
            {
                _LaborRateID = value;
                NotifyPropertyChanged("LaborRateID");
            }
        }
        private string _LaborRateID;

        /// <summary>
        /// Starts false, the bool default, and is written to XML with the record.
        /// </summary>
        public bool DisableBatchEmails
        {
            get
            {
                return _DisableBatchEmails;
            }
            set
            {
                _DisableBatchEmails = value;
                NotifyPropertyChanged("DisableBatchEmails");
            }
        }
        private bool _DisableBatchEmails;

        /// <summary>
        /// Starts false and changes only through its setter; nothing in this class sets it when
        /// Latitude or Longitude change.
        /// </summary>
        public bool GeoFenceUpdated
        {
            get
            {
                return _GeoFenceUpdated;
            }
            set
            {
                _GeoFenceUpdated = value;
                NotifyPropertyChanged("GeoFenceUpdated");
            }
        }
        private bool _GeoFenceUpdated;

        /// <summary>
        /// Phone5 and Phone6 extend the phone set, again with XmlIgnore and a 21-character limit.
        /// </summary>
        [XmlIgnore, StringLength(21)]
        public string Phone5
        {
            get
            {
                return _Phone5;
            }
            set
            {
                _Phone5 = value;
                NotifyPropertyChanged("Phone5");
            }
        }
        private string _Phone5;

        [XmlIgnore, StringLength(21)]
        public string Phone6
        {
            get
            {
                return _Phone6;
            }
            set
            {
                _Phone6 = value;
                NotifyPropertyChanged("Phone6");
            }
        }
        private string _Phone6;

        /// <summary>
        /// Together with Contact, Contact2 to Contact6 give six contact names, each up to 40
        /// characters and each excluded from XML.
        /// </summary>
        [XmlIgnore, StringLength(40)]
        public string Contact2
        {
            get
            {
                return _Contact2;
            }
            set
            {
                _Contact2 = value;
                NotifyPropertyChanged("Contact2");
            }
        }
        private string _Contact2;

        [XmlIgnore, StringLength(40)]
        public string Contact3
        {
            get
            {
                return _Contact3;
            }
            set
            {
                _Contact3 = value;
                NotifyPropertyChanged("Contact3");
            }
        }
        private string _Contact3;

        [XmlIgnore, StringLength(40)]
        public string Contact4
        {
            get
            {
                return _Contact4;
            }
            set
            {
                _Contact4 = value;
                NotifyPropertyChanged("Contact4");
            }
        }
        private string _Contact4;

        [XmlIgnore, StringLength(40)]
        public string Contact5
        {
            get
            {
                return _Contact5;
            }
            set
            {
                _Contact5 = value;
                NotifyPropertyChanged("Contact5");
            }
        }
        private string _Contact5;

        [XmlIgnore, StringLength(40)]
        public string Contact6
        {
            get
            {
                return _Contact6;
            }
            set
            {
                _Contact6 = value;
                NotifyPropertyChanged("Contact6");
            }
        }
        private string _Contact6;

        /// <summary>
        /// Email2 to Email6 are limited to 80 characters each, far below the 1000 allowed for
        /// Email.
        /// </summary>
        [XmlIgnore, StringLength(80)]
        public string Email2
        {
            get
            {
                return _Email2;
            }
            set
            {
                _Email2 = value;
                NotifyPropertyChanged("Email2");
            }
        }
        private string _Email2;

        [XmlIgnore, StringLength(80)]
        public string Email3
        {
            get
            {
                return _Email3;
            }
            set
            {
                _Email3 = value;
                NotifyPropertyChanged("Email3");
            }
        }
        private string _Email3;

        [XmlIgnore, StringLength(80)]
        public string Email4
        {
            get
            {
                return _Email4;
            }
            set
            {
                _Email4 = value;
                NotifyPropertyChanged("Email4");
            }
        }
        private string _Email4;

        [XmlIgnore, StringLength(80)]
        public string Email5
        {
            get
            {
                return _Email5;
            }
            set
            {
                _Email5 = value;
                NotifyPropertyChanged("Email5");
            }
        }
        private string _Email5;

        [XmlIgnore, StringLength(80)]
        public string Email6
        {
            get
            {
                return _Email6;
            }
            set
            {
                _Email6 = value;
                NotifyPropertyChanged("Email6");
            }
        }
        private string _Email6;

        /// <summary>
        /// Extension2 to Extension6 repeat Extension's 4-character cap.
        /// </summary>
        [XmlIgnore, StringLength(4)]
        public string Extension2
        {
            get
            {
                return _Extension2;
            }
            set
            {
                _Extension2 = value;
                NotifyPropertyChanged("Extension2");
            }
        }
        private string _Extension2;

        [XmlIgnore, StringLength(4)]
        public string Extension3
        {
            get
            {
                return _Extension3;
            }
            set
            {
                _Extension3 = value;
                NotifyPropertyChanged("Extension3");
            }
        }
        private string _Extension3;

        [XmlIgnore, StringLength(4)]
        public string Extension4
        {
            get
            {
                return _Extension4;
            }
            set
            {
                _Extension4 = value;
                NotifyPropertyChanged("Extension4");
            }
        }
        private string _Extension4;

        [XmlIgnore, StringLength(4)]
        public string Extension5
        {
            get
            {
                return _Extension5;
            }
            set
            {
                _Extension5 = value;
                NotifyPropertyChanged("Extension5");
            }
        }
        private string _Extension5;

        [XmlIgnore, StringLength(4)]
        public string Extension6
        {
            get
            {
                return _Extension6;
            }
            set
            {
                _Extension6 = value;
                NotifyPropertyChanged("Extension6");
            }
        }
        private string _Extension6;

        /// <summary>
        /// Salutation2 to Salutation6 repeat Salutation's 40-character cap.
        /// </summary>
        [XmlIgnore, StringLength(40)]
        public string Salutation2
        {
            get
            {
                return _Salutation2;
            }
            set
            {
                _Salutation2 = value;
                NotifyPropertyChanged("Salutation2");
            }
        }
        private string _Salutation2;

        [XmlIgnore, StringLength(40)]
        public string Salutation3
        {
            get
            {
                return _Salutation3;
            }
            set
            {
                _Salutation3 = value;
                NotifyPropertyChanged("Salutation3");
            }
        }
        private string _Salutation3;

        [XmlIgnore, StringLength(40)]
        public string Salutation4
        {
            get
            {
                return _Salutation4;
            }
            set
            {
                _Salutation4 = value;
                NotifyPropertyChanged("Salutation4");
            }
        }
        private string _Salutation4;

        [XmlIgnore, StringLength(40)]
        public string Salutation5
        {
            get
            {
                return _Salutation5;
            }
            set
            {
                _Salutation5 = value;
                NotifyPropertyChanged("Salutation5");
            }
        }
        private string _Salutation5;

        [XmlIgnore, StringLength(40)]
        public string Salutation6
        {
            get
            {
                return _Salutation6;
            }
            set
            {
                _Salutation6 = value;
                NotifyPropertyChanged("Salutation6");
            }
        }
        private string _Salutation6;

        /// <summary>
        /// JobTitle1 to JobTitle6 have no unnumbered counterpart, unlike Contact, Email, Extension
        /// and Salutation, and each is capped at 30 characters.
        /// </summary>
        [XmlIgnore, StringLength(30)]
        public string JobTitle1
        {
            get
            {
                return _JobTitle1;
            }
            set
            {
                _JobTitle1 = value;
                NotifyPropertyChanged("JobTitle1");
            }
        }
        private string _JobTitle1;

        [XmlIgnore, StringLength(30)]
        public string JobTitle2
        {
            get
            {
                return _JobTitle2;
            }
            set
            {
                _JobTitle2 = value;
                NotifyPropertyChanged("JobTitle2");
            }
        }
        private string _JobTitle2;

        [XmlIgnore, StringLength(30)]
        public string JobTitle3
        {
            get
            {
                return _JobTitle3;
            }
            set
            {
                _JobTitle3 = value;
                NotifyPropertyChanged("JobTitle3");
            }
        }
        private string _JobTitle3;

        [XmlIgnore, StringLength(30)]
        public string JobTitle4
        {
            get
            {
                return _JobTitle4;
            }
            set
            {
                _JobTitle4 = value;
                NotifyPropertyChanged("JobTitle4");
            }
        }
        private string _JobTitle4;

        [XmlIgnore, StringLength(30)]
        public string JobTitle5
        {
            get
            {
                return _JobTitle5;
            }
            set
            {
                _JobTitle5 = value;
                NotifyPropertyChanged("JobTitle5");
            }
        }
        private string _JobTitle5;

        [XmlIgnore, StringLength(30)]
        public string JobTitle6
        {
            get
            {
                return _JobTitle6;
            }
            set
            {
                _JobTitle6 = value;
                NotifyPropertyChanged("JobTitle6");
            }
        }
        private string _JobTitle6;

        /// <summary>
        /// Starts true, so a new location counts as active unless a caller clears it.
        /// </summary>
        private bool _Active = true;
        /// <summary>
        /// XmlSerializer leaves out Active when it equals this default, and reading a document
        /// without it leaves the field at its initializer. The attribute and the initializer must
        /// therefore agree, or a value written as absent could be read back as the opposite.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
                NotifyPropertyChanged("Active");
            }
        }

        /// <summary>
        /// EmailTasks1 to EmailTasks6 are ints that are excluded from XML and not checked in
        /// ValidateModel, so they start at 0 and accept any value.
        /// </summary>
        [XmlIgnore]
        public int EmailTasks1
        {
            get
            {
                return _EmailTasks1;
            }
            set
            {
                _EmailTasks1 = value;
                NotifyPropertyChanged("EmailTasks1");
            }
        }
        private int _EmailTasks1;

        [XmlIgnore]
        public int EmailTasks2
        {
            get
            {
                return _EmailTasks2;
            }
            set
            {
                _EmailTasks2 = value;
                NotifyPropertyChanged("EmailTasks2");
            }
        }
        private int _EmailTasks2;

        [XmlIgnore]
        public int EmailTasks3
        {
            get
            {
                return _EmailTasks3;
            }
            set
            {
                _EmailTasks3 = value;
                NotifyPropertyChanged("EmailTasks3");
            }
        }
        private int _EmailTasks3;

        [XmlIgnore]
        public int EmailTasks4
        {
            get
            {
                return _EmailTasks4;
            }
            set
            {
                _EmailTasks4 = value;
                NotifyPropertyChanged("EmailTasks4");
            }
        }
        private int _EmailTasks4;

        [XmlIgnore]
        public int EmailTasks5
        {
            get
            {
                return _EmailTasks5;
            }
            set
            {
                _EmailTasks5 = value;
                NotifyPropertyChanged("EmailTasks5");
            }
        }
        private int _EmailTasks5;

        [XmlIgnore]
        public int EmailTasks6
        {
            get
            {
                return _EmailTasks6;
            }
            set
            {
                _EmailTasks6 = value;
                NotifyPropertyChanged("EmailTasks6");
            }
        }
        private int _EmailTasks6;

        /// <summary>
        /// Starts true, the same as _Active.
        /// </summary>
        private bool _ReceivesNotifications = true;
        /// <summary>
        /// Same pairing as Active: the initializer and DefaultValue(true) must agree, because
        /// XmlSerializer omits a true value and a missing element leaves the field at its
        /// initializer.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool ReceivesNotifications
        {
            get
            {
                return _ReceivesNotifications;
            }
            set
            {
                _ReceivesNotifications = value;
                NotifyPropertyChanged("ReceivesNotifications");
            }
        }

        /// <summary>
        /// Created with the instance, so ValidateModel can read Address.Address1 and the other
        /// address fields on a fresh model without a null check.
        /// </summary>
        private AddressModel _Address = new AddressModel();
        public AddressModel Address
        {
            get
            {
                return _Address;
            }
            set
            {
                // Accepts null. If Address is set to null, the first address check in
                // ValidateModel throws NullReferenceException instead of one of the validation
                // exceptions.
                _Address = value;
                NotifyPropertyChanged("Address");
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and throws at the first failure, so each call reports
        /// only one problem: required keys come first, then lengths. For example, with CustNo empty
        /// and Name 70 characters long, only the CustNo message is raised.
        /// </summary>
        protected void ValidateModel()
        {

            // IsNullOrEmpty treats a value of only spaces as present, so three spaces pass this
            // required check.
            if (String.IsNullOrEmpty(CustNo))
            {
                throw new SolveTia.Exceptions.RENBEDORInvalidValueException("CustNo is required");
            }
            // LocNo is checked for presence after CustNo, so its message appears only when CustNo
            // is already non-empty.
            if (String.IsNullOrEmpty(LocNo))
            {
                throw new SolveTia.Exceptions.RENBEDORInvalidValueException("LocNo is required");
            }
            // Name is checked for presence here, but its 60-character limit is tested much later,
            // after the address, phone and custom checks.
            if (String.IsNullOrEmpty(Name))
            {
                throw new Exceptions.RENBEDORInvalidValueException("Name is required");
            }
            // After the required checks CustNo is known to be non-empty, so this guard always
            // holds and the length test always runs. For the optional fields below, the same guard
            // lets null pass without touching Length.
            if (!String.IsNullOrEmpty(CustNo))
            {
                // Length counts UTF-16 code units, so 'ABC1234' (7) passes and 'ABC12345' (8)
                // throws.
                if (CustNo.Length > 7) { throw new SolveTia.Exceptions.RENBEDORValueTooLongException("CustNo can only have up to 7 characters"); }
            }
            if (!String.IsNullOrEmpty(LocNo))
            {
                if (LocNo.Length > 5) { throw new Exceptions.RENBEDORValueTooLongException("LocNo can only have up to 5 characters"); }
            }

            // The address limits live in this method rather than on properties of this class:
            // Address1 and Address2 up to 30, City 25, State 2 and Zip 10.
            if (!String.IsNullOrEmpty(Address.Address1))
            {
                if (Address.Address1.Length > 30) { throw new Exceptions.RENBEDORValueTooLongException("Address.Address1 can only have up to 30 characters"); }
            }
            if (!String.IsNullOrEmpty(Address.Address2))
            {
                if (Address.Address2.Length > 30) { throw new Exceptions.RENBEDORValueTooLongException("Address.Address2 can only have up to 30 characters"); }
            }
            if (!String.IsNullOrEmpty(Address.City))
            {
                if (Address.City.Length > 25) { throw new Exceptions.RENBEDORValueTooLongException("Address.City can only have up to 25 characters"); }
            }
            if (!String.IsNullOrEmpty(Address.State))
            {
                // State is capped at 2 characters, so a full name such as 'Ohio' throws.
                if (Address.State.Length > 2) { throw new Exceptions.RENBEDORValueTooLongException("Address.State can only have up to 2 characters"); }
            }
            // Zip allows up to 10 characters, so '12345-6789' (10 with the hyphen) passes and
            // anything longer fails.
            if (!String.IsNullOrEmpty(Address.Zip))
            {
                if (Address.Zip.Length > 10) { throw new Exceptions.RENBEDORValueTooLongException("Address.Zip can only have up to 10 characters"); }
            }

            // Phone1 and Phone2 are checked here, Phone3 and Phone4 after StreetNum, and Phone5
            // and Phone6 after LaborRateID. The order matters only for which message is thrown
            // when several values are too long.
            if (!String.IsNullOrEmpty(Phone1))
            {
                if (Phone1.Length > 21) { throw new Exceptions.RENBEDORValueTooLongException("Phone1 can only have up to 21 characters"); }
            }
            if (!String.IsNullOrEmpty(Phone2))
            {
                if (Phone2.Length > 21) { throw new Exceptions.RENBEDORValueTooLongException("Phone2 can only have up to 21 characters"); }
            }

            // Fax gets its own 12-character check even though it shares the phone block.
            if (!String.IsNullOrEmpty(Fax))
            {
                if (Fax.Length > 12) { throw new Exceptions.RENBEDORValueTooLongException("Fax can only have up to 12 characters"); }
            }
            if (!String.IsNullOrEmpty(TaxCode))
            {
                if (TaxCode.Length > 8) { throw new Exceptions.RENBEDORValueTooLongException("TaxCode can only have up to 8 characters"); }
            }
            if (!String.IsNullOrEmpty(Zone))
            {
                if (Zone.Length > 7) { throw new Exceptions.RENBEDORValueTooLongException("Zone can only have up to 7 characters"); }
            }
            // The unnumbered Contact, Extension and Salutation are checked here; their numbered
            // siblings are checked near the end of the method.
            if (!String.IsNullOrEmpty(Contact))
            {
                if (Contact.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Contact can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Extension))
            {
                if (Extension.Length > 4) { throw new Exceptions.RENBEDORValueTooLongException("Extension can only have up to 4 characters"); }
            }
            if (!String.IsNullOrEmpty(Salutation))
            {
                if (Salutation.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Salutation can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Branch))
            {
                if (Branch.Length > 15) { throw new Exceptions.RENBEDORValueTooLongException("Branch can only have up to 15 characters"); }
            }
            if (!String.IsNullOrEmpty(Street))
            {
                if (Street.Length > 20) { throw new Exceptions.RENBEDORValueTooLongException("Street can only have up to 20 characters"); }
            }
            // This limit must stay at 1000 to match Email's attribute; Email2 to Email6 are
            // checked later against 80.
            if (!String.IsNullOrEmpty(Email))
            {
                if (Email.Length > 1000) { throw new Exceptions.RENBEDORValueTooLongException("Email can only have up to 1000 characters"); }
            }
            if (!String.IsNullOrEmpty(SalesRef))
            {
                if (SalesRef.Length > 15) { throw new Exceptions.RENBEDORValueTooLongException("SalesRef can only have up to 15 characters"); }
            }
            if (!String.IsNullOrEmpty(StreetNum))
            {
                if (StreetNum.Length > 20) { throw new Exceptions.RENBEDORValueTooLongException("StreetNum can only have up to 20 characters"); }
            }
            if (!String.IsNullOrEmpty(Phone3))
            {
                if (Phone3.Length > 21) { throw new Exceptions.RENBEDORValueTooLongException("Phone3 can only have up to 21 characters"); }
            }
            if (!String.IsNullOrEmpty(Phone4))
            {
                if (Phone4.Length > 21) { throw new Exceptions.RENBEDORValueTooLongException("Phone4 can only have up to 21 characters"); }
            }

            // Each Custom check stands alone, and the first value over 40 characters stops the
            // method, so Custom16 is not examined when Custom1 already fails.
            if (!String.IsNullOrEmpty(Custom1))
            {
                if (Custom1.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom1 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom2))
            {
                if (Custom2.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom2 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom3))
            {
                if (Custom3.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom3 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom4))
            {
                if (Custom4.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom4 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom5))
            {
                if (Custom5.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom5 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom6))
            {
                if (Custom6.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom6 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom7))
            {
                if (Custom7.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom7 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom8))
            {
                if (Custom8.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom8 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom9))
            {
                if (Custom9.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom9 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom10))
            {
                if (Custom10.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom10 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom11))
            {
                if (Custom11.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom11 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom12))
            {
                if (Custom12.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom12 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom13))
            {
                if (Custom13.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom13 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom14))
            {
                if (Custom14.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom14 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom15))
            {
                if (Custom15.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom15 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Custom16))
            {
                if (Custom16.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Custom16 can only have up to 40 characters"); }
            }

            // Name has already been shown to be non-empty, so this always tests the length: 60
            // characters pass and 61 throw.
            if (!String.IsNullOrEmpty(Name))
            {
                if (Name.Length > 60) { throw new Exceptions.RENBEDORValueTooLongException("Name can only have up to 60 characters"); }
            }
            // The limit applies to the stored text as given; nothing is decoded before it is
            // measured.
            if (!String.IsNullOrEmpty(EncryptedPassword))
            {
                if (EncryptedPassword.Length > 150) { throw new Exceptions.RENBEDORValueTooLongException("EncryptedPassword can only have up to 150 characters"); }
            }
            // A value of exactly 36 characters passes; only longer values throw.
            if (!String.IsNullOrEmpty(LaborRateID))
            {
                if (LaborRateID.Length > 36) { throw new Exceptions.RENBEDORValueTooLongException("LaborRateID can only have up to 36 characters"); }
            }

            // Phone5 and Phone6 use the same 21-character limit as the earlier phones.
            if (!String.IsNullOrEmpty(Phone5))
            {
                if (Phone5.Length > 21) { throw new Exceptions.RENBEDORValueTooLongException("Phone5 can only have up to 21 characters"); }
            }
            if (!String.IsNullOrEmpty(Phone6))
            {
                if (Phone6.Length > 21) { throw new Exceptions.RENBEDORValueTooLongException("Phone6 can only have up to 21 characters"); }
            }
            // Contact2 to Contact6 are checked in order, each against 40 characters.
            if (!String.IsNullOrEmpty(Contact2))
            {
                if (Contact2.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Contact2 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Contact3))
            {
                if (Contact3.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Contact3 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Contact4))
            {
                if (Contact4.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Contact4 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Contact5))
            {
                if (Contact5.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Contact5 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Contact6))
            {
                if (Contact6.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Contact6 can only have up to 40 characters"); }
            }
            // The numbered e-mails get 80 characters each, so a value that is valid for Email can
            // still fail here if it is copied into Email2.
            if (!String.IsNullOrEmpty(Email2))
            {
                if (Email2.Length > 80) { throw new Exceptions.RENBEDORValueTooLongException("Email2 can only have up to 80 characters"); }
            }
            if (!String.IsNullOrEmpty(Email3))
            {
                if (Email3.Length > 80) { throw new Exceptions.RENBEDORValueTooLongException("Email3 can only have up to 80 characters"); }
            }
            if (!String.IsNullOrEmpty(Email4))
            {
                if (Email4.Length > 80) { throw new Exceptions.RENBEDORValueTooLongException("Email4 can only have up to 80 characters"); }
            }
            if (!String.IsNullOrEmpty(Email5))
            {
                if (Email5.Length > 80) { throw new Exceptions.RENBEDORValueTooLongException("Email5 can only have up to 80 characters"); }
            }
            if (!String.IsNullOrEmpty(Email6))
            {
                if (Email6.Length > 80) { throw new Exceptions.RENBEDORValueTooLongException("Email6 can only have up to 80 characters"); }
            }
            // Extension2 to Extension6 use the same 4-character test as Extension.
            if (!String.IsNullOrEmpty(Extension2))
            {
                if (Extension2.Length > 4) { throw new Exceptions.RENBEDORValueTooLongException("Extension2 can only have up to 4 characters"); }
            }
            if (!String.IsNullOrEmpty(Extension3))
            {
                if (Extension3.Length > 4) { throw new Exceptions.RENBEDORValueTooLongException("Extension3 can only have up to 4 characters"); }
            }
            if (!String.IsNullOrEmpty(Extension4))
            {
                if (Extension4.Length > 4) { throw new Exceptions.RENBEDORValueTooLongException("Extension4 can only have up to 4 characters"); }
            }
            if (!String.IsNullOrEmpty(Extension5))
            {
                if (Extension5.Length > 4) { throw new Exceptions.RENBEDORValueTooLongException("Extension5 can only have up to 4 characters"); }
            }
            if (!String.IsNullOrEmpty(Extension6))
            {
                if (Extension6.Length > 4) { throw new Exceptions.RENBEDORValueTooLongException("Extension6 can only have up to 4 characters"); }
            }
            // Salutation2 to Salutation6 are each tested against 40 characters.
            if (!String.IsNullOrEmpty(Salutation2))
            {
                if (Salutation2.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Salutation2 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Salutation3))
            {
                if (Salutation3.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Salutation3 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Salutation4))
            {
                if (Salutation4.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Salutation4 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Salutation5))
            {
                if (Salutation5.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Salutation5 can only have up to 40 characters"); }
            }
            if (!String.IsNullOrEmpty(Salutation6))
            {
                if (Salutation6.Length > 40) { throw new Exceptions.RENBEDORValueTooLongException("Salutation6 can only have up to 40 characters"); }
            }
            // The job titles are checked last, each against 30 characters.
            if (!String.IsNullOrEmpty(JobTitle1))
            {
                if (JobTitle1.Length > 30) { throw new Exceptions.RENBEDORValueTooLongException("JobTitle1 can only have up to 30 characters"); }
            }
            if (!String.IsNullOrEmpty(JobTitle2))
            {
                if (JobTitle2.Length > 30) { throw new Exceptions.RENBEDORValueTooLongException("JobTitle2 can only have up to 30 characters"); }
            }
            if (!String.IsNullOrEmpty(JobTitle3))
            {
                if (JobTitle3.Length > 30) { throw new Exceptions.RENBEDORValueTooLongException("JobTitle3 can only have up to 30 characters"); }
            }
            if (!String.IsNullOrEmpty(JobTitle4))
            {
                if (JobTitle4.Length > 30) { throw new Exceptions.RENBEDORValueTooLongException("JobTitle4 can only have up to 30 characters"); }
            }
            if (!String.IsNullOrEmpty(JobTitle5))
            {
                if (JobTitle5.Length > 30) { throw new Exceptions.RENBEDORValueTooLongException("JobTitle5 can only have up to 30 characters"); }
            }
            if (!String.IsNullOrEmpty(JobTitle6))
            {
                // This is the last check. Reaching the end without a throw means the required keys
                // are present and every checked string is within its limit, while members that are
                // never checked, such as Notes, the lists, the Original values and the numbers,
                // are accepted as they are.
                if (JobTitle6.Length > 30) { throw new Exceptions.RENBEDORValueTooLongException("JobTitle6 can only have up to 30 characters"); }
            }
        }
    }
}
