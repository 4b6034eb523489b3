/*
 * Pairs integer Latitude and Longitude values with an AddressModel, each raising a change
 * notification by name when set.
 */
namespace SolveTia.Models
{
    public class GeoLocationModel : BaseModel
    {

        private int _Latitude;
        public int Latitude
        {
            get { return _Latitude; }
            set
            {
                _Latitude = value;
                NotifyPropertyChanged("Latitude");
            }
        }

        private int _Longitude;
        public int Longitude
        {
            get { return _Longitude; }
            set
            {
                _Longitude = value;
                NotifyPropertyChanged("Longitude");
            }
        }

        /// <summary>
        /// The address starts as a new AddressModel, so it is non-null until a caller assigns null
        /// through the setter.
        /// </summary>
        private AddressModel _Address = new AddressModel();
        public AddressModel Address
        {
            get { return _Address; }
            set
            {
                _Address = value;
                NotifyPropertyChanged("Address");
            }
        }

    }
}
