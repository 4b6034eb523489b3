/*
 * Holds one labor rate option: an ID of up to 36 characters, a Name of up to 10, a labor rate, a
 * helper rate and an Active flag that defaults to true. Each setter raises a change notification.
 * Validate checks only the two lengths and throws RENBEDORValueTooLongException on the first one too long, so an empty
 * ID or Name passes.
 */
using System.ComponentModel;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    public class CustomerLocationLaborRateModel : BaseModel
    {
        private string _ID;
        public void Validate()
        {
            ValidateModel();
        }

        [BaseModel.StringLengthAttribute(36)]
        public string ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        private string _Name;
        [BaseModel.StringLengthAttribute(10)]
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// LaborRate and HelperRate are decimals stored as given. Nothing checks their sign or
        /// relates one to the other.
        /// </summary>
        private decimal _LaborRate;
        public decimal LaborRate
        {
            get { return _LaborRate; }
            set
            {
                _LaborRate = value;
                NotifyPropertyChanged("LaborRate");
            }
        }

        private decimal _HelperRate;
        public decimal HelperRate
        {
            get { return _HelperRate; }
            set
            {
                _HelperRate = value;
                NotifyPropertyChanged("HelperRate");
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
        /// ID is checked before Name, so when both are too long, only the ID message is thrown.
        /// </summary>
        protected void ValidateModel()
        {
            if (!string.IsNullOrEmpty(ID) && ID.Length > 36)
            {
                throw new RENBEDORValueTooLongException("ID can only have up to 36 characters");
            }

            if (!string.IsNullOrEmpty(Name) && Name.Length > 10)
            {
                throw new RENBEDORValueTooLongException("Name can only have up to 10 characters");
            }
        }
    }
}
