/*
 * Static logging entry points under the Tag constant; the exception overload follows the
 * InnerException links until it reaches null.
 */
using System;
namespace LanvaVex
{
    public class TraceEx
    {
        public const string Tag = "GarviLio";

        public static void Info(string message, params object[] args)
        {
        }

        public static void Warn(string message, params object[] args)
        {
        }

        public static void Error(string message, params object[] args)
        {
        }

        public static void Error(Exception ex, string place)
        {
            var ex1 = ex;
            while (ex1 != null)
            {
                ex1 = ex1.InnerException;
            }
        }
    }
}
