/*
 * Messenger message carrying a notification kind, either generic text or new dispatch, together
 * with its text.
 */
using System;
using MvvmCross.Plugins.Messenger;

namespace PritaBex.Models
{
    public class PushNotificationMessage : MvxMessage
    {
        public enum MessageType { GenericTextMessage, NewDispatch }
        
        public PushNotificationMessage(object sender) : base(sender) { }

        public MessageType Type { get; set; }
        public string Text { get; set; }
    }
}
