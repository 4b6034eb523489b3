/*
 * Holds a postal address whose five editable parts each call NotifyPropertyChanged with their own
 * name on every set. FormattedAddress joins the parts into display text.
 */
using System;
using System.Text;

namespace SolveTia.Models
{
    public class AddressModel : BaseModel
    {
        /// <summary>
        /// The backing fields start as empty strings, so FormattedAddress works on a new instance
        /// without nulls.
        /// </summary>
        private string _Address1 = "";
        public string Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                // Each setter notifies even when the value is unchanged, because no equality check
                // is made.
                _Address1 = value;
                NotifyPropertyChanged("Address1");
            }
        }

        private string _Address2 = "";
        public string Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                _Address2 = value;
                NotifyPropertyChanged("Address2");
            }
        }

        private string _City = "";
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                _City = value;
                NotifyPropertyChanged("City");
            }
        }

        private string _State = "";
        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
                NotifyPropertyChanged("State");
            }
        }

        private string _Zip = "";
        public string Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                _Zip = value;
                NotifyPropertyChanged("Zip");
            }
        }

        /// <summary>
        /// Computed on every read and never announced through NotifyPropertyChanged. Example: "1
        /// Main St", "", "Town", "ST", "12345" give "1 Main St", a newline, then "Town, ST 12345".
        /// Address1 always takes its own line, even when it is empty.
        /// </summary>
        public string FormattedAddress {
            get
            {
                StringBuilder formattedAddress = new StringBuilder();

                formattedAddress.AppendLine(Address1);

                if (!String.IsNullOrEmpty(Address2))
                    formattedAddress.AppendLine(Address2); 

                formattedAddress.Append(City);

                // The comma appears only when both City and State are present. The space before
                // Zip is added whenever Zip is set, so an address with only a Zip starts its last
                // line with a space.
                if (!String.IsNullOrEmpty(City) && !String.IsNullOrEmpty(State))
                    formattedAddress.Append(", ");

                formattedAddress.Append(State);

                if (!String.IsNullOrEmpty(Zip))
                    formattedAddress.Append(" ");

                formattedAddress.Append(Zip);

                return formattedAddress.ToString();
            } 
        }
    }
}
