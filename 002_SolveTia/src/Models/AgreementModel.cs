/*
 * Holds one service agreement as a bindable model built on BaseModel: every property setter stores
 * the value in its private field and then calls NotifyPropertyChanged with the property's name, so
 * listeners see each assignment. Besides scalar fields for customer, location, dates, money and
 * two parallel sets of twelve usage slots, it owns five child lists for master tasks, invoice,
 * estimate and recurrence items, and schedule entries. No setter checks its value; checks run only
 * when Validate is called, which hands off to ValidateModel and throws on the first missing key or
 * over-long string. String limits appear twice, once as attributes on the properties and once as
 * literal numbers in ValidateModel, and must be kept equal by hand.
 */
using SolveTia.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolveTia.Models
{
    /// <summary>
    /// Setters never compare the old and new value, so assigning the same value again still raises
    /// a notification. Because setters do not validate, an invalid value can sit in the model and
    /// be shown until Validate is called.
    /// </summary>
    public class AgreementModel : BaseModel
    {
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add items at once; the setter
        /// still accepts null, after which the getter returns null.
        /// </summary>
        private List<AgreementMasterTaskModel> _masterTasks = new List<AgreementMasterTaskModel>();

        /// <summary>
        /// Only replacing the whole list raises a notification. Adding to or removing from the
        /// returned List&lt;T&gt; raises none, since List&lt;T&gt; has no change events, so a bound
        /// view may not refresh after in-place edits.
        /// </summary>
        public List<AgreementMasterTaskModel> MasterTasks
        {
            get { return _masterTasks; }
            set
            {
                // Keeps the caller's list reference as given, so later changes the caller makes to
                // that same list show up here without any notification.
                _masterTasks = value;
                NotifyPropertyChanged("MasterTasks");
            }
        }

        /// <summary>
        /// Same pattern as MasterTasks: starts empty and notifies only when the list reference is
        /// replaced.
        /// </summary>
        private List<AgreementInvoiceItemModel> _invoiceItems = new List<AgreementInvoiceItemModel>();

        public List<AgreementInvoiceItemModel> InvoiceItems
        {
            get { return _invoiceItems; }
            set
            {
                _invoiceItems = value;
                NotifyPropertyChanged("InvoiceItems");
            }
        }

        /// <summary>
        /// Starts empty; nothing in this class totals these items into EstimatedCost or
        /// ContractAmount, so those stay whatever was assigned.
        /// </summary>
        private List<AgreementEstimateItemModel> _estimateItems = new List<AgreementEstimateItemModel>();

        public List<AgreementEstimateItemModel> EstimateItems
        {
            get { return _estimateItems; }
            set
            {
                _estimateItems = value;
                NotifyPropertyChanged("EstimateItems");
            }
        }

        /// <summary>
        /// Same pattern as the other child lists; only a new list reference raises a notification.
        /// </summary>
        private List<AgreementRecurrenceItemModel> _recurrenceItems = new List<AgreementRecurrenceItemModel>();

        public List<AgreementRecurrenceItemModel> RecurrenceItems
        {
            get { return _recurrenceItems; }
            set
            {
                _recurrenceItems = value;
                NotifyPropertyChanged("RecurrenceItems");
            }
        }

        /// <summary>
        /// The notification string is "Schedule", the property name, which is what binding
        /// listeners match on; the field name does not matter to them.
        /// </summary>
        private List<AgreementScheduleItemModel> _schedule = new List<AgreementScheduleItemModel>();

        public List<AgreementScheduleItemModel> Schedule
        {
            get { return _schedule; }
            set
            {
                _schedule = value;
                NotifyPropertyChanged("Schedule");
            }
        }

        /// <summary>
        /// Starts at exactly zero; the setter has no range check, so negative balances are stored
        /// as given and nothing in this class recalculates the value.
        /// </summary>
        private decimal _reserveBalance = 0.0M;

        public decimal ReserveBalance
        {
            get { return _reserveBalance; }
            set
            {
                _reserveBalance = value;
                NotifyPropertyChanged("ReserveBalance");
            }
        }

        /// <summary>
        /// The field name differs from the property name NextServiceDate; the string passed to
        /// NotifyPropertyChanged must be the property name, or listeners will not refresh. Null
        /// means no date is set.
        /// </summary>
        private DateTime? _nextService = null;

        public DateTime? NextServiceDate
        {
            get { return _nextService; }
            set
            {
                _nextService = value;
                NotifyPropertyChanged("NextServiceDate");
            }
        }

        /// <summary>
        /// Opening balance for the first usage set; starts at zero and is never combined with
        /// UsageYTD or the UsageAmt slots inside this class.
        /// </summary>
        private decimal _usage1OpeningBal = 0.0M;

        public decimal Usage1OpeningBal
        {
            get { return _usage1OpeningBal; }
            set
            {
                _usage1OpeningBal = value;
                NotifyPropertyChanged("Usage1OpeningBal");
            }
        }

        /// <summary>
        /// Opening balance for the second usage set, kept apart from Usage1OpeningBal in the same
        /// way.
        /// </summary>
        private decimal _usage2OpeningBal = 0.0M;

        public decimal Usage2OpeningBal
        {
            get { return _usage2OpeningBal; }
            set
            {
                _usage2OpeningBal = value;
                NotifyPropertyChanged("Usage2OpeningBal");
            }
        }

        /// <summary>
        /// Each member except All is a single bit, so callers combine them with |: Schedule |
        /// Invoice is 1 + 4 = 5, and (flags &amp; SaveFlags.Invoice) != 0 on 5 gives 4, so the
        /// invoice bit is set. All is 255, which turns on those six bits (63) and also 64 and 128,
        /// so a test for any one named bit succeeds against All. Nothing in this class reads these
        /// flags.
        /// </summary>
        public enum SaveFlags
        { All = 255, Schedule = 1, Estimate = 2, Invoice = 4, Tasks = 8, UpdateReserve = 16, RecalcUsage = 32 }

        /// <summary>
        /// Returns nothing, so success shows only as the absence of an exception; a caller must be
        /// ready for both RENBEDORInvalidValueException and RENBEDORValueTooLongException raised by
        /// ValidateModel.
        /// </summary>
        public void Validate()
        {
            ValidateModel();
        }

        /// <summary>
        /// The attribute states the same 7-character limit that ValidateModel checks with its own
        /// literal 7; the two are not linked, so a change to one must be copied to the other.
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
        private string _CustNo = null;

        /// <summary>
        /// Has no length attribute and no check in ValidateModel, so any length is accepted;
        /// nothing in this class copies CustNo into it or compares the two.
        /// </summary>
        public string OriginalCustNo
        {
            get { return _OriginalCustNo; }
            set
            {
                _OriginalCustNo = value;
                NotifyPropertyChanged("OriginalCustNo");
            }
        }
        private string _OriginalCustNo = null;

        /// <summary>
        /// Required by ValidateModel and limited to 5 characters there as well as by this
        /// attribute.
        /// </summary>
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
        private string _LocNo = null;

        /// <summary>
        /// Like OriginalCustNo, unchecked and never set from LocNo inside this class.
        /// </summary>
        public string OriginalLocNo
        {
            get { return _OriginalLocNo; }
            set
            {
                _OriginalLocNo = value;
                NotifyPropertyChanged("OriginalLocNo");
            }
        }
        private string _OriginalLocNo = null;

        /// <summary>
        /// Required and limited to 7 characters; the same literal 7 is repeated in ValidateModel.
        /// </summary>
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
        private string _Agreement = null;

        /// <summary>
        /// Unchecked and independent of Agreement; only an explicit assignment changes it.
        /// </summary>
        public string OriginalAgreement
        {
            get { return _OriginalAgreement; }
            set
            {
                _OriginalAgreement = value;
                NotifyPropertyChanged("OriginalAgreement");
            }
        }
        private string _OriginalAgreement = null;

        /// <summary>
        /// Optional: null or empty passes validation, and a non-empty value may have at most 3
        /// characters.
        /// </summary>
        [StringLengthAttribute(3)]
        public string AgreementType
        {
            get { return _AgreementType; }
            set
            {
                _AgreementType = value;
                NotifyPropertyChanged("AgreementType");
            }
        }
        private string _AgreementType = null;

        /// <summary>
        /// Optional, at most 2 characters when present.
        /// </summary>
        [StringLengthAttribute(2)]
        public string DeptID
        {
            get { return _DeptID; }
            set
            {
                _DeptID = value;
                NotifyPropertyChanged("DeptID");
            }
        }
        private string _DeptID = null;

        /// <summary>
        /// Optional, at most 4 characters when present; TechID below has the same limit.
        /// </summary>
        [StringLengthAttribute(4)]
        public string SalesmanID
        {
            get { return _SalesmanID; }
            set
            {
                _SalesmanID = value;
                NotifyPropertyChanged("SalesmanID");
            }
        }
        private string _SalesmanID = null;

        [StringLengthAttribute(4)]
        public string TechID
        {
            get { return _TechID; }
            set
            {
                _TechID = value;
                NotifyPropertyChanged("TechID");
            }
        }
        private string _TechID = null;

        /// <summary>
        /// No sign or range check; the setter stores any decimal, including zero or a negative
        /// amount.
        /// </summary>
        public decimal ContractAmount
        {
            get { return _ContractAmount; }
            set
            {
                _ContractAmount = value;
                NotifyPropertyChanged("ContractAmount");
            }
        }
        private decimal _ContractAmount = 0;

        /// <summary>
        /// Optional, at most 41 characters when present, the longest limit among the short code
        /// fields.
        /// </summary>
        [StringLengthAttribute(41)]
        public string JobNumber
        {
            get { return _JobNumber; }
            set
            {
                _JobNumber = value;
                NotifyPropertyChanged("JobNumber");
            }
        }
        private string _JobNumber = null;

        /// <summary>
        /// Null means no date. None of the date setters checks order, so a RenewalDate or
        /// ExpirationDate earlier than this one is accepted.
        /// </summary>
        public DateTime? OriginalContractDate
        {
            get { return _OriginalContractDate; }
            set
            {
                _OriginalContractDate = value;
                NotifyPropertyChanged("OriginalContractDate");
            }
        }
        private DateTime? _OriginalContractDate = null;

        /// <summary>
        /// Not derived from OriginalContractDate or ContractPeriod; it holds whatever is assigned.
        /// </summary>
        public DateTime? RenewalDate
        {
            get { return _RenewalDate; }
            set
            {
                _RenewalDate = value;
                NotifyPropertyChanged("RenewalDate");
            }
        }
        private DateTime? _RenewalDate = null;

        /// <summary>
        /// Not computed here from RenewalDate and ContractPeriod; any such calculation has to be
        /// done by the caller.
        /// </summary>
        public DateTime? ExpirationDate
        {
            get { return _ExpirationDate; }
            set
            {
                _ExpirationDate = value;
                NotifyPropertyChanged("ExpirationDate");
            }
        }
        private DateTime? _ExpirationDate = null;

        /// <summary>
        /// Members are numbered 1 to 5, so a year count casts straight across:
        /// (ContractPeriodEnum)3 is Period3Year. There is no member for 0, and a cast of 6 gives an
        /// unnamed value without any error.
        /// </summary>
        public enum ContractPeriodEnum
        { Period1Year = 1, Period2Year = 2, Period3Year = 3, Period4Year = 4, Period5Year = 5 };
        public ContractPeriodEnum ContractPeriod
        {
            get { return _ContractPeriod; }
            set
            {
                _ContractPeriod = value;
                NotifyPropertyChanged("ContractPeriod");
            }
        }
        /// <summary>
        /// No initializer, so a new model holds the enum default 0, which is none of the named
        /// members, until ContractPeriod is assigned.
        /// </summary>
        private ContractPeriodEnum _ContractPeriod;

        /// <summary>
        /// Like the other nullable dates here, only assigned from outside; nothing in this class
        /// moves it when invoice items change.
        /// </summary>
        public DateTime? LastInvoiceDate
        {
            get { return _LastInvoiceDate; }
            set
            {
                _LastInvoiceDate = value;
                NotifyPropertyChanged("LastInvoiceDate");
            }
        }
        private DateTime? _LastInvoiceDate = null;

        public DateTime? LastPaidDate
        {
            get { return _LastPaidDate; }
            set
            {
                _LastPaidDate = value;
                NotifyPropertyChanged("LastPaidDate");
            }
        }
        private DateTime? _LastPaidDate = null;

        public DateTime? LastServiceDate
        {
            get { return _LastServiceDate; }
            set
            {
                _LastServiceDate = value;
                NotifyPropertyChanged("LastServiceDate");
            }
        }
        private DateTime? _LastServiceDate = null;

        /// <summary>
        /// Members take the implicit values 0 to 6 in the same order as System.DayOfWeek, so
        /// (DayOfWeek)(int)value maps Monday to Monday. Reordering or inserting members would
        /// change those numbers and break that mapping.
        /// </summary>
        public enum ScheduleWeekBeginningEnum
        { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
        public ScheduleWeekBeginningEnum ScheduleWeekBeginning
        {
            get { return _ScheduleWeekBeginning; }
            set
            {
                _ScheduleWeekBeginning = value;
                NotifyPropertyChanged("ScheduleWeekBeginning");
            }
        }
        /// <summary>
        /// Sunday is member 0, so this initializer gives the same value as the enum default.
        /// </summary>
        private ScheduleWeekBeginningEnum _ScheduleWeekBeginning = ScheduleWeekBeginningEnum.Sunday;

        /// <summary>
        /// Held as a decimal with default 0; this class attaches no meaning to particular values
        /// and checks none.
        /// </summary>
        public decimal ScheduleType
        {
            get { return _ScheduleType; }
            set
            {
                _ScheduleType = value;
                NotifyPropertyChanged("ScheduleType");
            }
        }
        private decimal _ScheduleType = 0;

        /// <summary>
        /// No length attribute and no check in ValidateModel, so notes of any length are accepted
        /// here.
        /// </summary>
        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                NotifyPropertyChanged("Notes");
            }
        }
        private string _Notes = null;

        /// <summary>
        /// Optional label for the first usage set, at most 20 characters when present.
        /// </summary>
        [StringLengthAttribute(20)]
        public string UsageLbl
        {
            get { return _UsageLbl; }
            set
            {
                _UsageLbl = value;
                NotifyPropertyChanged("UsageLbl");
            }
        }
        private string _UsageLbl = null;

        /// <summary>
        /// Nothing in this class compares it with UsageYTD or the UsageAmt slots; it is stored as
        /// given.
        /// </summary>
        public decimal MaxUsage
        {
            get { return _MaxUsage; }
            set
            {
                _MaxUsage = value;
                NotifyPropertyChanged("MaxUsage");
            }
        }
        private decimal _MaxUsage = 0;

        /// <summary>
        /// Values are explicit and not consecutive (0, 1, 3, 7), so code that converts numbers to
        /// this enum depends on those exact numbers; a cast of 2 yields an unnamed value without
        /// error.
        /// </summary>
        public enum UsagePeriodTypeEnum
        { None = 0, Annual = 1, Monthly = 3, Quarterly = 7 }

        public UsagePeriodTypeEnum UsagePeriodType
        {
            get { return _UsagePeriodType; }
            set
            {
                _UsagePeriodType = value;
                NotifyPropertyChanged("UsagePeriodType");
            }
        }
        /// <summary>
        /// Starts as None, which is 0 and therefore also the enum default.
        /// </summary>
        private UsagePeriodTypeEnum _UsagePeriodType = UsagePeriodTypeEnum.None;

        /// <summary>
        /// Stored as given, with no link to MaxUsage or UsageYTD in this class.
        /// </summary>
        public decimal OverCost
        {
            get { return _OverCost; }
            set
            {
                _OverCost = value;
                NotifyPropertyChanged("OverCost");
            }
        }
        private decimal _OverCost = 0;

        /// <summary>
        /// Set directly and never recomputed from UsageAmt1 to UsageAmt12, so the sum of the slots
        /// and this total can differ.
        /// </summary>
        public decimal UsageYTD
        {
            get { return _UsageYTD; }
            set
            {
                _UsageYTD = value;
                NotifyPropertyChanged("UsageYTD");
            }
        }
        private decimal _UsageYTD = 0;

        /// <summary>
        /// First of twelve separate string slots, UsagePer1 to UsagePer12, each limited to 12
        /// characters by attribute and by ValidateModel. Because they are distinct properties
        /// rather than an array, any code that walks them must name all twelve.
        /// </summary>
        [StringLengthAttribute(12)]
        public string UsagePer1
        {
            get { return _UsagePer1; }
            set
            {
                _UsagePer1 = value;
                NotifyPropertyChanged("UsagePer1");
            }
        }
        private string _UsagePer1 = null;

        /// <summary>
        /// Same 12-character slot pattern as UsagePer1; each slot notifies only under its own name.
        /// </summary>
        [StringLengthAttribute(12)]
        public string UsagePer2
        {
            get { return _UsagePer2; }
            set
            {
                _UsagePer2 = value;
                NotifyPropertyChanged("UsagePer2");
            }
        }
        private string _UsagePer2 = null;

        [StringLengthAttribute(12)]
        public string UsagePer3
        {
            get { return _UsagePer3; }
            set
            {
                _UsagePer3 = value;
                NotifyPropertyChanged("UsagePer3");
            }
        }
        private string _UsagePer3 = null;

        [StringLengthAttribute(12)]
        public string UsagePer4
        {
            get { return _UsagePer4; }
            set
            {
                _UsagePer4 = value;
                NotifyPropertyChanged("UsagePer4");
            }
        }
        private string _UsagePer4 = null;

        [StringLengthAttribute(12)]
        public string UsagePer5
        {
            get { return _UsagePer5; }
            set
            {
                _UsagePer5 = value;
                NotifyPropertyChanged("UsagePer5");
            }
        }
        private string _UsagePer5 = null;

        /// <summary>
        /// Slot six of twelve; a change to the limit must be made here, in the other slots and in
        /// ValidateModel.
        /// </summary>
        [StringLengthAttribute(12)]
        public string UsagePer6
        {
            get { return _UsagePer6; }
            set
            {
                _UsagePer6 = value;
                NotifyPropertyChanged("UsagePer6");
            }
        }
        private string _UsagePer6 = null;

        [StringLengthAttribute(12)]
        public string UsagePer7
        {
            get { return _UsagePer7; }
            set
            {
                _UsagePer7 = value;
                NotifyPropertyChanged("UsagePer7");
            }
        }
        private string _UsagePer7 = null;

        [StringLengthAttribute(12)]
        public string UsagePer8
        {
            get { return _UsagePer8; }
            set
            {
                _UsagePer8 = value;
                NotifyPropertyChanged("UsagePer8");
            }
        }
        private string _UsagePer8 = null;

        [StringLengthAttribute(12)]
        public string UsagePer9
        {
            get { return _UsagePer9; }
            set
            {
                _UsagePer9 = value;
                NotifyPropertyChanged("UsagePer9");
            }
        }
        private string _UsagePer9 = null;

        [StringLengthAttribute(12)]
        public string UsagePer10
        {
            get { return _UsagePer10; }
            set
            {
                _UsagePer10 = value;
                NotifyPropertyChanged("UsagePer10");
            }
        }
        private string _UsagePer10 = null;

        [StringLengthAttribute(12)]
        public string UsagePer11
        {
            get { return _UsagePer11; }
            set
            {
                _UsagePer11 = value;
                NotifyPropertyChanged("UsagePer11");
            }
        }
        private string _UsagePer11 = null;

        /// <summary>
        /// Last of the twelve string slots; its check is the last one in the UsagePer run inside
        /// ValidateModel.
        /// </summary>
        [StringLengthAttribute(12)]
        public string UsagePer12
        {
            get { return _UsagePer12; }
            set
            {
                _UsagePer12 = value;
                NotifyPropertyChanged("UsagePer12");
            }
        }
        private string _UsagePer12 = null;

        /// <summary>
        /// First of twelve decimal slots, UsageAmt1 to UsageAmt12; none has a limit or a check, and
        /// none is added into UsageYTD here.
        /// </summary>
        public decimal UsageAmt1
        {
            get { return _UsageAmt1; }
            set
            {
                _UsageAmt1 = value;
                NotifyPropertyChanged("UsageAmt1");
            }
        }
        private decimal _UsageAmt1 = 0;

        public decimal UsageAmt2
        {
            get { return _UsageAmt2; }
            set
            {
                _UsageAmt2 = value;
                NotifyPropertyChanged("UsageAmt2");
            }
        }
        private decimal _UsageAmt2 = 0;

        public decimal UsageAmt3
        {
            get { return _UsageAmt3; }
            set
            {
                _UsageAmt3 = value;
                NotifyPropertyChanged("UsageAmt3");
            }
        }
        private decimal _UsageAmt3 = 0;

        public decimal UsageAmt4
        {
            get { return _UsageAmt4; }
            set
            {
                _UsageAmt4 = value;
                NotifyPropertyChanged("UsageAmt4");
            }
        }
        private decimal _UsageAmt4 = 0;

        public decimal UsageAmt5
        {
            get { return _UsageAmt5; }
            set
            {
                _UsageAmt5 = value;
                NotifyPropertyChanged("UsageAmt5");
            }
        }
        private decimal _UsageAmt5 = 0;

        public decimal UsageAmt6
        {
            get { return _UsageAmt6; }
            set
            {
                _UsageAmt6 = value;
                NotifyPropertyChanged("UsageAmt6");
            }
        }
        private decimal _UsageAmt6 = 0;

        public decimal UsageAmt7
        {
            get { return _UsageAmt7; }
            set
            {
                _UsageAmt7 = value;
                NotifyPropertyChanged("UsageAmt7");
            }
        }
        private decimal _UsageAmt7 = 0;

        public decimal UsageAmt8
        {
            get { return _UsageAmt8; }
            set
            {
                _UsageAmt8 = value;
                NotifyPropertyChanged("UsageAmt8");
            }
        }
        private decimal _UsageAmt8 = 0;

        public decimal UsageAmt9
        {
            get { return _UsageAmt9; }
            set
            {
                _UsageAmt9 = value;
                NotifyPropertyChanged("UsageAmt9");
            }
        }
        private decimal _UsageAmt9 = 0;

        /// <summary>
        /// Like the other UsageAmt slots, it defaults to 0, so an unset slot cannot be told apart
        /// from a real zero.
        /// </summary>
        public decimal UsageAmt10
        {
            get { return _UsageAmt10; }
            set
            {
                _UsageAmt10 = value;
                NotifyPropertyChanged("UsageAmt10");
            }
        }
        private decimal _UsageAmt10 = 0;

        public decimal UsageAmt11
        {
            get { return _UsageAmt11; }
            set
            {
                _UsageAmt11 = value;
                NotifyPropertyChanged("UsageAmt11");
            }
        }
        private decimal _UsageAmt11 = 0;

        public decimal UsageAmt12
        {
            get { return _UsageAmt12; }
            set
            {
                _UsageAmt12 = value;
                NotifyPropertyChanged("UsageAmt12");
            }
        }
        private decimal _UsageAmt12 = 0;

        /// <summary>
        /// Nullable like the other dates; not checked against InvoicingBeginDate or the contract
        /// dates.
        /// </summary>
        public DateTime? AgreementBeginDate
        {
            get { return _AgreementBeginDate; }
            set
            {
                _AgreementBeginDate = value;
                NotifyPropertyChanged("AgreementBeginDate");
            }
        }
        private DateTime? _AgreementBeginDate = null;

        /// <summary>
        /// The field initializer is what makes a new model active; the DefaultValue(true) attribute
        /// on the property only describes a default to tools and serializers and does not set the
        /// field.
        /// </summary>
        private bool _Active = true;

        [DefaultValue(true)]
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                NotifyPropertyChanged("Active");
            }
        }

        /// <summary>
        /// A whole number, unlike the decimal money fields, so fractional markups cannot be stored;
        /// there is no range check.
        /// </summary>
        public int EstimateMarkup
        {
            get { return _EstimateMarkup; }
            set
            {
                _EstimateMarkup = value;
                NotifyPropertyChanged("EstimateMarkup");
            }
        }
        private int _EstimateMarkup = 0;

        /// <summary>
        /// Stored as given; nothing here compares it with NextPostDate or LastInvoiceDate.
        /// </summary>
        public DateTime? InvoicingBeginDate
        {
            get { return _InvoicingBeginDate; }
            set
            {
                _InvoicingBeginDate = value;
                NotifyPropertyChanged("InvoicingBeginDate");
            }
        }
        private DateTime? _InvoicingBeginDate = null;

        /// <summary>
        /// Not computed from EstimateItems or EstimateMarkup inside this class; it holds the last
        /// assigned value.
        /// </summary>
        public decimal EstimatedCost
        {
            get { return _EstimatedCost; }
            set
            {
                _EstimatedCost = value;
                NotifyPropertyChanged("EstimatedCost");
            }
        }
        private decimal _EstimatedCost = 0;

        /// <summary>
        /// Second usage set mirrors the first: a 20-character label, twelve 12-character period
        /// strings, twelve decimal amounts, and its own MaxUsage2, OverCost2, UsageYTD2 and opening
        /// balance.
        /// </summary>
        [StringLengthAttribute(20)]
        public string UsageLbl2
        {
            get { return _UsageLbl2; }
            set
            {
                _UsageLbl2 = value;
                NotifyPropertyChanged("UsageLbl2");
            }
        }
        private string _UsageLbl2 = null;

        /// <summary>
        /// Independent of MaxUsage; the two sets share no values.
        /// </summary>
        public decimal MaxUsage2
        {
            get { return _MaxUsage2; }
            set
            {
                _MaxUsage2 = value;
                NotifyPropertyChanged("MaxUsage2");
            }
        }
        private decimal _MaxUsage2 = 0;

        public decimal OverCost2
        {
            get { return _OverCost2; }
            set
            {
                _OverCost2 = value;
                NotifyPropertyChanged("OverCost2");
            }
        }
        private decimal _OverCost2 = 0;

        /// <summary>
        /// Like UsageYTD, not recomputed from the Usage2Amt slots.
        /// </summary>
        public decimal UsageYTD2
        {
            get { return _UsageYTD2; }
            set
            {
                _UsageYTD2 = value;
                NotifyPropertyChanged("UsageYTD2");
            }
        }
        private decimal _UsageYTD2 = 0;

        /// <summary>
        /// First of the twelve Usage2Per string slots, each held to 12 characters in the same way
        /// as UsagePer1.
        /// </summary>
        [StringLengthAttribute(12)]
        public string Usage2Per1
        {
            get { return _Usage2Per1; }
            set
            {
                _Usage2Per1 = value;
                NotifyPropertyChanged("Usage2Per1");
            }
        }
        private string _Usage2Per1 = null;

        [StringLengthAttribute(12)]
        public string Usage2Per2
        {
            get { return _Usage2Per2; }
            set
            {
                _Usage2Per2 = value;
                NotifyPropertyChanged("Usage2Per2");
            }
        }
        private string _Usage2Per2 = null;

        [StringLengthAttribute(12)]
        public string Usage2Per3
        {
            get { return _Usage2Per3; }
            set
            {
                _Usage2Per3 = value;
                NotifyPropertyChanged("Usage2Per3");
            }
        }
        private string _Usage2Per3 = null;

        [StringLengthAttribute(12)]
        public string Usage2Per4
        {
            get { return _Usage2Per4; }
            set
            {
                _Usage2Per4 = value;
                NotifyPropertyChanged("Usage2Per4");
            }
        }
        private string _Usage2Per4 = null;

        [StringLengthAttribute(12)]
        public string Usage2Per5
        {
            get { return _Usage2Per5; }
            set
            {
                _Usage2Per5 = value;
                NotifyPropertyChanged("Usage2Per5");
            }
        }
        private string _Usage2Per5 = null;

        [StringLengthAttribute(12)]
        public string Usage2Per6
        {
            get { return _Usage2Per6; }
            set
            {
                _Usage2Per6 = value;
                NotifyPropertyChanged("Usage2Per6");
            }
        }
        private string _Usage2Per6 = null;

        /// <summary>
        /// Seventh slot of the second set; same limit and attribute as its neighbours.
        /// </summary>
        [StringLengthAttribute(12)]
        public string Usage2Per7
        {
            get { return _Usage2Per7; }
            set
            {
                _Usage2Per7 = value;
                NotifyPropertyChanged("Usage2Per7");
            }
        }
        private string _Usage2Per7 = null;

        [StringLengthAttribute(12)]
        public string Usage2Per8
        {
            get { return _Usage2Per8; }
            set
            {
                _Usage2Per8 = value;
                NotifyPropertyChanged("Usage2Per8");
            }
        }
        private string _Usage2Per8 = null;

        [StringLengthAttribute(12)]
        public string Usage2Per9
        {
            get { return _Usage2Per9; }
            set
            {
                _Usage2Per9 = value;
                NotifyPropertyChanged("Usage2Per9");
            }
        }
        private string _Usage2Per9 = null;

        [StringLengthAttribute(12)]
        public string Usage2Per10
        {
            get { return _Usage2Per10; }
            set
            {
                _Usage2Per10 = value;
                NotifyPropertyChanged("Usage2Per10");
            }
        }
        private string _Usage2Per10 = null;

        [StringLengthAttribute(12)]
        public string Usage2Per11
        {
            get { return _Usage2Per11; }
            set
            {
                _Usage2Per11 = value;
                NotifyPropertyChanged("Usage2Per11");
            }
        }
        private string _Usage2Per11 = null;

        /// <summary>
        /// Last string slot of the second set and the last of the twelve Usage2Per checks in
        /// ValidateModel.
        /// </summary>
        [StringLengthAttribute(12)]
        public string Usage2Per12
        {
            get { return _Usage2Per12; }
            set
            {
                _Usage2Per12 = value;
                NotifyPropertyChanged("Usage2Per12");
            }
        }
        private string _Usage2Per12 = null;

        /// <summary>
        /// First of twelve unchecked decimal slots for the second usage set, each defaulting to 0.
        /// </summary>
        public decimal Usage2Amt1
        {
            get { return _Usage2Amt1; }
            set
            {
                _Usage2Amt1 = value;
                NotifyPropertyChanged("Usage2Amt1");
            }
        }
        private decimal _Usage2Amt1 = 0;

        public decimal Usage2Amt2
        {
            get { return _Usage2Amt2; }
            set
            {
                _Usage2Amt2 = value;
                NotifyPropertyChanged("Usage2Amt2");
            }
        }
        private decimal _Usage2Amt2 = 0;

        public decimal Usage2Amt3
        {
            get { return _Usage2Amt3; }
            set
            {
                _Usage2Amt3 = value;
                NotifyPropertyChanged("Usage2Amt3");
            }
        }
        private decimal _Usage2Amt3 = 0;

        public decimal Usage2Amt4
        {
            get { return _Usage2Amt4; }
            set
            {
                _Usage2Amt4 = value;
                NotifyPropertyChanged("Usage2Amt4");
            }
        }
        private decimal _Usage2Amt4 = 0;

        public decimal Usage2Amt5
        {
            get { return _Usage2Amt5; }
            set
            {
                _Usage2Amt5 = value;
                NotifyPropertyChanged("Usage2Amt5");
            }
        }
        private decimal _Usage2Amt5 = 0;

        public decimal Usage2Amt6
        {
            get { return _Usage2Amt6; }
            set
            {
                _Usage2Amt6 = value;
                NotifyPropertyChanged("Usage2Amt6");
            }
        }
        private decimal _Usage2Amt6 = 0;

        public decimal Usage2Amt7
        {
            get { return _Usage2Amt7; }
            set
            {
                _Usage2Amt7 = value;
                NotifyPropertyChanged("Usage2Amt7");
            }
        }
        private decimal _Usage2Amt7 = 0;

        public decimal Usage2Amt8
        {
            get { return _Usage2Amt8; }
            set
            {
                _Usage2Amt8 = value;
                NotifyPropertyChanged("Usage2Amt8");
            }
        }
        private decimal _Usage2Amt8 = 0;

        public decimal Usage2Amt9
        {
            get { return _Usage2Amt9; }
            set
            {
                _Usage2Amt9 = value;
                NotifyPropertyChanged("Usage2Amt9");
            }
        }
        private decimal _Usage2Amt9 = 0;

        public decimal Usage2Amt10
        {
            get { return _Usage2Amt10; }
            set
            {
                _Usage2Amt10 = value;
                NotifyPropertyChanged("Usage2Amt10");
            }
        }
        private decimal _Usage2Amt10 = 0;

        public decimal Usage2Amt11
        {
            get { return _Usage2Amt11; }
            set
            {
                _Usage2Amt11 = value;
                NotifyPropertyChanged("Usage2Amt11");
            }
        }
        private decimal _Usage2Amt11 = 0;

        /// <summary>
        /// Last amount slot of the second set; nothing in this class reads it.
        /// </summary>
        public decimal Usage2Amt12
        {
            get { return _Usage2Amt12; }
            set
            {
                _Usage2Amt12 = value;
                NotifyPropertyChanged("Usage2Amt12");
            }
        }
        private decimal _Usage2Amt12 = 0;

        /// <summary>
        /// Optional, at most 36 characters when present, checked in ValidateModel after all usage
        /// fields.
        /// </summary>
        [StringLengthAttribute(36)]
        public string MemorizedTransactionID
        {
            get { return _MemorizedTransactionID; }
            set
            {
                _MemorizedTransactionID = value;
                NotifyPropertyChanged("MemorizedTransactionID");
            }
        }
        private string _MemorizedTransactionID = null;

        /// <summary>
        /// Optional, with the same 36-character limit as MemorizedTransactionID; the two are not
        /// compared.
        /// </summary>
        [StringLengthAttribute(36)]
        public string RecurScheduleID
        {
            get { return _RecurScheduleID; }
            set
            {
                _RecurScheduleID = value;
                NotifyPropertyChanged("RecurScheduleID");
            }
        }
        private string _RecurScheduleID = null;

        /// <summary>
        /// Assigned from outside only; no code here advances it or relates it to RecurrenceItems.
        /// </summary>
        public DateTime? NextPostDate
        {
            get { return _NextPostDate; }
            set
            {
                _NextPostDate = value;
                NotifyPropertyChanged("NextPostDate");
            }
        }
        private DateTime? _NextPostDate = null;

        /// <summary>
        /// Not touched by any other setter, so editing other properties leaves it unchanged unless
        /// the caller sets it.
        /// </summary>
        public DateTime? ModifiedDate
        {
            get { return _ModifiedDate; }
            set
            {
                _ModifiedDate = value;
                NotifyPropertyChanged("ModifiedDate");
            }
        }
        private DateTime? _ModifiedDate = null;

        /// <summary>
        /// Checks run top to bottom and the first failure throws, so at most one problem is
        /// reported per call: with CustNo null and TechID "ABCDE", only the CustNo required error
        /// is seen. It changes no state, and the lists, decimals, dates and enums are not validated
        /// at all.
        /// </summary>
        protected void ValidateModel()
        {
            // Required checks come before length checks and use IsNullOrEmpty, so null and "" fail
            // but a whitespace string such as " " passes.
            if (string.IsNullOrEmpty(CustNo))
                throw new RENBEDORInvalidValueException("CustNo is required");

            if (string.IsNullOrEmpty(LocNo))
                throw new RENBEDORInvalidValueException("LocNo is required");

            if (string.IsNullOrEmpty(Agreement))
                throw new RENBEDORInvalidValueException("Agreement is required");

            // By this point CustNo, LocNo and Agreement are already known to be non-empty, so
            // these guards always pass. The test is strictly greater than, so a 7-character CustNo
            // passes and an 8-character one throws.
            if ((!string.IsNullOrEmpty(CustNo)) && (CustNo.Length > 7))
                throw new RENBEDORValueTooLongException("CustNo can only have up to 7 characters");

            if ((!string.IsNullOrEmpty(LocNo)) && (LocNo.Length > 5))
                throw new RENBEDORValueTooLongException("LocNo can only have up to 5 characters");

            if ((!string.IsNullOrEmpty(Agreement)) && (Agreement.Length > 7))
                throw new RENBEDORValueTooLongException("Agreement can only have up to 7 characters");

            // For optional fields the IsNullOrEmpty guard lets null and empty pass, and it also
            // keeps Length from being read on null, which would throw NullReferenceException
            // instead of the intended exception.
            if ((!string.IsNullOrEmpty(AgreementType)) && (AgreementType.Length > 3))
                throw new RENBEDORValueTooLongException("AgreementType can only have up to 3 characters");

            if ((!string.IsNullOrEmpty(DeptID)) && (DeptID.Length > 2))
                throw new RENBEDORValueTooLongException("DeptID can only have up to 2 characters");

            if ((!string.IsNullOrEmpty(SalesmanID)) && (SalesmanID.Length > 4))
                throw new RENBEDORValueTooLongException("SalesmanID can only have up to 4 characters");

            if ((!string.IsNullOrEmpty(TechID)) && (TechID.Length > 4))
                throw new RENBEDORValueTooLongException("TechID can only have up to 4 characters");

            // Length counts UTF-16 code units, as string.Length does, so a character outside the
            // Basic Multilingual Plane uses two of the 41.
            if ((!string.IsNullOrEmpty(JobNumber)) && (JobNumber.Length > 41))
                throw new RENBEDORValueTooLongException("JobNumber can only have up to 41 characters");

            // Label of the first usage set; the 20 here must match the attribute on UsageLbl.
            if ((!string.IsNullOrEmpty(UsageLbl)) && (UsageLbl.Length > 20))
                throw new RENBEDORValueTooLongException("UsageLbl can only have up to 20 characters");

            // The twelve UsagePer checks run in slot order, so when both UsagePer3 and UsagePer9
            // are too long, the message names UsagePer3.
            if ((!string.IsNullOrEmpty(UsagePer1)) && (UsagePer1.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer1 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer2)) && (UsagePer2.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer2 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer3)) && (UsagePer3.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer3 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer4)) && (UsagePer4.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer4 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer5)) && (UsagePer5.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer5 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer6)) && (UsagePer6.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer6 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer7)) && (UsagePer7.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer7 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer8)) && (UsagePer8.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer8 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer9)) && (UsagePer9.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer9 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer10)) && (UsagePer10.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer10 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer11)) && (UsagePer11.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer11 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(UsagePer12)) && (UsagePer12.Length > 12))
                throw new RENBEDORValueTooLongException("UsagePer12 can only have up to 12 characters");

            // The second usage set is checked only after every slot of the first set has passed.
            if ((!string.IsNullOrEmpty(UsageLbl2)) && (UsageLbl2.Length > 20))
                throw new RENBEDORValueTooLongException("UsageLbl2 can only have up to 20 characters");

            // Same 12-character rule as the first set, applied slot by slot in order.
            if ((!string.IsNullOrEmpty(Usage2Per1)) && (Usage2Per1.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per1 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per2)) && (Usage2Per2.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per2 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per3)) && (Usage2Per3.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per3 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per4)) && (Usage2Per4.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per4 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per5)) && (Usage2Per5.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per5 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per6)) && (Usage2Per6.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per6 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per7)) && (Usage2Per7.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per7 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per8)) && (Usage2Per8.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per8 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per9)) && (Usage2Per9.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per9 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per10)) && (Usage2Per10.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per10 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per11)) && (Usage2Per11.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per11 can only have up to 12 characters");

            if ((!string.IsNullOrEmpty(Usage2Per12)) && (Usage2Per12.Length > 12))
                throw new RENBEDORValueTooLongException("Usage2Per12 can only have up to 12 characters");

            // Both identifier checks come last, so a too-long value here is reported only when
            // every field above is valid.
            if ((!string.IsNullOrEmpty(MemorizedTransactionID)) && (MemorizedTransactionID.Length > 36))
                throw new RENBEDORValueTooLongException("MemorizedTransactionID can only have up to 36 characters");

            // Falling through this check means every rule passed and ValidateModel returns
            // normally.
            if ((!string.IsNullOrEmpty(RecurScheduleID)) && (RecurScheduleID.Length > 36))
                throw new RENBEDORValueTooLongException("RecurScheduleID can only have up to 36 characters");
        }
    }
}
