/*
 * Messenger message that describes a dialog: a title, text, a button style and one optional
 * callback per button, all left to the receiver to display and invoke.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Plugins.Messenger;

namespace PritaBex.Models
{
    public class DialogMessage : MvxMessage
    {
        public enum Result { Ok, Cancel, Yes, No }
        public enum Style { Ok, YesNo };
        
        public DialogMessage(Object sender) : base(sender) { }

        public String Title { get; set; }
        public String Message { get; set; }
        public Style Buttons { get; set; }
        public Action OkAction { get; set; }
        public Action CancelAction { get; set; }
        public Action YesAction { get; set; }
        public Action NoAction { get; set; }
        /// <summary>
        /// Settable delegate that returns the chosen Result asynchronously; nothing in this class
        /// assigns it.
        /// </summary>
        public Func<Task<Result>> Show { get; set; }
    }
}
