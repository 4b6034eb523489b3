/*
 * Holds a customer's collections and nested objects, derives display text from them, and provides
 * a Validate method that runs the field rules of ValidateModel before checking that at least one
 * location is not marked for deletion. BillingAddress and LocationAddress are rebuilt on each read
 * from FirstName, LastName, Address and Locations, so they rely on Address and Locations being
 * non-null. The Address, Phones and Locations fields start as new empty objects, and Active and
 * OriginalActive start true.
 */
using SolveTia.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace SolveTia.Models
{
    [Serializable]
    public partial class CustomerModel : BaseModel
    {
        private List<CustomerPhoneModel> _Phones = new List<CustomerPhoneModel>();
        public List<CustomerPhoneModel> Phones
        {
            get { return _Phones; }
            set
            {
                _Phones = value;
                NotifyPropertyChanged("Phones");
            }
        }

        public enum PriceCodeEnum
        {
            PriceA,
            PriceB,
            PriceC
        }

        private CreditRatingModel _CreditRatingObject;
        public CreditRatingModel CreditRatingObject
        {
            get { return _CreditRatingObject; }
            set { 
                _CreditRatingObject = value;
                NotifyPropertyChanged("CreditRatingObject");
            }
        }

        private bool _OriginalActive = true;
        public bool OriginalActive
        {
            get { return _OriginalActive; }
            set
            {
                _OriginalActive = value;
                NotifyPropertyChanged("OriginalActive");
            }
        }
        
        private List<CustomerLocationModel> _Locations = new List<CustomerLocationModel>();
        public List<CustomerLocationModel> Locations
        {
            get { return _Locations; }
            set { 
                _Locations = value;
                NotifyPropertyChanged("Locations");
            }
        }

        public string BillingAddress
        {
            get
            {
                StringBuilder address = new StringBuilder();

                // The space is added only with a first name, so an empty FirstName gives text that
                // begins directly with LastName; a null LastName appends nothing, leaving just the
                // newline and the formatted address.
                if (String.IsNullOrEmpty(FirstName) == false)
                {
                    address.Append(FirstName);
                    address.Append(" ");
                }
                address.Append(LastName);
                address.Append(Environment.NewLine);
                address.Append(Address.FormattedAddress);

                return address.ToString();
            }
        }

        public string LocationAddress
        {
            get
            {
                StringBuilder address = new StringBuilder();

                // Only the first location is used, whatever its OperationState, so one marked
                // Delete can still be shown; with no locations the result is an empty string.
                if (this.Locations.Count > 0)
                {
                    CustomerLocationModel Location = this.Locations[0];
                    address.AppendLine(Location.Name);
                    address.Append(Location.Address.FormattedAddress);
                }

                return address.ToString();
            }
        }

        public void Validate()
        {
            this.ValidateModel();

            // Locations marked Delete do not count: a customer whose two locations are both marked
            // Delete throws here, while one with any other state passes.
            if (Locations.Where(n => n.OperationState != OperationStateEnum.Delete).Count() == 0)
            {
                throw new RENBEDORInvalidValueException("Customers must have at least 1 location");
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

        private AddressModel _Address = new AddressModel();
        public AddressModel Address
        {
            get { return _Address; }
            set
            {
                _Address  = value;
                NotifyPropertyChanged("Address");
            }
        }
    }
}
