/*
 * Records one alternate part from a vendor, with its last purchase price and optional last
 * purchase date, as change-notifying properties.
 */
using System;

namespace SolveTia.Models
{
    /// <summary>
    /// SerializableAttribute marks the type for .NET runtime serialization, which works on the
    /// private fields; the other inventory models in these files carry the same attribute.
    /// </summary>
    [SerializableAttribute()]
    public class InventoryAlternatePartModel : BaseModel
    {
        private string _Vendor;
        public string Vendor
        {
            get { return _Vendor; }
            set
            {
                _Vendor = value;
                NotifyPropertyChanged("Vendor");
            }
        }

        private string _AlternatePart;
        public string AlternatePart
        {
            get { return _AlternatePart; }
            set
            {
                _AlternatePart = value;
                NotifyPropertyChanged("Part");
            }
        }

        /// <summary>
        /// LastPurchasePrice starts at 0, and DateLastPurchase starts at null until set.
        /// </summary>
        private decimal _LastPrice;
        public decimal LastPurchasePrice
        {
            get { return _LastPrice; }
            set
            {
                _LastPrice = value;
                NotifyPropertyChanged("LastPrice");
            }
        }

        private DateTime? _DateLastPurchase;
        public DateTime? DateLastPurchase
        {
            get { return _DateLastPurchase; }
            set
            {
                _DateLastPurchase = value;
                NotifyPropertyChanged("DateLastPurchase");
            }
        }
    }
}
