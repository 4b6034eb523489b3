/*
 * Defines a history entry with a key, record type, date and name, plus a container that holds
 * those entries in an ObservableCollection alongside a More flag. HistoryItemModel.DisplayName
 * combines a record-type label with Name on each read. No setter passes "DisplayName" to
 * NotifyPropertyChanged, so changing RecordType or Name does not announce a new display name from
 * this class.
 */
using System;
using System.Collections.ObjectModel;

namespace SolveTia.Models
{
    public class HistoryItemModel : BaseModel
    {

        public enum RecordTypeEnum
        {
            Quote = 0,
            Dispatch = 1,
            Invoice = 2,
            HistoryRecord = 3,
            CreditMemo = 4,
            PastDueInvoice = 5,
            ScheduledDispatch = 6
        }

        private string _key;
        private DateTime _recordDate;
        /// <summary>
        /// A new entry is HistoryRecord until set, and RecordDate starts at default(DateTime),
        /// which is DateTime.MinValue.
        /// </summary>
        private RecordTypeEnum _recordType = RecordTypeEnum.HistoryRecord;

        private string _name;

        public string Key
        {
            get { return _key; }
            set
            {
                _key = value;
                NotifyPropertyChanged("Key");
            }
        }

        public RecordTypeEnum RecordType
        {
            get { return _recordType; }
            set
            {
                _recordType = value;
                NotifyPropertyChanged("RecordType");
            }
        }

        public DateTime RecordDate
        {
            get { return _recordDate; }
            set
            {
                _recordDate = value;
                NotifyPropertyChanged("RecordDate");
            }
        }

        public string Name
        {
            get { return _name; }

            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string DisplayName
        {
            get
            {
                return RecordTypeString(RecordType) + " " + Name;
            }
        }

        /// <summary>
        /// HistoryRecord maps to "History " with a trailing space, so with Name "A12" DisplayName
        /// is "History  A12" with two spaces. CreditMemo gives "Credit Memo". Every other value
        /// uses its enum name, so Dispatch with "A12" gives "Dispatch A12". A null Name adds
        /// nothing after the separating space.
        /// </summary>
        private string RecordTypeString(RecordTypeEnum RecordType) {

            switch( RecordType)
            {
                case RecordTypeEnum.HistoryRecord:
                    return "History ";
                case RecordTypeEnum.CreditMemo:
                    return "Credit Memo";
                default:
                    return RecordType.ToString();
            }
        }

    }


    public class HistoryModel : BaseModel
    {

        /// <summary>
        /// Items starts as an empty collection. Replacing the collection notifies "Items", while
        /// adding to or removing from it relies on the collection's own CollectionChanged event.
        /// </summary>
        private ObservableCollection<HistoryItemModel> _items = new ObservableCollection<HistoryItemModel>();

        public ObservableCollection<HistoryItemModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                NotifyPropertyChanged("Items");
            }
        }

        private bool _more = false;
        public bool More
        {
            get { return _more; }
            set
            {
                _more = value;
                NotifyPropertyChanged("More");
            }
        }

    }
}
