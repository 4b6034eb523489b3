/*
 * Holds a date and one technician ID as query input. Each setter notifies under its own name; Date
 * starts at DateTime.MinValue and TechID at null.
 */
using System;

namespace SolveTia.Models
{
    public class MapTechLocationsCriteriaModel : BaseModel
    {
        private DateTime _Date;
        private string _TechID;

        public DateTime Date
        {
            get { return _Date; }
            set
            {
                _Date = value;
                NotifyPropertyChanged("Date");
            }
        }
        public string TechID
        {
            get { return _TechID; }
            set
            {
                _TechID = value;
                NotifyPropertyChanged("TechID");
            }
        }
    }
}
