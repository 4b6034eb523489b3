/*
 * Message carrying warning text and a callback; both are fixed at construction. WelcomeViewModel
 * keeps only the text.
 */
using MvvmCross.Plugins.Messenger;
using System;

namespace SolteRex.Core.Models
{
    public class WarningMessage : MvxMessage
    {
        public WarningMessage(object sender, string _Message, Action _action) : base(sender)
        {
            Message = _Message;
            Action = _action;
        }

        public string Message { get; private set; }
        public Action Action { get; private set; }
    }
}
