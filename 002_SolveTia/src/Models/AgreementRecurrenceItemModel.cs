/*
 * Holds one recurrence rule for an agreement line as a bindable record. Most setters store the
 * value and then raise a change notification named after the property through the inherited
 * NotifyPropertyChanged. BaseDate raises none, and the three typed subtype views raise SubType's.
 * The frequency is described by RecurType together with one integer SubType, which annual, monthly
 * and daily views all read and write. Alongside these sit interval, day-of-month, weekday, month
 * and occurrence fields, seven weekday flags and twelve month flags. Callers fill the properties
 * and then call Validate, which only enforces maximum string lengths and throws on the first field
 * that is too long.
 */
using System;
using SolveTia.Exceptions;
using SolveTia.Interfaces;

namespace SolveTia.Models
{
    /// <summary>
    /// Marked serializable so instances can pass through .NET serialization; that also requires
    /// every base class in the chain to be serializable.
    /// </summary>
    [Serializable()]
    public class AgreementRecurrenceItemModel : BaseModel, IRecurrence
    {
        #region Field Defintions
        //Primary Keys

        //Model fields & properties
        private DateTime? m_BaseDate;
        /// <summary>
        /// _LineID is an Int32, so it is 0 on a new instance; nothing here checks it.
        /// </summary>
        private Int32 _LineID;
        private String _RecurDescription;
        private RecurrenceModel.eRecurType _RecurType;
        private DateTime? _NextDate;
        /// <summary>
        /// _SubType is the one backing store behind AnnualRecurSubType, MonthlyRecurSubType and
        /// DailyRecurSubType, so its meaning is set only by which of those views a caller reads.
        /// </summary>
        private Int32 _SubType;
        private Int32 _Interval;
        private Int32 _DayOfMonth;
        private RecurrenceModel.eDayOfWeek _DayOfWeek;
        private RecurrenceModel.eMonth _MonthOfYear;
        private RecurrenceModel.eOccuranceOf _DayInMonth;
        /// <summary>
        /// The weekday flags are independent: any combination is accepted, including none or all
        /// seven, and nothing here ties them to RecurType or SubType.
        /// </summary>
        private Boolean _RecurMon;
        private Boolean _RecurTue;
        private Boolean _RecurWed;
        private Boolean _RecurThu;
        private Boolean _RecurFri;
        private Boolean _RecurSat;
        private Boolean _RecurSun;
        private DateTime? _RecurBeginDate;
        /// <summary>
        /// The month flags follow the same rule as the weekday flags: twelve independent booleans,
        /// all false on a new instance, with no check that any of them is set.
        /// </summary>
        private Boolean _RecurJan;
        private Boolean _RecurFeb;
        private Boolean _RecurMar;
        private Boolean _RecurApr;
        private Boolean _RecurMay;
        private Boolean _RecurJun;
        private Boolean _RecurJul;
        private Boolean _RecurAug;
        private Boolean _RecurSep;
        private Boolean _RecurOct;
        private Boolean _RecurNov;
        private Boolean _RecurDec;
        //Data Join Only Fields
        private String _TransID = "";
        /// <summary>
        /// The join-only strings and TransID start as empty strings, so they read as "" rather than
        /// null on a new instance; RecurDescription has no initializer and starts as null.
        /// </summary>
        private String _Task = "";
        private String _TaskID = "";
        private String _TimeOfDay = "";
        private String _TaskDescription = "";
        #endregion

        #region Public Methods
        /// <summary>
        /// Public entry point for validation: it delegates to ValidateModel, lets its exception
        /// reach the caller, and returns normally only when every length rule holds.
        /// </summary>
        public void Validate()
        {
            ValidateModel();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Typed view over SubType for annual rules: only the eAnnual_RelativeDate code reads back
        /// as RelativeDate, and every other stored number reads as SpecificDate.
        /// </summary>
        public RecurrenceModel.eAnnualRecurType AnnualRecurSubType
        {
            get
            {
                if (this.SubType == (Int32)RecurrenceModel.eRecurTypeSubTypes.eAnnual_RelativeDate)
                    return RecurrenceModel.eAnnualRecurType.RelativeDate;
                else
                    return RecurrenceModel.eAnnualRecurType.SpecificDate;
            }
            set
            {
                // Stores the enum's underlying number unchanged, so a value written here reads
                // back as the same subtype only if that number equals the matching
                // eRecurTypeSubTypes member; the notification raised is SubType's, not this
                // property's.
                this.SubType = (Int32)value;
            }
        }
        /// <summary>
        /// Typed view over SubType for monthly rules with three outcomes: eMonthly_RelativeDate
        /// maps to RelativeDate, eMonthly_Interval maps to Months, and any other number falls
        /// through to SpecificDate.
        /// </summary>
        public RecurrenceModel.eMonthlyRecurType MonthlyRecurSubType
        {
            get
            {
                if (this.SubType == (Int32)RecurrenceModel.eRecurTypeSubTypes.eMonthly_RelativeDate)
                    return RecurrenceModel.eMonthlyRecurType.RelativeDate;
                else if (this.SubType == (Int32)RecurrenceModel.eRecurTypeSubTypes.eMonthly_Interval)
                    return RecurrenceModel.eMonthlyRecurType.Months;
                else // Default to Specific Date
                    return RecurrenceModel.eMonthlyRecurType.SpecificDate;
            }
            set
            {
                // Writes the shared SubType, so setting a monthly subtype also changes what
                // AnnualRecurSubType and DailyRecurSubType report.
                this.SubType = (Int32)value;
            }
        }
        /// <summary>
        /// Typed view over SubType for daily rules: eDaily_EveryXDays reads as EveryXDays and every
        /// other number reads as Weekdays.
        /// </summary>
        public RecurrenceModel.eDailyRecurType DailyRecurSubType
        {
            get
            {
                if (this.SubType == (Int32)RecurrenceModel.eRecurTypeSubTypes.eDaily_EveryXDays)
                    return RecurrenceModel.eDailyRecurType.EveryXDays;
                else // Default to weekdays
                    return RecurrenceModel.eDailyRecurType.Weekdays;
            }
            set
            {
                // The same unchanged cast as the other subtype setters, so the round-trip rule
                // described for AnnualRecurSubType applies here too.
                this.SubType = (Int32)value;
            }
        }
        /// <summary>
        /// BaseDate is tagged as UTC both when stored and when read. DateTime.SpecifyKind changes
        /// only the Kind flag and never shifts the clock value, so a local 09:00 is kept as 09:00
        /// marked UTC.
        /// </summary>
        public DateTime? BaseDate
        {
            get
            {
                if (m_BaseDate.HasValue)
                    return DateTime.SpecifyKind((DateTime)m_BaseDate, DateTimeKind.Utc);
                else
                    return null;
            }
            set
            {
                // A null value stays null. Unlike the other setters, this one raises no change
                // notification, so bound listeners are not told when BaseDate changes.
                m_BaseDate = value.HasValue ? DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc) : (DateTime?)null;
            }
        }

        //Primary Keys
        [StringLength(36)]
        public String TransID
        {
            get
            {
                return _TransID;
            }
            set
            {
                //Primary
                _TransID = value;
                // The notification name is a string literal and must match the property name for
                // bound listeners to refresh. The setter raises it without comparing against the
                // old value.
                NotifyPropertyChanged("TransID");
            }
        }
        public Int32 LineID
        {
            get
            {
                return _LineID;
            }
            set
            {
                //Primary
                _LineID = value;
                NotifyPropertyChanged("LineID");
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
        public String RecurDescription
        {
            get
            {
                return _RecurDescription;
            }
            set
            {
                _RecurDescription = value;
                NotifyPropertyChanged("RecurDescription");
            }
        }
        /// <summary>
        /// RecurType is stored exactly as given; nothing here keeps it consistent with SubType,
        /// Interval or the day and month flags.
        /// </summary>
        public RecurrenceModel.eRecurType RecurType
        {
            get
            {
                return _RecurType;
            }
            set
            {
                _RecurType = value;
                NotifyPropertyChanged("RecurType");
            }
        }
        /// <summary>
        /// NextDate and RecurBeginDate are stored exactly as given, without the UTC relabeling that
        /// BaseDate applies.
        /// </summary>
        public DateTime? NextDate
        {
            get
            {
                return _NextDate;
            }
            set
            {
                _NextDate = value;
                NotifyPropertyChanged("NextDate");
            }
        }
        public Int32 SubType
        {
            get
            {
                return _SubType;
            }
            set
            {
                _SubType = value;
                NotifyPropertyChanged("SubType");
            }
        }
        /// <summary>
        /// Interval and DayOfMonth accept any Int32, including zero and negative numbers; no range
        /// check is applied here or in ValidateModel.
        /// </summary>
        public Int32 Interval
        {
            get
            {
                return _Interval;
            }
            set
            {
                _Interval = value;
                NotifyPropertyChanged("Interval");
            }
        }
        public Int32 DayOfMonth
        {
            get
            {
                return _DayOfMonth;
            }
            set
            {
                _DayOfMonth = value;
                NotifyPropertyChanged("DayOfMonth");
            }
        }
        public RecurrenceModel.eDayOfWeek DayOfWeek
        {
            get
            {
                return _DayOfWeek;
            }
            set
            {
                _DayOfWeek = value;
                NotifyPropertyChanged("DayOfWeek");
            }
        }
        public RecurrenceModel.eMonth MonthOfYear
        {
            get
            {
                return _MonthOfYear;
            }
            set
            {
                _MonthOfYear = value;
                NotifyPropertyChanged("MonthOfYear");
            }
        }
        public RecurrenceModel.eOccuranceOf DayInMonth
        {
            get
            {
                return _DayInMonth;
            }
            set
            {
                _DayInMonth = value;
                NotifyPropertyChanged("DayInMonth");
            }
        }
        public Boolean RecurMon
        {
            get
            {
                return _RecurMon;
            }
            set
            {
                _RecurMon = value;
                NotifyPropertyChanged("RecurMon");
            }
        }
        public Boolean RecurTue
        {
            get
            {
                return _RecurTue;
            }
            set
            {
                _RecurTue = value;
                NotifyPropertyChanged("RecurTue");
            }
        }
        public Boolean RecurWed
        {
            get
            {
                return _RecurWed;
            }
            set
            {
                _RecurWed = value;
                NotifyPropertyChanged("RecurWed");
            }
        }
        public Boolean RecurThu
        {
            get
            {
                return _RecurThu;
            }
            set
            {
                _RecurThu = value;
                NotifyPropertyChanged("RecurThu");
            }
        }
        public Boolean RecurFri
        {
            get
            {
                return _RecurFri;
            }
            set
            {
                _RecurFri = value;
                NotifyPropertyChanged("RecurFri");
            }
        }
        public Boolean RecurSat
        {
            get
            {
                return _RecurSat;
            }
            set
            {
                _RecurSat = value;
                NotifyPropertyChanged("RecurSat");
            }
        }
        public Boolean RecurSun
        {
            get
            {
                return _RecurSun;
            }
            set
            {
                _RecurSun = value;
                NotifyPropertyChanged("RecurSun");
            }
        }
        //Data Join Only Fields
        [StringLength(36)]
        public String TaskID
        {
            get
            {
                return _TaskID;
            }
            set
            {
                _TaskID = value;
                NotifyPropertyChanged("TaskID");
            }
        }
        /// <summary>
        /// TimeOfDay is plain text that ValidateModel limits to 10 characters; its content is never
        /// parsed or checked for a time format.
        /// </summary>
        [StringLength(10)]
        public String TimeOfDay
        {
            get
            {
                return _TimeOfDay;
            }
            set
            {
                _TimeOfDay = value;
                NotifyPropertyChanged("TimeOfDay");
            }
        }
        public DateTime? RecurBeginDate
        {
            get
            {
                return _RecurBeginDate;
            }
            set
            {
                _RecurBeginDate = value;
                NotifyPropertyChanged("RecurBeginDate");
            }
        }
        public Boolean RecurJan
        {
            get
            {
                return _RecurJan;
            }
            set
            {
                _RecurJan = value;
                NotifyPropertyChanged("RecurJan");
            }
        }
        public Boolean RecurFeb
        {
            get
            {
                return _RecurFeb;
            }
            set
            {
                _RecurFeb = value;
                NotifyPropertyChanged("RecurFeb");
            }
        }
        public Boolean RecurMar
        {
            get
            {
                return _RecurMar;
            }
            set
            {
                _RecurMar = value;
                NotifyPropertyChanged("RecurMar");
            }
        }
        public Boolean RecurApr
        {
            get
            {
                return _RecurApr;
            }
            set
            {
                _RecurApr = value;
                NotifyPropertyChanged("RecurApr");
            }
        }
        public Boolean RecurMay
        {
            get
            {
                return _RecurMay;
            }
            set
            {
                _RecurMay = value;
                NotifyPropertyChanged("RecurMay");
            }
        }
        public Boolean RecurJun
        {
            get
            {
                return _RecurJun;
            }
            set
            {
                _RecurJun = value;
                NotifyPropertyChanged("RecurJun");
            }
        }
        public Boolean RecurJul
        {
            get
            {
                return _RecurJul;
            }
            set
            {
                _RecurJul = value;
                NotifyPropertyChanged("RecurJul");
            }
        }
        public Boolean RecurAug
        {
            get
            {
                return _RecurAug;
            }
            set
            {
                _RecurAug = value;
                NotifyPropertyChanged("RecurAug");
            }
        }
        public Boolean RecurSep
        {
            get
            {
                return _RecurSep;
            }
            set
            {
                _RecurSep = value;
                NotifyPropertyChanged("RecurSep");
            }
        }
        public Boolean RecurOct
        {
            get
            {
                return _RecurOct;
            }
            set
            {
                _RecurOct = value;
                NotifyPropertyChanged("RecurOct");
            }
        }
        public Boolean RecurNov
        {
            get
            {
                return _RecurNov;
            }
            set
            {
                _RecurNov = value;
                NotifyPropertyChanged("RecurNov");
            }
        }
        public Boolean RecurDec
        {
            get
            {
                return _RecurDec;
            }
            set
            {
                _RecurDec = value;
                NotifyPropertyChanged("RecurDec");
            }
        }
        /// <summary>
        /// TaskDescription is limited to 30 characters by ValidateModel; an empty or null value
        /// passes.
        /// </summary>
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
        /// Runs the length checks in a fixed order and throws RENBEDORValueTooLongException on the
        /// first field over its limit, so a caller sees one problem per call. Null and empty
        /// strings always pass, so no field is required.
        /// </summary>
        protected void ValidateModel()
        {
            //Primary
            if (!String.IsNullOrEmpty(this.TransID) && this.TransID.Length > 36)
                throw new RENBEDORValueTooLongException("TransID can only have up to 36 characters");
            // Example: a Task of "ABCDEFGH" has 8 characters, exceeds 7 and throws, while
            // "ABCDEFG" passes.
            if (!String.IsNullOrEmpty(this.Task) && this.Task.Length > 7)
                throw new RENBEDORValueTooLongException("Task can only have up to 7 characters");
            // These limits repeat the StringLength attributes on the properties: TaskID 36,
            // TimeOfDay 10 and TaskDescription 30. RecurDescription has no limit at all.
            if (!String.IsNullOrEmpty(this.TaskID) && this.TaskID.Length > 36)
                throw new RENBEDORValueTooLongException("TaskID can only have up to 36 characters");
            if (!String.IsNullOrEmpty(this.TimeOfDay) && this.TimeOfDay.Length > 10)
                throw new RENBEDORValueTooLongException("TimeOfDay can only have up to 10 characters");
            if (!String.IsNullOrEmpty(this.TaskDescription) && this.TaskDescription.Length > 30)
                throw new RENBEDORValueTooLongException("TaskDescription can only have up to 30 characters");
        }
        #endregion
    }
}
