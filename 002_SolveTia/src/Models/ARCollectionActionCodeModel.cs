/*
 * Holds one collection action code: a Name of at most 6 characters, a Description of at most 30,
 * and an OriginalName carried beside Name. Every setter raises a change notification. Validate
 * throws RENBEDORInvalidValueException when Name is missing and RENBEDORValueTooLongException when a length is exceeded.
 */
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    public class ARCollectionActionCodeModel : BaseModel
    {
        private string _Name;
        public void Validate()
        {
            ValidateModel();
        }

        [BaseModel.StringLengthAttribute(6)]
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

        private string _Description;
        [BaseModel.StringLengthAttribute(30)]
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        /// <summary>
        /// The required check runs first, so a null or empty Name throws RENBEDORInvalidValueException and never reaches
        /// the length check. A null Description skips its check, while a 31-character one throws
        /// RENBEDORValueTooLongException.
        /// </summary>
        protected void ValidateModel()
        {
            if (string.IsNullOrEmpty(Name))
            {
                throw new RENBEDORInvalidValueException("Name is required");
            }

            if (!string.IsNullOrEmpty(Name) && Name.Length > 6)
            {
                throw new RENBEDORValueTooLongException("Name can only have up to 6 characters");
            }

            if (!string.IsNullOrEmpty(Description) && Description.Length > 30)
            {
                throw new RENBEDORValueTooLongException("Description can only have up to 30 characters");
            }
        }
    }
}
