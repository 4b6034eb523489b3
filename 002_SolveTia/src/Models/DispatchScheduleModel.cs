/*
 * Top of the schedule data: a MaxColumnsPerPage count and a list of columns that starts empty.
 * Adding columns to that list calls no NotifyPropertyChanged; only assigning a new list does.
 */
using System.Collections.Generic;

namespace SolveTia.Models
{
    public class DispatchScheduleModel : BaseModel
    {
        private int _MaxColumnsPerPage;
        public int MaxColumnsPerPage
        {
            get { return _MaxColumnsPerPage; }
            set
            {
                _MaxColumnsPerPage = value;
                NotifyPropertyChanged("MaxColumnsPerPage");
            }
        }

        private List<DispatchScheduleColumnModel> _Columns = new List<DispatchScheduleColumnModel>();
        public List<DispatchScheduleColumnModel> Columns
        {
            get { return _Columns; }
            set
            {
                _Columns = value;
                NotifyPropertyChanged("Columns");
            }
        }
    }
}
