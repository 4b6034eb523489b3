/*
 * Contract for recurrence settings, using the enum types nested in RecurrenceModel. It exposes a
 * recurrence type with annual, monthly and daily sub-types, next and base dates, an interval, day
 * and month choices, and one flag for each weekday and each month.
 */
using System;
using SolveTia.Models;

namespace SolveTia.Interfaces
{
    public interface IRecurrence
    {
        RecurrenceModel.eRecurType RecurType { get; set; }
        RecurrenceModel.eAnnualRecurType AnnualRecurSubType { get; set; }
        RecurrenceModel.eMonthlyRecurType MonthlyRecurSubType { get; set; }
        RecurrenceModel.eDailyRecurType DailyRecurSubType { get; set; }
        /// <summary>
        /// Both dates are nullable, so either may be unset.
        /// </summary>
        DateTime? NextDate { get; set; }
        DateTime? BaseDate { get; set; }
        /// <summary>
        /// Plain ints; no range is enforced at this level.
        /// </summary>
        int Interval { get; set; }
        int DayOfMonth { get; set; }
        RecurrenceModel.eDayOfWeek DayOfWeek { get; set; }
        RecurrenceModel.eMonth MonthOfYear { get; set; }
        RecurrenceModel.eOccuranceOf DayInMonth { get; set; }
        /// <summary>
        /// Seven separate weekday flags, so several days can be selected at once.
        /// </summary>
        bool RecurMon { get; set; }
        bool RecurTue { get; set; }
        bool RecurWed { get; set; }
        bool RecurThu { get; set; }
        bool RecurFri { get; set; }
        bool RecurSat { get; set; }
        bool RecurSun { get; set; }
        /// <summary>
        /// Held as a string, so its format is not checked here.
        /// </summary>
        string TimeOfDay { get; set; }
        /// <summary>
        /// Twelve separate month flags, one for each month.
        /// </summary>
        bool RecurJan { get; set; }
        bool RecurFeb { get; set; }
        bool RecurMar { get; set; }
        bool RecurApr { get; set; }
        bool RecurMay { get; set; }
        bool RecurJun { get; set; }
        bool RecurJul { get; set; }
        bool RecurAug { get; set; }
        bool RecurSep { get; set; }
        bool RecurOct { get; set; }
        bool RecurNov { get; set; }
        bool RecurDec { get; set; }
    }
}
