/*
 * Holds a code and its description as a pair of strings, both starting empty rather than null;
 * each setter stores the value and then calls NotifyPropertyChanged with the property name.
 */
namespace SolveTia.Models
{
    public class CustomerLocationSortCodeModel : BaseModel
    {
        private string _Code = "";
        public string Code
        {
            get { return _Code; }
            set
            {
                _Code = value;
                NotifyPropertyChanged("Code");
            }
        }

        private string _Description = "";
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                NotifyPropertyChanged("Description");
            }
        }
    }
}
