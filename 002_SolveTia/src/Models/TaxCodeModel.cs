/*
 * Holds one tax code as a bindable record: a required short name and description, six numbered
 * slots that each carry an account, a TDesc text, a rate, a vendor and a name with Labor,
 * Material, Other and ServAgr flags, a few code-wide settings, and a separate Items list of
 * TaxItemModel rows. Every setter stores its value and then raises NotifyPropertyChanged with the
 * property's name. GetTotalRate reads only Items, and nothing here copies values between Items and
 * the numbered slots. Validate runs ValidateModel, which throws on the first broken rule and
 * otherwise returns without changing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolveTia.Exceptions;


namespace SolveTia.Models
{
    [Serializable()]
    public class TaxCodeModel : BaseModel
    {
        #region Initialize

        /// <summary>
        /// The constructor does nothing, so all defaults come from field initializers. A new
        /// instance has Active true, empty strings in most text fields, zero rates, false flags and
        /// an empty Items list, with OriginalName left null.
        /// </summary>
        public TaxCodeModel()
        {
  
        }

        #endregion
        #region Non-Mapped Fields

        /// <summary>
        /// Starts as an empty list, so GetTotalRate returns 0 on a fresh instance. Only the Items
        /// setter can replace it with null, and GetTotalRate then throws NullReferenceException.
        /// </summary>
        private List<TaxItemModel> _Items = new List<TaxItemModel>();
        #endregion
        #region Mapped Fields


        /// <summary>
        /// Starts true to match the DefaultValue(true) on Active, so the two should be changed
        /// together.
        /// </summary>
        private bool m_Active = true;
        private string _Name = "";
        /// <summary>
        /// Has no initializer, so it is null until assigned, unlike the other text fields.
        /// ValidateModel does not look at it.
        /// </summary>
        private string _OriginalName;
        private string _Description = "";
        private bool _SalesTax;
        /// <summary>
        /// Slot 1 of six parallel slots. The Acct, TDesc, Rate and Vendor fields repeat with
        /// suffixes 2 to 6, and the Name, Labor, Material, Other and ServAgr fields below reuse the
        /// same suffixes.
        /// </summary>
        private string _Acct1 = "";
        private string _TDesc1 = "";
        private decimal _Rate1;
        private string _Vendor1 = "";
        private string _Acct2 = "";
        private string _TDesc2 = "";
        private decimal _Rate2;
        private string _Vendor2 = "";
        private string _Acct3 = "";
        private string _TDesc3 = "";
        private decimal _Rate3;
        private string _Vendor3 = "";
        private string _Acct4 = "";
        private string _TDesc4 = "";
        private decimal _Rate4;
        private string _Vendor4 = "";
        /// <summary>
        /// Per-slot flags that all start false. No rule in this class reads or checks them.
        /// </summary>
        private bool _Labor1;
        private bool _Labor2;
        private bool _Labor3;
        private bool _Labor4;
        private bool _Material1;
        private bool _Material2;
        private bool _Material3;
        private bool _Material4;
        private bool _Other1;
        private bool _Other2;
        private bool _Other3;
        private bool _Other4;
        private bool _ServAgr1;
        private bool _ServAgr2;
        private bool _ServAgr3;
        private bool _ServAgr4;
        /// <summary>
        /// Code-wide settings that belong to the tax code as a whole rather than to any numbered
        /// slot.
        /// </summary>
        private string _CostAcct = "";
        private string _QBListID = "";
        private bool _PiggyBacked;
        private string _Name1 = "";
        private string _Name2 = "";
        private string _Name3 = "";
        private string _Name4 = "";
        private string _Acct5 = "";
        private string _Acct6 = "";
        private string _TDesc5 = "";
        private string _TDesc6 = "";
        private decimal _Rate5;
        private decimal _Rate6;
        private string _Vendor5 = "";
        private string _Vendor6 = "";
        private string _Name5 = "";
        private string _Name6 = "";
        private bool _Labor5;
        private bool _Labor6;
        private bool _Material5;
        private bool _Material6;
        private bool _Other5;
        private bool _Other6;
        private bool _ServAgr5;
        private bool _ServAgr6;
        private bool _GSTPSTTax;

        #endregion
        #region Public Methods

        /// <summary>
        /// Adds nothing to ValidateModel. Callers learn which rule failed from the RENBEDOR
        /// exception it throws, and a normal return means every check passed.
        /// </summary>
        public void Validate()
        {
            ValidateModel();
        }

        #endregion
        #region Public Properties



        /// <summary>
        /// Assigning Items replaces the list reference and raises one notification. Adding,
        /// removing or editing rows inside the list raises none here, so a view that watches only
        /// this property will not see those changes.
        /// </summary>
        public List<TaxItemModel> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                // The string must match the property name exactly for bindings to react, so
                // renaming a property also means editing this literal; the same holds for every
                // setter in the document.
                NotifyPropertyChanged("Items");
            }
        }


        /// <summary>
        /// DefaultValue only tells tools that read it what the default is. The real starting value
        /// comes from m_Active's initializer.
        /// </summary>
        [DefaultValue(true)]
        public bool Active
        {
            get { return m_Active; }
            set
            {
                m_Active = value;
                NotifyPropertyChanged("Active");
            }
        }

        /// <summary>
        /// Adds the Rate of every row in Items, including rows whose IsEmpty is true, and ignores
        /// Rate1 to Rate6. For example, rows with rates 0.05, 0.025 and 0 give 0.075, and an empty
        /// list gives 0.
        /// </summary>
        public decimal GetTotalRate()
        {
            decimal totRate = 0.0m;
            foreach (var item in Items)
            {
                totRate += item.Rate;
            }
            return totRate;
        }

        /// <summary>
        /// The setter does not enforce the limit of 8. An over-long or empty name can be assigned
        /// and only fails when Validate runs, because ValidateModel both requires Name and checks
        /// its length.
        /// </summary>
        [StringLength(8)]
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// This is a plain stored value. Nothing in this class sets it from Name or compares the
        /// two, so it only changes when assigned directly.
        /// </summary>
        public string OriginalName
        {
            get { return _OriginalName; }
            set
            {
                _OriginalName = value;
                NotifyPropertyChanged("OriginalName");
            }
        }

        /// <summary>
        /// Required and at most 40 characters, with both rules enforced only in ValidateModel.
        /// </summary>
        [StringLength(40)]
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Stored as given. No rule here ties it to GSTPSTTax or to the slot flags.
        /// </summary>
        public bool SalesTax
        {
            get { return _SalesTax; }
            set
            {
                _SalesTax = value;
                NotifyPropertyChanged("SalesTax");
            }
        }

        /// <summary>
        /// Acct1 to Acct6 share a 10-character limit. The setter accepts any length, and
        /// ValidateModel raises RENBEDORValueTooLongException later. Null or empty passes, so every
        /// slot's account is optional.
        /// </summary>
        [StringLength(10)]
        public string Acct1
        {
            get { return _Acct1; }
            set
            {
                _Acct1 = value;
                NotifyPropertyChanged("Acct1");
            }
        }

        /// <summary>
        /// Every TDesc field is limited to 20 characters, checked only in ValidateModel.
        /// </summary>
        [StringLength(20)]
        public string TDesc1
        {
            get { return _TDesc1; }
            set
            {
                _TDesc1 = value;
                NotifyPropertyChanged("TDesc1");
            }
        }

        /// <summary>
        /// Accepts any decimal, including negatives, because neither the setter nor ValidateModel
        /// checks rates. GetTotalRate does not read Rate1 to Rate6 either.
        /// </summary>
        public decimal Rate1
        {
            get { return _Rate1; }
            set
            {
                _Rate1 = value;
                NotifyPropertyChanged("Rate1");
            }
        }

        /// <summary>
        /// Vendor fields are limited to 4 characters, the shortest limit in the class. A
        /// 5-character value such as "ABCDE" fails Validate.
        /// </summary>
        [StringLength(4)]
        public string Vendor1
        {
            get { return _Vendor1; }
            set
            {
                _Vendor1 = value;
                NotifyPropertyChanged("Vendor1");
            }
        }

        [StringLength(10)]
        public string Acct2
        {
            get { return _Acct2; }
            set
            {
                _Acct2 = value;
                NotifyPropertyChanged("Acct2");
            }
        }

        [StringLength(20)]
        public string TDesc2
        {
            get { return _TDesc2; }
            set
            {
                _TDesc2 = value;
                NotifyPropertyChanged("TDesc2");
            }
        }

        public decimal Rate2
        {
            get { return _Rate2; }
            set
            {
                _Rate2 = value;
                NotifyPropertyChanged("Rate2");
            }
        }

        [StringLength(4)]
        public string Vendor2
        {
            get { return _Vendor2; }
            set
            {
                _Vendor2 = value;
                NotifyPropertyChanged("Vendor2");
            }
        }

        [StringLength(10)]
        public string Acct3
        {
            get { return _Acct3; }
            set
            {
                _Acct3 = value;
                NotifyPropertyChanged("Acct3");
            }
        }

        [StringLength(20)]
        public string TDesc3
        {
            get { return _TDesc3; }
            set
            {
                _TDesc3 = value;
                NotifyPropertyChanged("TDesc3");
            }
        }

        public decimal Rate3
        {
            get { return _Rate3; }
            set
            {
                _Rate3 = value;
                NotifyPropertyChanged("Rate3");
            }
        }

        [StringLength(4)]
        public string Vendor3
        {
            get { return _Vendor3; }
            set
            {
                _Vendor3 = value;
                NotifyPropertyChanged("Vendor3");
            }
        }

        [StringLength(10)]
        public string Acct4
        {
            get { return _Acct4; }
            set
            {
                _Acct4 = value;
                NotifyPropertyChanged("Acct4");
            }
        }

        [StringLength(20)]
        public string TDesc4
        {
            get { return _TDesc4; }
            set
            {
                _TDesc4 = value;
                NotifyPropertyChanged("TDesc4");
            }
        }

        public decimal Rate4
        {
            get { return _Rate4; }
            set
            {
                _Rate4 = value;
                NotifyPropertyChanged("Rate4");
            }
        }

        [StringLength(4)]
        public string Vendor4
        {
            get { return _Vendor4; }
            set
            {
                _Vendor4 = value;
                NotifyPropertyChanged("Vendor4");
            }
        }

        /// <summary>
        /// Labor, Material, Other and ServAgr with suffixes 1 to 6 form a grid of four booleans per
        /// slot. None is validated, and all start false.
        /// </summary>
        public bool Labor1
        {
            get { return _Labor1; }
            set
            {
                _Labor1 = value;
                NotifyPropertyChanged("Labor1");
            }
        }

        public bool Labor2
        {
            get { return _Labor2; }
            set
            {
                _Labor2 = value;
                NotifyPropertyChanged("Labor2");
            }
        }

        public bool Labor3
        {
            get { return _Labor3; }
            set
            {
                _Labor3 = value;
                NotifyPropertyChanged("Labor3");
            }
        }

        public bool Labor4
        {
            get { return _Labor4; }
            set
            {
                _Labor4 = value;
                NotifyPropertyChanged("Labor4");
            }
        }

        public bool Material1
        {
            get { return _Material1; }
            set
            {
                _Material1 = value;
                NotifyPropertyChanged("Material1");
            }
        }

        public bool Material2
        {
            get { return _Material2; }
            set
            {
                _Material2 = value;
                NotifyPropertyChanged("Material2");
            }
        }

        public bool Material3
        {
            get { return _Material3; }
            set
            {
                _Material3 = value;
                NotifyPropertyChanged("Material3");
            }
        }

        public bool Material4
        {
            get { return _Material4; }
            set
            {
                _Material4 = value;
                NotifyPropertyChanged("Material4");
            }
        }

        public bool Other1
        {
            get { return _Other1; }
            set
            {
                _Other1 = value;
                NotifyPropertyChanged("Other1");
            }
        }

        public bool Other2
        {
            get { return _Other2; }
            set
            {
                _Other2 = value;
                NotifyPropertyChanged("Other2");
            }
        }

        public bool Other3
        {
            get { return _Other3; }
            set
            {
                _Other3 = value;
                NotifyPropertyChanged("Other3");
            }
        }

        public bool Other4
        {
            get { return _Other4; }
            set
            {
                _Other4 = value;
                NotifyPropertyChanged("Other4");
            }
        }

        public bool ServAgr1
        {
            get { return _ServAgr1; }
            set
            {
                _ServAgr1 = value;
                NotifyPropertyChanged("ServAgr1");
            }
        }

        public bool ServAgr2
        {
            get { return _ServAgr2; }
            set
            {
                _ServAgr2 = value;
                NotifyPropertyChanged("ServAgr2");
            }
        }

        public bool ServAgr3
        {
            get { return _ServAgr3; }
            set
            {
                _ServAgr3 = value;
                NotifyPropertyChanged("ServAgr3");
            }
        }

        public bool ServAgr4
        {
            get { return _ServAgr4; }
            set
            {
                _ServAgr4 = value;
                NotifyPropertyChanged("ServAgr4");
            }
        }

        /// <summary>
        /// A code-wide account with the same 10-character limit as the slot accounts.
        /// </summary>
        [StringLength(10)]
        public string CostAcct
        {
            get { return _CostAcct; }
            set
            {
                _CostAcct = value;
                NotifyPropertyChanged("CostAcct");
            }
        }

        /// <summary>
        /// Text of up to 20 characters, checked in ValidateModel like the other optional strings.
        /// </summary>
        [StringLength(20)]
        public string QBListID
        {
            get { return _QBListID; }
            set
            {
                _QBListID = value;
                NotifyPropertyChanged("QBListID");
            }
        }

        /// <summary>
        /// A stored flag only; no logic in this class reads it.
        /// </summary>
        public bool PiggyBacked
        {
            get { return _PiggyBacked; }
            set
            {
                _PiggyBacked = value;
                NotifyPropertyChanged("PiggyBacked");
            }
        }

        /// <summary>
        /// Name1 to Name6 allow up to 36 characters, the longest slot limit, checked in
        /// ValidateModel.
        /// </summary>
        [StringLength(36)]
        public string Name1
        {
            get { return _Name1; }
            set
            {
                _Name1 = value;
                NotifyPropertyChanged("Name1");
            }
        }

        [StringLength(36)]
        public string Name2
        {
            get { return _Name2; }
            set
            {
                _Name2 = value;
                NotifyPropertyChanged("Name2");
            }
        }

        [StringLength(36)]
        public string Name3
        {
            get { return _Name3; }
            set
            {
                _Name3 = value;
                NotifyPropertyChanged("Name3");
            }
        }

        [StringLength(36)]
        public string Name4
        {
            get { return _Name4; }
            set
            {
                _Name4 = value;
                NotifyPropertyChanged("Name4");
            }
        }

        /// <summary>
        /// Slots 5 and 6 are declared after the code-wide fields but follow the same limits as
        /// slots 1 to 4: Acct 10, TDesc 20, Vendor 4 and Name 36.
        /// </summary>
        [StringLength(10)]
        public string Acct5
        {
            get { return _Acct5; }
            set
            {
                _Acct5 = value;
                NotifyPropertyChanged("Acct5");
            }
        }

        [StringLength(10)]
        public string Acct6
        {
            get { return _Acct6; }
            set
            {
                _Acct6 = value;
                NotifyPropertyChanged("Acct6");
            }
        }

        [StringLength(20)]
        public string TDesc5
        {
            get { return _TDesc5; }
            set
            {
                _TDesc5 = value;
                NotifyPropertyChanged("TDesc5");
            }
        }

        [StringLength(20)]
        public string TDesc6
        {
            get { return _TDesc6; }
            set
            {
                _TDesc6 = value;
                NotifyPropertyChanged("TDesc6");
            }
        }

        public decimal Rate5
        {
            get { return _Rate5; }
            set
            {
                _Rate5 = value;
                NotifyPropertyChanged("Rate5");
            }
        }

        public decimal Rate6
        {
            get { return _Rate6; }
            set
            {
                _Rate6 = value;
                NotifyPropertyChanged("Rate6");
            }
        }

        [StringLength(4)]
        public string Vendor5
        {
            get { return _Vendor5; }
            set
            {
                _Vendor5 = value;
                NotifyPropertyChanged("Vendor5");
            }
        }

        [StringLength(4)]
        public string Vendor6
        {
            get { return _Vendor6; }
            set
            {
                _Vendor6 = value;
                NotifyPropertyChanged("Vendor6");
            }
        }

        [StringLength(36)]
        public string Name5
        {
            get { return _Name5; }
            set
            {
                _Name5 = value;
                NotifyPropertyChanged("Name5");
            }
        }

        [StringLength(36)]
        public string Name6
        {
            get { return _Name6; }
            set
            {
                _Name6 = value;
                NotifyPropertyChanged("Name6");
            }
        }

        public bool Labor5
        {
            get { return _Labor5; }
            set
            {
                _Labor5 = value;
                NotifyPropertyChanged("Labor5");
            }
        }

        public bool Labor6
        {
            get { return _Labor6; }
            set
            {
                _Labor6 = value;
                NotifyPropertyChanged("Labor6");
            }
        }

        public bool Material5
        {
            get { return _Material5; }
            set
            {
                _Material5 = value;
                NotifyPropertyChanged("Material5");
            }
        }

        public bool Material6
        {
            get { return _Material6; }
            set
            {
                _Material6 = value;
                NotifyPropertyChanged("Material6");
            }
        }

        public bool Other5
        {
            get { return _Other5; }
            set
            {
                _Other5 = value;
                NotifyPropertyChanged("Other5");
            }
        }

        public bool Other6
        {
            get { return _Other6; }
            set
            {
                _Other6 = value;
                NotifyPropertyChanged("Other6");
            }
        }

        public bool ServAgr5
        {
            get { return _ServAgr5; }
            set
            {
                _ServAgr5 = value;
                NotifyPropertyChanged("ServAgr5");
            }
        }

        public bool ServAgr6
        {
            get { return _ServAgr6; }
            set
            {
                _ServAgr6 = value;
                NotifyPropertyChanged("ServAgr6");
            }
        }

        /// <summary>
        /// A stored flag. Like SalesTax, it is not validated and does not affect GetTotalRate.
        /// </summary>
        public bool GSTPSTTax
        {
            get { return _GSTPSTTax; }
            set
            {
                _GSTPSTTax = value;
                NotifyPropertyChanged("GSTPSTTax");
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Checks run top to bottom, and the first failure throws, so each call reports one
        /// problem. For example, Name "" together with a 50-character Description reports only
        /// "Name is required". The required checks come first, then each length limit. Rates,
        /// flags, Items and OriginalName are not checked. The method is protected, so a subclass
        /// can call it directly.
        /// </summary>
        protected void ValidateModel()
        {
            // Null and empty both count as missing. A name made only of spaces passes, because
            // only IsNullOrEmpty is used.
            if (String.IsNullOrEmpty(Name))
            {
                // Missing values throw RENBEDORInvalidValueException, while every length failure
                // throws RENBEDORValueTooLongException, so callers can tell a missing value from
                // an over-long one by exception type.
                throw (new RENBEDORInvalidValueException("Name is required"));
            }

            if (String.IsNullOrEmpty(Description))
            {
                throw (new RENBEDORInvalidValueException("Description is required"));
            }

            // Length is string.Length, counted in UTF-16 code units. "ABCDEFGHI" has 9 and throws,
            // while "ABCDEFGH" has 8 and passes.
            if (!String.IsNullOrEmpty(Name) && Name.Length > 8)
            {
                throw (new RENBEDORValueTooLongException("Name can only have up to 8 characters"));
            }

            if (!String.IsNullOrEmpty(Description) && Description.Length > 40)
            {
                throw (new RENBEDORValueTooLongException("Description can only have up to 40 characters"));
            }

            // Each optional field skips its length check when null or empty, so a null in any slot
            // is accepted.
            if (!String.IsNullOrEmpty(Acct1) && Acct1.Length > 10)
            {
                throw (new RENBEDORValueTooLongException("Acct1 can only have up to 10 characters"));
            }

            if (!String.IsNullOrEmpty(TDesc1) && TDesc1.Length > 20)
            {
                throw (new RENBEDORValueTooLongException("TDesc1 can only have up to 20 characters"));
            }

            if (!String.IsNullOrEmpty(Vendor1) && Vendor1.Length > 4)
            {
                throw (new RENBEDORValueTooLongException("Vendor1 can only have up to 4 characters"));
            }

            if (!String.IsNullOrEmpty(Acct2) && Acct2.Length > 10)
            {
                throw (new RENBEDORValueTooLongException("Acct2 can only have up to 10 characters"));
            }

            if (!String.IsNullOrEmpty(TDesc2) && TDesc2.Length > 20)
            {
                throw (new RENBEDORValueTooLongException("TDesc2 can only have up to 20 characters"));
            }

            if (!String.IsNullOrEmpty(Vendor2) && Vendor2.Length > 4)
            {
                throw (new RENBEDORValueTooLongException("Vendor2 can only have up to 4 characters"));
            }

            if (!String.IsNullOrEmpty(Acct3) && Acct3.Length > 10)
            {
                throw (new RENBEDORValueTooLongException("Acct3 can only have up to 10 characters"));
            }

            if (!String.IsNullOrEmpty(TDesc3) && TDesc3.Length > 20)
            {
                throw (new RENBEDORValueTooLongException("TDesc3 can only have up to 20 characters"));
            }

            if (!String.IsNullOrEmpty(Vendor3) && Vendor3.Length > 4)
            {
                throw (new RENBEDORValueTooLongException("Vendor3 can only have up to 4 characters"));
            }

            if (!String.IsNullOrEmpty(Acct4) && Acct4.Length > 10)
            {
                throw (new RENBEDORValueTooLongException("Acct4 can only have up to 10 characters"));
            }

            if (!String.IsNullOrEmpty(TDesc4) && TDesc4.Length > 20)
            {
                throw (new RENBEDORValueTooLongException("TDesc4 can only have up to 20 characters"));
            }

            if (!String.IsNullOrEmpty(Vendor4) && Vendor4.Length > 4)
            {
                throw (new RENBEDORValueTooLongException("Vendor4 can only have up to 4 characters"));
            }

            // The code-wide fields are checked after slots 1 to 4. The order only decides which
            // message appears when several fields are too long.
            if (!String.IsNullOrEmpty(CostAcct) && CostAcct.Length > 10)
            {
                throw (new RENBEDORValueTooLongException("CostAcct can only have up to 10 characters"));
            }

            if (!String.IsNullOrEmpty(QBListID) && QBListID.Length > 20)
            {
                throw (new RENBEDORValueTooLongException("QBListID can only have up to 20 characters"));
            }

            if (!String.IsNullOrEmpty(Name1) && Name1.Length > 36)
            {
                throw (new RENBEDORValueTooLongException("Name1 can only have up to 36 characters"));
            }

            if (!String.IsNullOrEmpty(Name2) && Name2.Length > 36)
            {
                throw (new RENBEDORValueTooLongException("Name2 can only have up to 36 characters"));
            }

            if (!String.IsNullOrEmpty(Name3) && Name3.Length > 36)
            {
                throw (new RENBEDORValueTooLongException("Name3 can only have up to 36 characters"));
            }

            if (!String.IsNullOrEmpty(Name4) && Name4.Length > 36)
            {
                throw (new RENBEDORValueTooLongException("Name4 can only have up to 36 characters"));
            }

            // Slot 5 and 6 fields are checked after Name1 to Name4, with Name5 and Name6 last.
            // Every string field with a StringLength attribute has a matching check here with the
            // same limit.
            if (!String.IsNullOrEmpty(Acct5) && Acct5.Length > 10)
            {
                throw (new RENBEDORValueTooLongException("Acct5 can only have up to 10 characters"));
            }

            if (!String.IsNullOrEmpty(Acct6) && Acct6.Length > 10)
            {
                throw (new RENBEDORValueTooLongException("Acct6 can only have up to 10 characters"));
            }

            if (!String.IsNullOrEmpty(TDesc5) && TDesc5.Length > 20)
            {
                throw (new RENBEDORValueTooLongException("TDesc5 can only have up to 20 characters"));
            }

            if (!String.IsNullOrEmpty(TDesc6) && TDesc6.Length > 20)
            {
                throw (new RENBEDORValueTooLongException("TDesc6 can only have up to 20 characters"));
            }

            if (!String.IsNullOrEmpty(Vendor5) && Vendor5.Length > 4)
            {
                throw (new RENBEDORValueTooLongException("Vendor5 can only have up to 4 characters"));
            }

            if (!String.IsNullOrEmpty(Vendor6) && Vendor6.Length > 4)
            {
                throw (new RENBEDORValueTooLongException("Vendor6 can only have up to 4 characters"));
            }

            if (!String.IsNullOrEmpty(Name5) && Name5.Length > 36)
            {
                throw (new RENBEDORValueTooLongException("Name5 can only have up to 36 characters"));
            }

            if (!String.IsNullOrEmpty(Name6) && Name6.Length > 36)
            {
                throw (new RENBEDORValueTooLongException("Name6 can only have up to 36 characters"));
            }


        }

        #endregion
    }

    /// <summary>
    /// A single tax line holding a name, an account, a description, a rate, a vendor and four
    /// flags. It is the row type kept in TaxCodeModel.Items and summed by GetTotalRate. Unlike
    /// TaxCodeModel, it has no validation and no length limits.
    /// </summary>
    public class TaxItemModel : BaseModel
    {

        #region Public Methods

        /// <summary>
        /// A row counts as empty when Account is null or empty, whatever its other fields hold. A
        /// row with Rate 0.05 but no account is empty. GetTotalRate does not call this method, so
        /// empty rows still add to the total.
        /// </summary>
        public bool IsEmpty()
        {
            if (String.IsNullOrEmpty(Account))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Each setter raises a notification on every assignment, even when the new value equals
        /// the old one.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string Account
        {
            get { return m_Account; }
            set
            {
                m_Account = value;
                NotifyPropertyChanged("Account");
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                m_Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Accepts any decimal. It is the only row value that GetTotalRate reads.
        /// </summary>
        public decimal Rate
        {
            get { return m_Rate; }
            set
            {
                m_Rate = value;
                NotifyPropertyChanged("Rate");
            }
        }

        public string Vendor
        {
            get { return m_Vendor; }
            set
            {
                m_Vendor = value;
                NotifyPropertyChanged("Vendor");
            }
        }

        public bool Labor
        {
            get { return m_Labor; }
            set
            {
                m_Labor = value;
                NotifyPropertyChanged("Labor");
            }
        }

        public bool Material
        {
            get { return m_Material; }
            set
            {
                m_Material = value;
                NotifyPropertyChanged("Material");
            }
        }

        public bool Other
        {
            get { return m_Other; }
            set
            {
                m_Other = value;
                NotifyPropertyChanged("Other");
            }
        }

        public bool Agreement
        {
            get { return m_Agreement; }
            set
            {
                m_Agreement = value;
                NotifyPropertyChanged("Agreement");
            }
        }
        #endregion

        #region Private Data

        /// <summary>
        /// All text fields start as empty strings, so IsEmpty is true for a new row until Account
        /// is set.
        /// </summary>
        private string m_Name = "";
        private string m_Account = "";
        private string m_Description = "";
        private decimal m_Rate = 0.0m;
        private string m_Vendor = "";
        private bool m_Labor = false;
        private bool m_Material = false;
        private bool m_Other = false;
        private bool m_Agreement = false;

        #endregion
    }
}
