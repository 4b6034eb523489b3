/*
 * Describes one warranty as an ID, a name and an optional date, each set through a
 * change-notifying property. EquipmentModel.WarrantyDate reads the WarrantyDate of every entry in
 * its Warrantees list and returns the latest non-null one.
 */
using System;

namespace SolveTia.Models
{
    public class EquipmentWarrantyModel : BaseModel
    {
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

        private DateTime? _WarrantyDate;
        public DateTime? WarrantyDate
        {
            get { return _WarrantyDate; }
            set
            {
                _WarrantyDate = value;
                NotifyPropertyChanged("WarrantyDate");
            }
        }
    }
}
