/*
 * Represents one inventory item as a flat set of change-notifying properties. These cover identity
 * and text, three independent prices, Mfg, Model and category fields, billing and tax settings,
 * type classifications, and a list of flat-rate breakdowns. The type enums are nested in
 * InventoryItemModel, so this class and that one use the same value sets. The constructor creates
 * an empty FlatRateList so breakdowns can be added to a new item without a null check.
 */
using System;
using System.Collections.Generic;

namespace SolveTia.Models
{
    [SerializableAttribute()]
    public class InventoryItemListModel : BaseModel
    {
        /// <summary>
        /// The list is assigned through the property, so the setter's NotifyPropertyChanged call
        /// also runs once during construction. The setter still accepts null later, so code that
        /// reads FlatRateList after an outside assignment cannot assume a list exists.
        /// </summary>
        public InventoryItemListModel()
        {
            FlatRateList = new List<InventoryFlatRateBreakdownModel>();
        }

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

        /// <summary>
        /// Price, PriceB and PriceC are separate decimals that each start at 0; nothing here
        /// derives one from another.
        /// </summary>
        private decimal _Price;
        public decimal Price
        {
            get { return _Price; }
            set
            {
                _Price = value;
                NotifyPropertyChanged("Price");
            }
        }

        private decimal _PriceB;
        public decimal PriceB
        {
            get { return _PriceB; }
            set
            {
                _PriceB = value;
                NotifyPropertyChanged("PriceB");
            }
        }

        private decimal _PriceC;
        public decimal PriceC
        {
            get { return _PriceC; }
            set
            {
                _PriceC = value;
                NotifyPropertyChanged("PriceC");
            }
        }

        private string _Mfg;
        public string Mfg
        {
            get { return _Mfg; }
            set
            {
                _Mfg = value;
                NotifyPropertyChanged("Mfg");
            }
        }

        private string _Model;
        public string Model
        {
            get { return _Model; }
            set
            {
                _Model = value;
                NotifyPropertyChanged("Model");
            }
        }

        private string _Category;
        public string Category
        {
            get { return _Category; }
            set
            {
                _Category = value;
                NotifyPropertyChanged("Category");
            }
        }

        private string _SubCategory;
        public string SubCategory
        {
            get { return _SubCategory; }
            set
            {
                _SubCategory = value;
                NotifyPropertyChanged("SubCategory");
            }
        }

        /// <summary>
        /// Starts false, so a newly constructed item is not active until set.
        /// </summary>
        private bool _Active;
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                NotifyPropertyChanged("Active");
            }
        }

        /// <summary>
        /// Starts at the enum's zero value, default(InventoryItemModel.ItemTypeEnum), whether or
        /// not that enum names a member with value 0. The same holds for SalesType and PartType.
        /// </summary>
        private InventoryItemModel.ItemTypeEnum _ItemType;
        public InventoryItemModel.ItemTypeEnum ItemType
        {
            get { return _ItemType; }
            set
            {
                _ItemType = value;
                NotifyPropertyChanged("ItemType");
            }
        }

        private decimal _BillRate;
        public decimal BillRate
        {
            get { return _BillRate; }
            set
            {
                _BillRate = value;
                NotifyPropertyChanged("BillRate");
            }
        }

        /// <summary>
        /// Taxable is the only flag in this class that starts true.
        /// </summary>
        private bool _Taxable = true;
        public bool Taxable
        {
            get { return _Taxable; }
            set
            {
                _Taxable = value;
                NotifyPropertyChanged("Taxable");
            }
        }

        private string _UsageType;
        public string UsageType
        {
            get { return _UsageType; }
            set
            {
                _UsageType = value;
                NotifyPropertyChanged("UsageType");
            }
        }

        private InventoryItemModel.SalesTypeEnum _SalesType;
        public InventoryItemModel.SalesTypeEnum SalesType
        {
            get { return _SalesType; }
            set
            {
                _SalesType = value;
                NotifyPropertyChanged("SalesType");
            }
        }

        private InventoryItemModel.PartTypeEnum _PartType;
        public InventoryItemModel.PartTypeEnum PartType
        {
            get { return _PartType; }
            set
            {
                _PartType = value;
                NotifyPropertyChanged("PartType");
            }
        }




        /// <summary>
        /// Each entry's Total is computed by InventoryFlatRateBreakdownModel itself; this list only
        /// holds the entries. List&lt;T&gt; raises no change events, so adding an entry or changing
        /// one is not announced by this class.
        /// </summary>
        private List<InventoryFlatRateBreakdownModel> _FlatRateList;
        public List<InventoryFlatRateBreakdownModel> FlatRateList
        {
            get { return _FlatRateList; }
            set
            {
                _FlatRateList = value;
                NotifyPropertyChanged("FlatRateList");
            }
        }

    }
}
