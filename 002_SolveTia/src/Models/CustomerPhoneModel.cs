/*
 * Holds one phone entry as a label and a number, both starting as empty strings; each setter
 * stores the value and then calls NotifyPropertyChanged with the property name.
 */
namespace SolveTia.Models
{
    public class CustomerPhoneModel : BaseModel
    {
        private string _Label = "";
        public string Label
        {
            get { return _Label; }
            set
            {
                _Label = value;
                NotifyPropertyChanged("Label");
            }
        }

        private string _Number = "";
        public string Number
        {
            get { return _Number; }
            set
            {
                _Number = value;
                NotifyPropertyChanged("Number");
            }
        }
    }
}
