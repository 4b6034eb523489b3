/*
 * Writes each MvvmCross trace to the console as tag, level name and message, colon-separated.
 */
using System;
using MvvmCross.Platform.Platform;

namespace SolteRex.Android
{
    public class DebugTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, string message)
        {
            Console.WriteLine(tag + ":" + level + ":" + message);
        }
    }
}
