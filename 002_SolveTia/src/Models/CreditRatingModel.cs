/*
 * Holds one credit rating: a Name of at most 7 characters, an Active flag and a Color that start
 * at true and 14745599, and a RestrictDispatch flag. Each setter raises a change notification.
 * Validate throws RENBEDORInvalidValueException when Name is null or empty and RENBEDORValueTooLongException when it is longer than 7
 * characters. No other property is checked.
 */
using System.ComponentModel;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    public class CreditRatingModel : BaseModel
    {
        private string _Name;
        public void Validate()
        {
            ValidateModel();
        }

        [BaseModel.StringLengthAttribute(7)]
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string _OriginalName;
        public string OriginalName
        {
            get { return _OriginalName; }
            set
            {
                _OriginalName = value;
                NotifyPropertyChanged("OriginalName");
            }
        }

        private bool _Active = true;
        [DefaultValue(true)]
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                NotifyPropertyChanged("Active");
            }
        }

        /// <summary>
        /// The DefaultValue attribute repeats the field initializer and only describes the default
        /// to serializers and tools. Changing one without the other leaves them disagreeing.
        /// </summary>
        private int _Color = 14745599;
        [DefaultValue(14745599)]
        public int Color
        {
            get { return _Color; }
            set
            {
                _Color = value;
                NotifyPropertyChanged("Color");
            }
        }

        private bool _RestrictDispatch;
        public bool RestrictDispatch
        {
            get { return _RestrictDispatch; }
            set
            {
                _RestrictDispatch = value;
                NotifyPropertyChanged("RestrictDispatch");
            }
        }

        /// <summary>
        /// The required check throws first, so the length check only ever sees a non-empty Name.
        /// For example, an 8-character name throws RENBEDORValueTooLongException.
        /// </summary>
        protected void ValidateModel()
        {
            if (string.IsNullOrEmpty(Name))
            {
                throw new RENBEDORInvalidValueException("Name is required");
            }

            if (!string.IsNullOrEmpty(Name) && Name.Length > 7)
            {
                throw new RENBEDORValueTooLongException("Name can only have up to 7 characters");
            }
        }
    }
}
