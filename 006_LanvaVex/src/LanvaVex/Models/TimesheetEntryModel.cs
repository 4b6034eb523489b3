/*
 * Holds one timesheet entry: the tech, the dispatch, the on and off times and the hours worked. It
 * also has flags that mark the entry as a dispatch line, a date header, a week header or a week
 * total. The flags are independent booleans that all start false, so nothing stops more than one
 * being set at once.
 */
using System;

namespace LanvaVex.Models
{
  public class TimesheetEntryModel {
    
    private String _tech;

    private String _dispatch;

    /// <summary>
    /// Nullable, so a missing on or off time stays null instead of becoming a default date.
    /// </summary>
    private DateTime? date_time_on;

    private DateTime? date_time_off;

    private double hours_on;

    private bool _isDispatch = false;

    private bool _isDateHeader = false;

    private bool _isWeekTotal = false;

    private bool _isWeekHeader = false;

    public string Tech
    {
      get { return _tech; }
      set { _tech = value; }
    }

    public string Dispatch
    {
      get { return _dispatch; }
      set { _dispatch = value; }
    }

    public DateTime? Date_Time_On
    {
      get { return date_time_on; }
      set { date_time_on = value; }
    }

    public DateTime? Date_Time_Off
    {
      get { return date_time_off; }
      set { date_time_off = value; }
    }

    public double Hours_On
    {
      // Rounding happens only on read, so the stored value keeps full precision; with the default
      // round-half-to-even, 0.125 reads as 0.12.
      get { return Math.Round(hours_on, 2); }
      set { hours_on = value; }
    }

    public bool IsDispatch
    {
      get { return _isDispatch; }
      set { _isDispatch = value; }
    }

    public bool IsDateHeader
    {
      get { return _isDateHeader; }
      set { _isDateHeader = value; }
    }

    public bool IsWeekTotal
    {
      get { return _isWeekTotal; }
      set { _isWeekTotal = value; }
    }

    public bool IsWeekHeader
    {
      get { return _isWeekHeader; }
      set { _isWeekHeader = value; }
    }
  }
}
