/*
 * Messenger message carrying a month, a year and a string tag. The constructor sets them with no
 * range check, so a month of 13 passes through unchanged.
 */
using System;
using MvvmCross.Plugins.Messenger;

namespace PritaBex.Models
{
    public class MonthYearPickerMessage : MvxMessage
    {
        #region Constructors

        public MonthYearPickerMessage(object sender, int month, int year, String tag) : base(sender)
        {
            Month = month;
            Year = year;
            Tag = tag;
        }

        #endregion

        #region Properties

        public int Month { get; set; }
        public int Year { get; set; }
        public String Tag { get; set; }
        
        #endregion
    }
}
