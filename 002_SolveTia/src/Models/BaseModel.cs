/*
 * Base for every model. It supplies the PropertyChanged event that bindings listen to, an
 * OperationState that defaults to None, and marker attributes that subclasses put on their
 * properties. Subclass setters store the new value first and then call NotifyPropertyChanged with
 * the property's name.
 */
using System;
using System.ComponentModel;

namespace SolveTia.Models
{
    [Serializable]
    public abstract class BaseModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public enum OperationStateEnum
        {
            None = 0,
            Add = 1,
            Modify = 2,
            Delete = 3
        }

        /// <summary>
        /// Records a maximum length as metadata only. Each subclass ValidateModel repeats the same
        /// number in its own check, so the attribute and the check must change together.
        /// </summary>
        public class StringLengthAttribute : Attribute
        {
            public StringLengthAttribute(int Length)
            {
                this.Length = Length;
            }

            public int Length { get; set; }
        }

        public class RequiredAttribute : Attribute
        {
            public RequiredAttribute()
            {
            }
        }

        public class PhoneFormatAttribute : Attribute
        {
            public PhoneFormatAttribute()
            {
            }
        }

        public class EmailFormatAttribute : Attribute
        {
            public EmailFormatAttribute()
            {
            }
        }

        public class UrlFormatAttribute : Attribute
        {
            public UrlFormatAttribute()
            {
            }
        }

        public class SocialSecurityNumberFormatAttribute : Attribute
        {
            public SocialSecurityNumberFormatAttribute()
            {
            }
        }

        public OperationStateEnum OperationState { get; set; }

        /// <summary>
        /// Raises PropertyChanged with the given name and does nothing when no handler is attached.
        /// The name is passed through unchecked, so a misspelled name reaches listeners as given.
        /// </summary>
        protected void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
