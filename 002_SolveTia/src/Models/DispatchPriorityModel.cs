/*
 * A bindable model holding only a priority Name; its setter notifies with "Name" on each
 * assignment.
 */
namespace SolveTia.Models
{
    public class DispatchPriorityModel : BaseModel
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }
    }
}
