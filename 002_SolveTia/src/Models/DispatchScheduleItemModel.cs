/*
 * Describes one entry placed in a schedule column: identifiers, a name, whether it is a dispatch
 * or a date-time entry, a status icon, a start and end time, a colour as an int, a rectangle and a
 * priority pane height. Every setter stores its value and calls NotifyPropertyChanged with the
 * property name, without comparing it to the old value.
 */
using System;

namespace SolveTia.Models
{
    public class DispatchScheduleItemModel : BaseModel
    {
        /// <summary>
        /// The members are lower-case, and a new item has ItemType dispatch, the first member,
        /// until it is set.
        /// </summary>
        public enum ItemTypeEnum
        {
            dispatch,
            dateTime
        }

        /// <summary>
        /// None is the first member and so the default for a new item.
        /// </summary>
        public enum StatusIconEnum
        {
            None,
            Traveling,
            Working,
            OffJob,
            Completed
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

        private string _EntryID;
        public string EntryID
        {
            get { return _EntryID; }
            set
            {
                _EntryID = value;
                NotifyPropertyChanged("EntryID");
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

        private ItemTypeEnum _ItemType;
        public ItemTypeEnum ItemType
        {
            get { return _ItemType; }
            set
            {
                _ItemType = value;
                NotifyPropertyChanged("ItemType");
            }
        }

        private StatusIconEnum _StatusIcon;
        public StatusIconEnum StatusIcon
        {
            get { return _StatusIcon; }
            set
            {
                _StatusIcon = value;
                NotifyPropertyChanged("StatusIcon");
            }
        }

        /// <summary>
        /// Both times default to DateTime.MinValue, and nothing here requires EndDateTime to be
        /// later than StartDateTime.
        /// </summary>
        private DateTime _StartDateTime;
        public DateTime StartDateTime
        {
            get { return _StartDateTime; }
            set
            {
                _StartDateTime = value;
                NotifyPropertyChanged("StartDateTime");
            }
        }

        private DateTime _EndDateTime;
        public DateTime EndDateTime
        {
            get { return _EndDateTime; }
            set
            {
                _EndDateTime = value;
                NotifyPropertyChanged("EndDateTime");
            }
        }

        /// <summary>
        /// Stored as a plain int; the model does no colour conversion.
        /// </summary>
        private int _Color;
        public int Color
        {
            get { return _Color; }
            set
            {
                _Color = value;
                NotifyPropertyChanged("Color");
            }
        }

        /// <summary>
        /// Null until assigned, unlike the list and location fields of the other models, which
        /// start with new objects.
        /// </summary>
        private RectangleModel _Rect;
        public RectangleModel Rect
        {
            get { return _Rect; }
            set
            {
                _Rect = value;
                NotifyPropertyChanged("Rect");
            }
        }

        private int _PriorityPaneHeight;
        public int PriorityPaneHeight
        {
            get { return _PriorityPaneHeight; }
            set
            {
                _PriorityPaneHeight = value;
                NotifyPropertyChanged("PriorityPaneHeight");
            }
        }
    }
}
