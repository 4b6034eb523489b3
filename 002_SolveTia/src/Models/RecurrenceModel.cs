/*
 * Holds the settings of a repeating schedule in one serializable object: the kind of recurrence,
 * its interval, which weekdays and months it applies to, how the series ends, balance amounts and
 * several UTC-tagged dates. The nested enums define the values these settings take. The single
 * integer SubType is read and written through three typed views, and its meaning depends on
 * RecurType. The constructor seeds defaults from the current UTC clock, and CopyFrom moves every
 * stored setting from another instance onto this one.
 */
using System;
using SolveTia.Exceptions;
using SolveTia.Interfaces;
using System.Runtime.Serialization;

namespace SolveTia.Models
{
    [Serializable()]
    public class RecurrenceModel : BaseModel, IRecurrence
    {
        public enum eRecurType
        {
            Daily,
            Weekly,
            Monthly,
            Yearly
        };
        public enum eDayOfWeek
        {
            Sunday,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday,
            Day,
            WeekDay,
            WeekEndDay
        };

        public enum eDailyRecurType
        {
            EveryXDays,
            Weekdays
        };

        public enum eMonthlyRecurType
        {
            SpecificDate,
            RelativeDate,
            Months
        };

        public enum eAnnualRecurType
        {
            SpecificDate,
            RelativeDate
        };

        /// <summary>
        /// Reuses the sub-enum values so each name lines up with a SubType number:
        /// eDaily_EveryXDays is 0, eMonthly_RelativeDate and eAnnual_RelativeDate are both 1, and
        /// eMonthly_Interval is 2, so two names here share one value.
        /// </summary>
        public enum eRecurTypeSubTypes
        {
            eDaily_EveryXDays = (int)eDailyRecurType.EveryXDays,
            eMonthly_RelativeDate = (int)eMonthlyRecurType.RelativeDate,
            eMonthly_Interval = (int)eMonthlyRecurType.Months,
            eAnnual_RelativeDate = (int)eAnnualRecurType.RelativeDate
        };

        public enum eRecurRangeType
        {
         NoEndDate,
         EndAfterXOccurances,
         EndDate,
         DecliningBalance
        }
        /// <summary>
        /// None takes 0, so January through December carry their calendar numbers 1 to 12, the same
        /// numbers DateTime.Month returns.
        /// </summary>
        public enum eMonth 
        {
            None,
            January,
            February,
            March,
            April,
            May,
            June,
            July,
            August,
            September,
            October,
            November,
            December
        };

        /// <summary>
        /// None is 0, First to Fourth are 1 to 4, and Last is 5.
        /// </summary>
        public enum eOccuranceOf
        {
            None,
            First,
            Second,
            Third,
            Fourth,
            Last
        };

         [DataMember(EmitDefaultValue = false)]
        public string Name{get; set;}
        [DataMember(EmitDefaultValue = false)]
        public bool Active { get; set; }

        [DataMember]
        public string RecurDescription { get; set; }
        [DataMember]
        public eRecurType RecurType { get; set; }
        /// <summary>
        /// Backing field for NextDate, which tags the value as UTC on both read and write.
        /// </summary>
        DateTime? m_NextDate;
        /// <summary>
        /// DateTime.SpecifyKind changes only the Kind label and not the clock value, so a local
        /// time assigned here keeps its hours and minutes and is reported as UTC. Null passes
        /// through unchanged. OriginalOccuranceDate, EndDate and BaseDate use the same pattern.
        /// </summary>
        [DataMember]
        public DateTime? NextDate { get { return m_NextDate != null ? DateTime.SpecifyKind((DateTime)m_NextDate, DateTimeKind.Utc) : (DateTime?)null; } set { m_NextDate = value != null ? DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc) : (DateTime?)null;} }
        /// <summary>
        /// One integer shared by the three sub-type views below, and the same number reads
        /// differently in each: 2 is Months in the monthly view, SpecificDate in the annual view
        /// and Weekdays in the daily view.
        /// </summary>
        [DataMember]
        public int SubType { get; set; }
        /// <summary>
        /// Only 1 reads as RelativeDate, and every other number, including 2, reads back as
        /// SpecificDate. The setter casts the enum through short before it is stored in the int.
        /// </summary>
        public eAnnualRecurType AnnualRecurSubType { get { return SubType == 1 ? eAnnualRecurType.RelativeDate : eAnnualRecurType.SpecificDate; } set { SubType = (short)value;}}
        /// <summary>
        /// Reads 1 as RelativeDate and 2 as Months, and 0 or any other number falls back to
        /// SpecificDate.
        /// </summary>
        public eMonthlyRecurType MonthlyRecurSubType { get { return SubType == 1 ? eMonthlyRecurType.RelativeDate : SubType == 2 ? eMonthlyRecurType.Months : eMonthlyRecurType.SpecificDate; } set { SubType = (short)value; } }
        /// <summary>
        /// Only 0 reads as EveryXDays, so any other number, such as the 1 written by the monthly or
        /// annual view, reads as Weekdays.
        /// </summary>
        public eDailyRecurType DailyRecurSubType { get { return SubType == 0 ? eDailyRecurType.EveryXDays : eDailyRecurType.Weekdays; } set { SubType = (short)value; } }
        [DataMember]
        public int Interval { get; set; }
        /// <summary>
        /// Starts at 1, so a new instance points at the first of the month until it is set.
        /// </summary>
        int m_iDayOfMonth =1;
        [DataMember]
        public int DayOfMonth 
        { 
            get
            {
                return m_iDayOfMonth;
            }
            // Values above 28 are clamped to 28, a day that exists in every month, so 31 is stored
            // as 28. Values of 28 or below, including zero or negatives, are kept as given.
            set
            {
                if (value > 28)
                {
                    m_iDayOfMonth = 28;
                }
                else
                    m_iDayOfMonth = value;
            }
       
        }
        [DataMember]
        public eDayOfWeek DayOfWeek { get; set; }
        [DataMember]
        public eMonth MonthOfYear { get; set; }
        [DataMember]
        public eOccuranceOf DayInMonth { get; set; }
        /// <summary>
        /// One independent flag per weekday, and below one per month. Several may be true at once,
        /// and the constructor sets exactly one in each group.
        /// </summary>
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurMon { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurTue { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurWed { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurThu { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurFri { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurSat { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurSun { get; set; }
        
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurJan { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurFeb { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurMar { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurApr { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurMay { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurJun { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurJul { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurAug { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurSep { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurOct { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurNov { get; set; }
        [DataMember(Order = 1, EmitDefaultValue = false)]
        public bool RecurDec { get; set; }
        [DataMember]
        public string TimeOfDay { get; set; }
        DateTime? m_OriginalOccuranceDate;
        [DataMember]
        public DateTime? OriginalOccuranceDate { get { return m_OriginalOccuranceDate != null ? DateTime.SpecifyKind((DateTime)m_OriginalOccuranceDate, DateTimeKind.Utc) : (DateTime?)null; } set { m_OriginalOccuranceDate = value != null ? DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc) : (DateTime?)null; } }
        [DataMember]
        public eRecurRangeType RangeType { get; set; }
        [DataMember]
        public decimal OriginalBalance { get; set; }
        [DataMember]
        public int Occurrances { get; set; }
        DateTime? m_EndDate;
        [DataMember]
        public DateTime? EndDate { get { return m_EndDate != null ? DateTime.SpecifyKind((DateTime)m_EndDate, DateTimeKind.Utc) : (DateTime?)null; } set { m_EndDate = value != null ? DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc) : (DateTime?)null; } }
        [DataMember]
        public decimal Balance { get; set; }
        DateTime? m_BaseDate;
        [DataMember]
        public DateTime? BaseDate { get { return m_BaseDate != null ? DateTime.SpecifyKind((DateTime)m_BaseDate, DateTimeKind.Utc) : (DateTime?)null; } set { m_BaseDate = value != null ? DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc) : (DateTime?)null; } }

        private void init()
        {

        }
        /// <summary>
        /// Builds a default schedule from the current UTC clock. It sets January and First as the
        /// month selectors, turns on one weekday flag and one month flag matching today's UTC
        /// weekday and month, and sets an interval of 1, a time of midnight, active, and BaseDate
        /// to now. For example, an instance created on a Wednesday in March (UTC) starts with
        /// RecurWed and RecurMar true and all other day and month flags false.
        /// </summary>
        public RecurrenceModel()
        {
            MonthOfYear = eMonth.January;
            DayInMonth = eOccuranceOf.First;
            
            switch (DateTime.UtcNow.DayOfWeek)
            {
                // The labels spell out System.DayOfWeek because inside this class the bare name
                // DayOfWeek resolves to the eDayOfWeek property.
                case System.DayOfWeek.Sunday:
                    RecurSun = true;
                    break;
                case System.DayOfWeek.Monday:
                    RecurMon = true;
                    break;
                case System.DayOfWeek.Tuesday:
                    RecurTue = true;
                    break;
                case System.DayOfWeek.Wednesday:
                    RecurWed = true;
                    break;
                case System.DayOfWeek.Thursday:
                    RecurThu = true;
                    break;
                case System.DayOfWeek.Friday:
                    RecurFri = true;
                    break;
                case System.DayOfWeek.Saturday:
                    RecurSat = true;
                    break;
            }
            switch (DateTime.UtcNow.Month)
            {
                case 1:
                    RecurJan = true;
                    break;
                case 2:
                    RecurFeb = true;
                    break;
                case 3:
                    RecurMar = true;
                    break;
                case 4:
                    RecurApr = true;
                    break;
                case 5:
                    RecurMay = true;
                    break;
                case 6:
                    RecurJun = true;
                    break;
                case 7:
                    RecurJul = true;
                    break;
                case 8:
                    RecurAug = true;
                    break;
                case 9:
                    RecurSep = true;
                    break;
                case 10:
                    RecurOct = true;
                    break;
                case 11:
                    RecurNov = true;
                    break;
                case 12:
                    RecurDec = true;
                    break;
            }

            Interval = 1;
            TimeOfDay = "00:00";
            Active = true;
            BaseDate = DateTime.UtcNow;
        }
        
        /// <summary>
        /// Exception types named for a schedule with no weekday, no month or an unsupported
        /// recurrence kind. Each one carries only the default Exception message.
        /// </summary>
        [Serializable()]
        public class NoDaysSelectedException : Exception
        {
            public NoDaysSelectedException() : base() { }
        }
        [Serializable()]
        public class NoMonthsSelectedException : Exception
        {
            public NoMonthsSelectedException() : base() { }
        }
        [Serializable()]
        public class InvalidRecurTypeException : Exception
        {
            public InvalidRecurTypeException() : base() { }
        }

        /// <summary>
        /// Copies each stored property declared in this class from m, and members inherited from
        /// BaseModel are not assigned here. A null m throws NullReferenceException on the first
        /// read. Values pass through the setters, so dates are re-tagged UTC and DayOfMonth is
        /// clamped again, and the three sub-type views follow because SubType is copied.
        /// </summary>
        public void CopyFrom(RecurrenceModel m)
        {
            Active = m.Active;
            Balance = m.Balance;
            BaseDate = m.BaseDate;
            DayInMonth = m.DayInMonth;
            DayOfMonth = m.DayOfMonth;
            DayOfWeek = m.DayOfWeek;
            EndDate = m.EndDate;
            Interval = m.Interval;
            MonthOfYear = m.MonthOfYear;
            Name = m.Name;
            NextDate = m.NextDate;
            Occurrances = m.Occurrances;
            OriginalBalance = m.OriginalBalance;
            OriginalOccuranceDate = m.OriginalOccuranceDate;
            RangeType = m.RangeType;
            RecurApr = m.RecurApr;
            RecurAug = m.RecurAug;
            RecurDec = m.RecurDec;
            RecurDescription = m.RecurDescription;
            RecurFeb = m.RecurFeb;
            RecurFri = m.RecurFri;
            RecurJan = m.RecurJan;
            RecurJul = m.RecurJul;
            RecurJun = m.RecurJun;
            RecurMar = m.RecurMar;
            RecurMay = m.RecurMay;
            RecurMon = m.RecurMon;
            RecurNov = m.RecurNov;
            RecurOct = m.RecurOct;
            RecurSat = m.RecurSat;
            RecurSep = m.RecurSep;
            RecurSun = m.RecurSun;
            RecurThu = m.RecurThu;
            RecurTue = m.RecurTue;
            RecurType = m.RecurType;
            RecurWed = m.RecurWed;
            SubType = m.SubType;
            TimeOfDay = m.TimeOfDay;
        }
    }
}
