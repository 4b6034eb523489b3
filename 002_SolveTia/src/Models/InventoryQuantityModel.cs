/*
 * Describes one stock location for an item: the warehouse, aisle and bin, plus minimum, maximum
 * and current quantities. Every settable property stores its value and then notifies under its own
 * name. A read-only property joins the warehouse code and name into a single display string.
 */
using System;

namespace SolveTia.Models
{
    [Serializable()]
    public class InventoryQuantityModel : BaseModel
    {
        /// <summary>
        /// The ID and the quantities start at 0. The string fields have no initializer and start
        /// null, unlike the item model's strings.
        /// </summary>
        private int _ID = 0;
        private string _WarehouseID;
        private string _WarehouseName;
        private string _Aisle;
        private string _Bin;
        private decimal _MinimumQuantity = 0;
        private decimal _MaximumQuantity = 0;
        private decimal _CurrentQuantity = 0;
        
        public int ID
        {
            get { return _ID; }
            set 
            { 
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }
        public string WarehouseID
        {
            get { return _WarehouseID; }
            set 
            { 
                _WarehouseID = value;
                NotifyPropertyChanged("WarehouseID");
            }
        }
        public string WarehouseName
        {
            get { return _WarehouseName; }
            set 
            { 
                _WarehouseName = value;
                NotifyPropertyChanged("WarehouseName");
            }
        }
        /// <summary>
        /// An ID of "W1" with name "Main" gives "W1 Main". An ID alone gives "W1 " with a trailing
        /// space, a name alone gives "Main", and both null or empty give "". No notification is
        /// raised under this name; only WarehouseID and WarehouseName notify, each under its own
        /// name.
        /// </summary>
        public string WarehouseFullName
        {
            get
            {
                string s = "";

                if (!string.IsNullOrEmpty(_WarehouseID)){
                    s = s + _WarehouseID + " ";
                }

                if (!string.IsNullOrEmpty(_WarehouseName)){
                    s = s + _WarehouseName;
                }

                return s;
            }
        }
        public string Aisle
        {
            get { return _Aisle; }
            set 
            { 
                _Aisle = value;
                NotifyPropertyChanged("Aisle");
            }
        }
        public string Bin
        {
            get { return _Bin; }
            set 
            { 
                _Bin = value;
                NotifyPropertyChanged("Bin");
            }
        }
        public decimal MinimumQuantity
        {
            get { return _MinimumQuantity; }
            set 
            { 
                _MinimumQuantity = value;
                NotifyPropertyChanged("MinimumQuantity");
            }
        }
        public decimal MaximumQuantity
        {
            get { return _MaximumQuantity; }
            set 
            { 
                _MaximumQuantity = value;
                NotifyPropertyChanged("MaximumQuantity");
            }
        }
        public decimal CurrentQuantity
        {
            get { return _CurrentQuantity; }
            set 
            { 
                _CurrentQuantity = value;
                NotifyPropertyChanged("CurrentQuantity");
            }
        }
    }
}
