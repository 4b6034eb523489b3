/*
 * Holds the editable data for one inventory item: text codes and descriptions, four classification
 * enums, prices and costs as decimals, yes/no flags, and five child lists for reorder levels,
 * stock on hand, alternate parts, flat-rate breakdown and assembly parts. Every property setter
 * first stores the value and then passes that property's own name to NotifyPropertyChanged,
 * inherited from BaseModel. The setters never compare the old and new values, so each assignment
 * raises a notification. The class computes nothing: no property reads another, and prices, costs
 * and ratios are kept exactly as assigned.
 */
using System;
using System.Collections.Generic;

namespace SolveTia.Models
{
    /// <summary>
    /// Runtime serialization of a type marked this way works on its private fields, so renaming or
    /// retyping a backing field changes what is written and what can be read back.
    /// </summary>
    [Serializable()]
    public class InventoryItemModel : BaseModel
    {
        #region Enums
        /// <summary>
        /// The values are spaced by 100. None is 300 rather than 0, so a new model whose ItemType
        /// is never assigned reads as Inventory (0), not None.
        /// </summary>
        [Serializable()]
        public enum ItemTypeEnum : int
        {
            Inventory = 0,
            History = 100,
            Billing = 200,
            None = 300
        }

        /// <summary>
        /// None is 0 here, so an unassigned PartType reads as None.
        /// </summary>
        [Serializable()]
        public enum PartTypeEnum : int
        {
            None = 0,
            Stock = 100,
            Serial = 200,
            Assembly = 300
        }

        /// <summary>
        /// The explicit numbers are what an int cast sees, so changing a number changes the meaning
        /// of any value already held as that number.
        /// </summary>
        [Serializable()]
        public enum SalesTypeEnum : int
        {
            None = 0,
            Labor = 100,
            Other = 200,
            Contract = 300,
            Discount = 400,
            Helper = 500,
            Equipment = 600,
            Material = 700,
            Agreement = 800
        }

        /// <summary>
        /// The class stores SpiffMethod and SpiffValue separately and calculates nothing from the
        /// pair.
        /// </summary>
        [Serializable()]
        public enum SpiffMethodEnum : int
        {
            None = 0,
            FlatAmount = 100,
            PercentOfPrice = 200
        }
        #endregion

        #region Collections

        /// <summary>
        /// These backing fields are filled by the constructor, so they are non-null unless a caller
        /// later assigns null through a property.
        /// </summary>
        private List<InventoryQuantityModel> _ReorderQuantities;
        private List<InventoryQuantityModel> _QuantitiesInStock;
        private List<InventoryAlternatePartModel> _AlternateParts;
        private List<InventoryFlatRateBreakdownModel> _FlatRate;
        private List<InventoryAssemblyItemModel> _assembly;

        /// <summary>
        /// The lists are assigned through the properties rather than the fields, so five change
        /// notifications fire before the constructor returns.
        /// </summary>
        public InventoryItemModel()
        {
            ReorderQuantities = new List<InventoryQuantityModel>();
            QuantitiesInStock = new List<InventoryQuantityModel>();
            AlternateParts = new List<InventoryAlternatePartModel>();
            FlatRate = new List<InventoryFlatRateBreakdownModel>();
            Assembly = new List<InventoryAssemblyItemModel>();
        }

        /// <summary>
        /// A notification is raised only when the whole list reference is replaced. Add, Remove or
        /// Clear on the list raise nothing, because List&lt;T&gt; has no change events.
        /// </summary>
        public List<InventoryQuantityModel> ReorderQuantities
        {
            get { return _ReorderQuantities; }
            set 
            { 
                _ReorderQuantities = value;
                NotifyPropertyChanged("ReorderQuantities");
            }
        }

        /// <summary>
        /// It has the same element type as ReorderQuantities but is a separate list. Each entry
        /// carries its own warehouse, aisle, bin and minimum, maximum and current quantity.
        /// </summary>
        public List<InventoryQuantityModel> QuantitiesInStock
        {
            get { return _QuantitiesInStock; }
            set 
            { 
                _QuantitiesInStock = value;
                NotifyPropertyChanged("QuantitiesInStock");
            }
        }
        public List<InventoryAlternatePartModel> AlternateParts
        {
            get { return _AlternateParts; }
            set 
            { 
                _AlternateParts = value;
                NotifyPropertyChanged("AlternateParts");
            }
        }
        public List<InventoryFlatRateBreakdownModel> FlatRate
        {
            get { return _FlatRate; }
            set 
            { 
                _FlatRate = value;
                NotifyPropertyChanged("FlatRate");
            }
        }

        /// <summary>
        /// Entries may be added whatever PartType holds. Nothing here requires PartType to be
        /// Assembly before this list is used.
        /// </summary>
        public List<InventoryAssemblyItemModel> Assembly
        {
            get { return _assembly; }
            set
            {
                _assembly = value;
                NotifyPropertyChanged("Assembly");
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Every string field starts as an empty string, so the getters return "" rather than null
        /// until a caller assigns null.
        /// </summary>
        private string _ItemID = "";
        private string _Name = "";
        /// <summary>
        /// OriginalName is stored apart from Name. Setting Name leaves OriginalName unchanged, so
        /// the two hold different text after an edit.
        /// </summary>
        private string _OriginalName = "";
        private string _Description = "";
        private string _Category = "";
        private string _Subcategory = "";
        private string _CostUnits = "";
        private string _MarkupCode = "";
        private string _ResaleUnits = "";
        /// <summary>
        /// These account fields are held as text, not amounts, so no arithmetic is done on them
        /// here.
        /// </summary>
        private string _CostDebit = "";
        private string _CostCredit = "";
        private string _SalesCredit = "";
        private string _PriceBook = "";
        private string _Vendor = "";
        private string _Notes = "";
        private string _UsageType = "";
        private string _FlatRateSystemID = "";
        private string _HistoryCode = "";
        private string _Mfg = "";
        private string _Model = "";
        private string _EquipmentType = "";
        /// <summary>
        /// The enum fields have no initializer and so start at numeric 0. That gives ItemType
        /// Inventory, and PartType, SalesType and SpiffMethod None.
        /// </summary>
        private ItemTypeEnum _ItemType;
        private PartTypeEnum _PartType;
        private SalesTypeEnum _SalesType;
        private SpiffMethodEnum _SpiffMethod;
        /// <summary>
        /// Every decimal starts at 0 except BuySellRatio.
        /// </summary>
        private decimal _AverageCost = 0;
        private decimal _BasePrice = 0;
        private decimal _LastPrice = 0;
        /// <summary>
        /// It starts at 1 rather than 0. An amount multiplied or divided by the default ratio comes
        /// out unchanged, and dividing by it cannot throw DivideByZeroException.
        /// </summary>
        private decimal _BuySellRatio = 1;
        private decimal _PriceA = 0;
        private decimal _PriceB = 0;
        private decimal _PriceC = 0;
        private decimal _BillingRate = 0;
        private decimal _BaseCost = 0;
        private decimal _OverheadPercent = 0;
        private decimal _FlatRateLaborHours = 0;
        private decimal _SpiffValue = 0;
        /// <summary>
        /// Taxable, Active and CalculatesCommission start true. PostToHistory, PostToEquipment and
        /// IsMarkupCode start false.
        /// </summary>
        private bool _PostToHistory = false;
        private bool _Taxable = true;
        private bool _PostToEquipment = false;
        private bool _Active = true;
        private bool _IsMarkupCode = false;
        private bool _CalculatesCommission = true;
        /// <summary>
        /// WarrantyMonths is a plain int with no range check, so 0 or a negative count is stored as
        /// given.
        /// </summary>
        private int _WarrantyMonths = 0;

        /// <summary>
        /// No setter in this class validates its input. A null, empty or duplicate ItemID is stored
        /// and announced like any other value.
        /// </summary>
        public string ItemID
        {
            get { return _ItemID; }
            set 
            { 
                _ItemID = value;
                NotifyPropertyChanged("ItemID");
            }
        }
        public string Name
        {
            get { return _Name; }
            set 
            { 
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }
        public string OriginalName
        {
            get { return _OriginalName; }
            set 
            { 
                _OriginalName = value;
                NotifyPropertyChanged("OriginalName");
            }
        }
        public string Description
        {
            get { return _Description; }
            set 
            { 
                _Description = value;
                NotifyPropertyChanged("Description");
            }
        }
        public string Category
        {
            get { return _Category; }
            set 
            { 
                _Category = value;
                NotifyPropertyChanged("Category");
            }
        }
        public string Subcategory
        {
            get { return _Subcategory; }
            set 
            { 
                _Subcategory = value;
                NotifyPropertyChanged("Subcategory");
            }
        }
        public string CostUnits
        {
            get { return _CostUnits; }
            set 
            { 
                _CostUnits = value;
                NotifyPropertyChanged("CostUnits");
            }
        }
        /// <summary>
        /// MarkupCode and IsMarkupCode are independent. Setting one never changes the other.
        /// </summary>
        public string MarkupCode
        {
            get { return _MarkupCode; }
            set 
            { 
                _MarkupCode = value;
                NotifyPropertyChanged("MarkupCode");
            }
        }
        public string ResaleUnits
        {
            get { return _ResaleUnits; }
            set 
            { 
                _ResaleUnits = value;
                NotifyPropertyChanged("ResaleUnits");
            }
        }
        public string CostDebit
        {
            get { return _CostDebit; }
            set 
            { 
                _CostDebit = value;
                NotifyPropertyChanged("CostDebit");
            }
        }
        public string CostCredit
        {
            get { return _CostCredit; }
            set 
            { 
                _CostCredit = value;
                NotifyPropertyChanged("CostCredit");
            }
        }
        public string SalesCredit
        {
            get { return _SalesCredit; }
            set 
            { 
                _SalesCredit = value;
                NotifyPropertyChanged("SalesCredit");
            }
        }
        public string PriceBook
        {
            get { return _PriceBook; }
            set 
            { 
                _PriceBook = value;
                NotifyPropertyChanged("PriceBook");
            }
        }
        public string Vendor
        {
            get { return _Vendor; }
            set 
            { 
                _Vendor = value;
                NotifyPropertyChanged("Vendor");
            }
        }
        public string Notes
        {
            get { return _Notes; }
            set 
            { 
                _Notes = value;
                NotifyPropertyChanged("Notes");
            }
        }
        public string UsageType
        {
            get { return _UsageType; }
            set 
            { 
                _UsageType = value;
                NotifyPropertyChanged("UsageType");
            }
        }
        public string FlatRateSystemID
        {
            get { return _FlatRateSystemID; }
            set 
            { 
                _FlatRateSystemID = value;
                NotifyPropertyChanged("FlatRateSystemID");
            }
        }
        public string HistoryCode
        {
            get { return _HistoryCode; }
            set 
            { 
                _HistoryCode = value;
                NotifyPropertyChanged("HistoryCode");
            }
        }
        public string Mfg
        {
            get { return _Mfg; }
            set 
            { 
                _Mfg = value;
                NotifyPropertyChanged("Mfg");
            }
        }
        public string Model
        {
            get { return _Model; }
            set 
            { 
                _Model = value;
                NotifyPropertyChanged("Model");
            }
        }
        public string EquipmentType
        {
            get { return _EquipmentType; }
            set 
            { 
                _EquipmentType = value;
                NotifyPropertyChanged("EquipmentType");
            }
        }
        /// <summary>
        /// The enum setters accept any value of the underlying int, including numbers with no named
        /// member such as (ItemTypeEnum)50, because C# does not check casts to an enum.
        /// </summary>
        public ItemTypeEnum ItemType
        {
            get { return _ItemType; }
            set 
            { 
                _ItemType = value;
                NotifyPropertyChanged("ItemType");
            }
        }
        public PartTypeEnum PartType
        {
            get { return _PartType; }
            set 
            { 
                _PartType = value;
                NotifyPropertyChanged("PartType");
            }
        }
        public SalesTypeEnum SalesType
        {
            get { return _SalesType; }
            set 
            { 
                _SalesType = value;
                NotifyPropertyChanged("SalesType");
            }
        }
        public SpiffMethodEnum SpiffMethod
        {
            get { return _SpiffMethod; }
            set 
            { 
                _SpiffMethod = value;
                NotifyPropertyChanged("SpiffMethod");
            }
        }
        /// <summary>
        /// AverageCost is stored as assigned. It is not derived from the quantities in
        /// QuantitiesInStock.
        /// </summary>
        public decimal AverageCost
        {
            get { return _AverageCost; }
            set 
            { 
                _AverageCost = value;
                NotifyPropertyChanged("AverageCost");
            }
        }
        public decimal BasePrice
        {
            get { return _BasePrice; }
            set 
            { 
                _BasePrice = value;
                NotifyPropertyChanged("BasePrice");
            }
        }
        public decimal LastPrice
        {
            get { return _LastPrice; }
            set 
            { 
                _LastPrice = value;
                NotifyPropertyChanged("LastPrice");
            }
        }
        /// <summary>
        /// Zero or a negative ratio is accepted here. The default of 1 applies only until the first
        /// assignment.
        /// </summary>
        public decimal BuySellRatio
        {
            get { return _BuySellRatio; }
            set 
            { 
                _BuySellRatio = value;
                NotifyPropertyChanged("BuySellRatio");
            }
        }
        /// <summary>
        /// PriceA, PriceB and PriceC are independent of BasePrice and LastPrice. Changing one price
        /// never updates another.
        /// </summary>
        public decimal PriceA
        {
            get { return _PriceA; }
            set 
            { 
                _PriceA = value;
                NotifyPropertyChanged("PriceA");
            }
        }
        public decimal PriceB
        {
            get { return _PriceB; }
            set 
            { 
                _PriceB = value;
                NotifyPropertyChanged("PriceB");
            }
        }
        public decimal PriceC
        {
            get { return _PriceC; }
            set 
            { 
                _PriceC = value;
                NotifyPropertyChanged("PriceC");
            }
        }
        public decimal BillingRate
        {
            get { return _BillingRate; }
            set 
            { 
                _BillingRate = value;
                NotifyPropertyChanged("BillingRate");
            }
        }
        public decimal BaseCost
        {
            get { return _BaseCost; }
            set 
            { 
                _BaseCost = value;
                NotifyPropertyChanged("BaseCost");
            }
        }
        public decimal OverheadPercent
        {
            get { return _OverheadPercent; }
            set 
            { 
                _OverheadPercent = value;
                NotifyPropertyChanged("OverheadPercent");
            }
        }
        public decimal FlatRateLaborHours
        {
            get { return _FlatRateLaborHours; }
            set 
            { 
                _FlatRateLaborHours = value;
                NotifyPropertyChanged("FlatRateLaborHours");
            }
        }
        public decimal SpiffValue
        {
            get { return _SpiffValue; }
            set 
            { 
                _SpiffValue = value;
                NotifyPropertyChanged("SpiffValue");
            }
        }
        public bool PostToHistory
        {
            get { return _PostToHistory; }
            set 
            { 
                _PostToHistory = value;
                NotifyPropertyChanged("PostToHistory");
            }
        }
        public bool Taxable
        {
            get { return _Taxable; }
            set 
            { 
                _Taxable = value;
                NotifyPropertyChanged("Taxable");
            }
        }
        public bool PostToEquipment
        {
            get { return _PostToEquipment; }
            set 
            { 
                _PostToEquipment = value;
                NotifyPropertyChanged("PostToEquipment");
            }
        }
        /// <summary>
        /// The attribute value true matches the field initializer. Serializers that honour
        /// DefaultValue, such as XmlSerializer, may omit Active when it is true and rely on the
        /// initializer to restore it on read, so the attribute and the initializer must stay equal.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool Active
        {
            get { return _Active; }
            set 
            { 
                _Active = value;
                NotifyPropertyChanged("Active");
            }
        }
        public bool IsMarkupCode
        {
            get { return _IsMarkupCode; }
            set 
            { 
                _IsMarkupCode = value;
                NotifyPropertyChanged("IsMarkupCode");
            }
        }
        public bool CalculatesCommission
        {
            get { return _CalculatesCommission; }
            set 
            { 
                _CalculatesCommission = value;
                NotifyPropertyChanged("CalculatesCommission");
            }
        }
        /// <summary>
        /// Any int is accepted, including negative values.
        /// </summary>
        public int WarrantyMonths
        {
            get { return _WarrantyMonths; }
            set 
            { 
                _WarrantyMonths = value;
                NotifyPropertyChanged("WarrantyMonths");
            }
        }
        #endregion

        
    }
}
