/*
 * Messenger message carrying its sender, a flag for whether a tech group is selected, and that
 * group's name, all fixed at construction.
 */
using SolveTia;
using MvvmCross.Plugins.Messenger;

namespace SolteRex.Core.Models
{
    public class TechGroupSelectedMessage : MvxMessage
    {
        public TechGroupSelectedMessage(object sender, bool isTechGroupSelected, string techGroupName)
            : base(sender)
        {
            IsTechGroupSelected = isTechGroupSelected;
            TechGroupName = techGroupName;
        }

        public bool IsTechGroupSelected { get; private set; }
        public string TechGroupName { get;private set;}
    }
}
