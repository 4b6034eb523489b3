/*
 * One column of the dispatch schedule, holding an ID, a name, a width, an Assigned or Unassigned
 * type and its list of schedule items. Each setter calls NotifyPropertyChanged with its property
 * name.
 */
using System.Collections.Generic;

namespace SolveTia.Models
{
    public class DispatchScheduleColumnModel : BaseModel
    {
        public enum ColumnTypeEnum
        {
            Assigned,
            Unassigned
        }

        private string _ID;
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
        /// Defaults to Assigned, the enum's first member, until set.
        /// </summary>
        private ColumnTypeEnum _ColumnType;
        public ColumnTypeEnum ColumnType
        {
            get { return _ColumnType; }
            set
            {
                _ColumnType = value;
                NotifyPropertyChanged("ColumnType");
            }
        }

        /// <summary>
        /// Starts at 0 and is stored as given, with no range check.
        /// </summary>
        private decimal _ColumnWidth;
        public decimal ColumnWidth
        {
            get { return _ColumnWidth; }
            set
            {
                _ColumnWidth = value;
                NotifyPropertyChanged("ColumnWidth");
            }
        }

        /// <summary>
        /// Empty list by default; changes to its contents don't call NotifyPropertyChanged, only
        /// assigning a new list does.
        /// </summary>
        private List<DispatchScheduleItemModel> _Items = new List<DispatchScheduleItemModel>();
        public List<DispatchScheduleItemModel> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                NotifyPropertyChanged("Items");
            }
        }
    }
}
