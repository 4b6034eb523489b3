/*
 * Message carrying a chosen time and tech name; TechMapViewModel publishes it with CurrentTime as
 * short time text. Both values are fixed at construction.
 */
using MvvmCross.Plugins.Messenger;

namespace SolteRex.Core.Models
{
    public class ScheduleTechSelectedMessage : MvxMessage
    {
        public ScheduleTechSelectedMessage(object sender, string _scheduleTime, string _techName) : base(sender)
        {
            ScheduleTime = _scheduleTime;
            TechName = _techName;
        }
        
        public string ScheduleTime { get; private set; }

        public string TechName { get; private set; }
    }
}
