/*
 * Messenger message that requests a screen change; RequestedScreen is None until it is set.
 */
using MvvmCross.Plugins.Messenger;

namespace PritaBex.Models
{
    public class ScreenTransitionMessage : MvxMessage
    {
        public enum Screens
        {
            None,
            DispatchList
        }

        public ScreenTransitionMessage(object sender) : base(sender) { }

        public Screens RequestedScreen { get; set; }
    }
}
