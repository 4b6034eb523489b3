/*
 * Holds the data of one inventory part: identity, pricing, accounting codes, posting flags,
 * warranty and equipment details. It also holds references to the part's assembly, per-warehouse
 * quantities, alternate parts and flat-rate breakdowns. The load, save and delete methods are
 * virtual and return true without touching any data in this class. Validate checks the required
 * fields in a fixed order and records the first failure, which a caller reads from
 * ErrorDescription after Validate returns false.
 */
using System;
using RalroVolementary;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;


/// <summary>
/// Names the three enum types used by ItemType, SalesType and PartType for XmlSerializer.
/// </summary>
[XmlInclude(typeof(SolveTia.Models.InventoryItemModel.ItemTypeEnum)), 
XmlInclude(typeof(SolveTia.Models.InventoryItemModel.SalesTypeEnum)),
XmlInclude(typeof(SolveTia.Models.InventoryItemModel.PartTypeEnum))]
public class MobileInventoryPartBase {
    protected string m_ItemID = "";
    protected string m_Part = "";
    protected string m_Desc = "";
    protected string m_Category = "";
    protected string m_SubCategory = "";
    protected SolveTia.Models.InventoryItemModel.ItemTypeEnum m_ItemType;
    protected double m_AverageCost;
    protected double m_BasePrice;
    protected double m_LastPrice;
    protected string m_CostUnits = "";
    /// <summary>
    /// Starts at 1 rather than 0. Nothing in this class checks the value, so the setter will store
    /// 0 or a negative number.
    /// </summary>
    protected int m_BuySellRatio = 1;
    protected string m_MarkupCode = "";
    protected double m_PriceA;
    protected double m_PriceB;
    protected double m_PriceC;
    protected string m_ResaleUnits = "";
    protected string m_CostDebit = "";
    protected string m_CostCredit = "";
    protected string m_SalesCredit = "";
    protected string m_PriceBook = "";
    protected SolveTia.Models.InventoryItemModel.PartTypeEnum m_PartType;
    protected bool m_PostToHistory;
    protected string m_Vendor = "";
    protected SolveTia.Models.InventoryItemModel.SalesTypeEnum m_SalesType;
    protected string m_Notes = "";
    protected double m_BillingRate;
    /// <summary>
    /// New parts start out taxable.
    /// </summary>
    protected bool m_Taxable = true;
    protected string m_UsageType = "";
    protected string m_FlatRateSystemID = "";
    protected bool m_PostToEquipment;
    protected int m_WarrantyMonths;
    protected string m_HistoryCode = "";
    protected string m_Mfg = "";
    protected string m_Model = "";
    protected double m_BaseCost;
    protected double m_OverheadPercent;
    protected double m_FlatRateLaborHours;
    protected bool m_Inactive;
    protected string m_EquipmentType = "";
    protected bool m_IsMarkupCode;
    /// <summary>
    /// The four child collections start as null, and nothing in this class creates them, so callers
    /// must assign them before reaching into them.
    /// </summary>
    protected MobileInventoryAssemblyBase m_Assembly;
    protected MobileInventoryQuantitiesBase m_Quantities;
    protected MobileInventoryAlternatePartsBase m_AltParts;
    protected MobileInventoryFlatRateBreakdownsBase m_FlatRate;
    /// <summary>
    /// Written only by Validate and exposed read-only through ErrorDescription.
    /// </summary>
    protected string m_ErrDesc = "";

    /// <summary>
    /// Reports success without loading anything. LoadByID, Save and DeleteByPart behave the same
    /// way in this class.
    /// </summary>
    public virtual bool LoadByPart(string Part) {
        return true;
    }
    public virtual bool LoadByID(string ID) {
            return true;
    }
    public
    virtual bool Save() {
        return true;
    }
    public virtual bool DeleteByPart(string Part) {
        return true;
    }
    /// <summary>
    /// Keeps only the first failure found, checking part number, then description, then
    /// manufacturer and model when PostToEquipment is set, then category. For example, Part "X1",
    /// Description "Valve", PostToEquipment true and Mfg "  " give the manufacturer/model message
    /// and false, even when Category is also empty. Trim is called on Description, Mfg, Model and
    /// Category with no null check, so a null in any of them throws NullReferenceException.
    /// </summary>
    public virtual bool Validate() {
        // Cleared first so that a message left by an earlier failed call does not survive a
        // passing run.
        m_ErrDesc = "";
        // Part is not trimmed, so a part number made only of spaces passes here, while a
        // description made only of spaces fails the next check.
        if (string.IsNullOrEmpty(Part)) {
            m_ErrDesc = "Cannot save - no part number";
        } else if (string.IsNullOrEmpty(Description.Trim())) {
            m_ErrDesc = "Cannot save - no part description";
        } else {
            if (PostToEquipment) {
                if (string.IsNullOrEmpty(Mfg.Trim()) || string.IsNullOrEmpty(Model.Trim())) {
                    m_ErrDesc = "Inventory part must contain a manufacturer and a model when posting to equipment";
                    // Returns at once and skips the category check. The result is always false at
                    // this point because the message was just set.
                    return string.IsNullOrEmpty(m_ErrDesc);
                }
            }
            if (string.IsNullOrEmpty(Category.Trim())) {
                m_ErrDesc = "Cannot save - no category selected";
            }
        }
        // True exactly when no check has set a message.
        return string.IsNullOrEmpty(m_ErrDesc);
    }
    #region Properties
    /// <summary>
    /// These properties store plain references, so assigning one shares the collection object with
    /// the caller instead of copying it.
    /// </summary>
    public MobileInventoryAssemblyBase Assembly { get { return m_Assembly; } set { m_Assembly = value; } }
    public MobileInventoryQuantitiesBase Quantities { get { return m_Quantities; } set { m_Quantities = value; } }
    public MobileInventoryAlternatePartsBase AlternateParts { get { return m_AltParts; } set { m_AltParts = value; } }
    public MobileInventoryFlatRateBreakdownsBase FlatRate { get { return m_FlatRate; } set { m_FlatRate = value; } }
    //-----------------
    public string ItemID { get { return m_ItemID; } set { m_ItemID = value; } }
    public string Part { get { return m_Part; } set { m_Part = value; } }
    public string Description { get { return m_Desc; } set { m_Desc = value; } }
    public SolveTia.Models.InventoryItemModel.ItemTypeEnum ItemType { get { return m_ItemType; } set { m_ItemType = value; } }
    public string Category { get { return m_Category; } set { m_Category = value; } }
    public string SubCategory { get { return m_SubCategory; } set { m_SubCategory = value; } }
    public double AverageCost { get { return m_AverageCost; } set { m_AverageCost = value; } }
    public double BasePrice { get { return m_BasePrice; } set { m_BasePrice = value; } }
    public double LastPrice { get { return m_LastPrice; } set { m_LastPrice = value; } }
    public string CostUnits { get { return m_CostUnits; } set { m_CostUnits = value; } }
    public int BuySellRatio {
        get { return m_BuySellRatio; }
        set {
            m_BuySellRatio = value;
        }
    }
    public string MarkupCode { get { return m_MarkupCode; } set { m_MarkupCode = value; } }
    public double PriceA { get { return m_PriceA; } set { m_PriceA = value; } }
    public double PriceB { get { return m_PriceB; } set { m_PriceB = value; } }
    public double PriceC { get { return m_PriceC; } set { m_PriceC = value; } }
    public string ResaleUnits { get { return m_ResaleUnits; } set { m_ResaleUnits = value; } }
    public string CostDebit { get { return m_CostDebit; } set { m_CostDebit = value; } }
    public string CostCredit { get { return m_CostCredit; } set { m_CostCredit = value; } }
    public string SalesCredit { get { return m_SalesCredit; } set { m_SalesCredit = value; } }
    public string PriceBook { get { return m_PriceBook; } set { m_PriceBook = value; } }
    public SolveTia.Models.InventoryItemModel.PartTypeEnum PartType { get { return m_PartType; } set { m_PartType = value; } }
    public bool PostToHistory { get { return m_PostToHistory; } set { m_PostToHistory = value; } }
    public string Vendor { get { return m_Vendor; } set { m_Vendor = value; } }
    public SolveTia.Models.InventoryItemModel.SalesTypeEnum SalesType { get { return m_SalesType; } set { m_SalesType = value; } }
    public string Notes { get { return m_Notes; } set { m_Notes = value; } }
    public double BillingRate { get { return m_BillingRate; } set { m_BillingRate = value; } }
    public bool Taxable { get { return m_Taxable; } set { m_Taxable = value; } }
    public string UsageType {
        get { return m_UsageType; }
        set {
            m_UsageType = value;
        }
    }
    public string FlatRateSystemID {
        get { return m_FlatRateSystemID; }
        set {
            m_FlatRateSystemID = value;
        }
    }
    /// <summary>
    /// When true, Validate also requires a non-blank Mfg and Model.
    /// </summary>
    public bool PostToEquipment { get { return m_PostToEquipment; } set { m_PostToEquipment = value; } }
    public int WarrantyMonths {
        get { return m_WarrantyMonths; }
        set {
            m_WarrantyMonths = value;
        }
    }
    public string HistoryCode { get { return m_HistoryCode; } set { m_HistoryCode = value; } }
    public string Mfg { get { return m_Mfg; } set { m_Mfg = value; } }
    public string Model { get { return m_Model; } set { m_Model = value; } }
    public double BaseCost {
        get { return m_BaseCost; }
        set {
            m_BaseCost = value;
        }
    }
    public double OverheadPercent {
        get { return m_OverheadPercent; }
        set {
            m_OverheadPercent = value;
        }
    }
    public double FlatRateLaborHours {
        get { return m_FlatRateLaborHours; }
        set {
            m_FlatRateLaborHours = value;
        }
    }
    public bool Inactive {
        get { return m_Inactive; }
        set {
            m_Inactive = value;
        }
    }
    public string EquipmentType {
        get { return m_EquipmentType; }
        set {
            m_EquipmentType = value;
        }
    }
    public bool IsMarkupCode { get { return m_IsMarkupCode; } set { m_IsMarkupCode = value; } }
 
    /// <summary>
    /// Read-only. It holds "" after a passing Validate and the first failure message after a
    /// failing one, and no other member changes it.
    /// </summary>
    public string ErrorDescription { get { return m_ErrDesc; } }
    #endregion
}
