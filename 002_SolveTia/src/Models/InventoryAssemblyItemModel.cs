/*
 * Defines two inventory models. The first is one line of an assembly, naming a sub-part with a
 * decimal quantity and a description. The second is a flat-rate breakdown that splits a price into
 * material, labor, tax, trip and material adder amounts. Every stored value is a change-notifying
 * property, and the breakdown's Total is computed from its five amounts on every read.
 */
using System;

namespace SolveTia.Models
{
    [SerializableAttribute()]
    public class InventoryAssemblyItemModel : BaseModel
    {

        private string _ItemID;
        public string ItemID
        {
            get { return _ItemID; }
            set
            {
                _ItemID = value;
                NotifyPropertyChanged("ItemID");
            }
        }

        private string _SubPart;
        public string SubPart
        {
            get { return _SubPart; }
            set
            {
                _SubPart = value;
                NotifyPropertyChanged("SubPart");
            }
        }

        /// <summary>
        /// Quantity is decimal, so fractional amounts such as 2.5 are kept exactly.
        /// </summary>
        private decimal _Quantity;
        public decimal Quantity
        {
            get { return _Quantity; }
            set
            {
                _Quantity = value;
                NotifyPropertyChanged("Quantity");
            }
        }

        private string _Description;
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



    /// <summary>
    /// Instances of this class are held in InventoryItemListModel.FlatRateList.
    /// </summary>
    [SerializableAttribute()]
    public class InventoryFlatRateBreakdownModel : BaseModel
    {

        #region Model Control

        private string _RepairType;
        public string RepairType
        {
            get { return _RepairType; }
            set
            {
                _RepairType = value;
                NotifyPropertyChanged("RepairType");
            }
        }

        private decimal _Material;
        public decimal Material
        {
            get { return _Material; }
            set
            {
                _Material = value;
                NotifyPropertyChanged("Material");
            }
        }

        private decimal _Labor;
        public decimal Labor
        {
            get { return _Labor; }
            set
            {
                _Labor = value;
                NotifyPropertyChanged("Labor");
            }
        }

        private decimal _Tax;
        public decimal Tax
        {
            get { return _Tax; }
            set
            {
                _Tax = value;
                NotifyPropertyChanged("Tax");
            }
        }

        private decimal _Trip;
        public decimal Trip
        {
            get { return _Trip; }
            set
            {
                _Trip = value;
                NotifyPropertyChanged("Trip");
            }
        }

        private decimal _MaterialAdder;
        public decimal MaterialAdder
        {
            get { return _MaterialAdder; }
            set
            {
                _MaterialAdder = value;
                NotifyPropertyChanged("MaterialAdder");
            }
        }

        #endregion

        /// <summary>
        /// Sums the five amounts with no rounding: Material 10.00, Labor 25.00, Tax 2.10, Trip
        /// 15.00 and MaterialAdder 1.50 give 53.60. Setting a component notifies only that
        /// component, so nothing in this class announces a new Total. Decimal addition throws
        /// OverflowException if the sum exceeds decimal's range.
        /// </summary>
        public decimal Total
        {
            get
            {
                return Material + Labor + Tax + Trip + MaterialAdder;
            }
        }

    }
}
