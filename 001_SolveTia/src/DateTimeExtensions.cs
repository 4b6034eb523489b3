/*
 * Formats dates using the current culture's standard short date and time patterns.
 */
using System;

public static class DateTimeExtensions
{
  public static string ToShortDateString(this DateTime d)
  {
    return d.ToString("d");
  }

  public static string ToShortTimeString(this DateTime d)
  {
    return d.ToString("t");
  }
}
