/*
 * Messenger message that pairs a string Key with an int Value; both are set by the constructor and
 * stay writable afterwards.
 */
using System;
using MvvmCross.Plugins.Messenger;

namespace PritaBex.Models
{
    public class GenericPickerMessage : MvxMessage
    {
        #region Constructors

        public GenericPickerMessage(object sender, string key, int value) : base(sender)
        {
            Key = key;
            Value = value;
        }

        #endregion

        #region Properties

        public String Key { get; set; }
        public int Value { get; set; }
        
        #endregion
    }
}
