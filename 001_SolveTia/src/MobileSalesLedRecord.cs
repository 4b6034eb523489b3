/*
 * Holds one line of a sales record: product, quantity, price and amount, tax flags, debit and
 * credit strings for sales and cost, a labor, material and other split, six tax results, and
 * reference strings, plus optional flat-rate breakdown and serial list objects. Strings start
 * empty, numbers start at zero, flags start false, EquipExpire starts at DateTime.MinValue, the
 * two enums start at None and the two object references start null. No property checks or derives
 * anything, so whoever sets Amount, Price and the split must keep them consistent.
 * MobileTaxCodeBase.CalculateTax reads Taxed, Repair, ProductType and the amounts, and writes Tax1
 * to Tax6, Labor, Amount and Price.
 */
using System;
using System.ComponentModel;


public class MobileSalesLedRecord
{
	private string m_EntryID = "";
	/// <summary>
	/// DefaultValue only tells designers and serializers such as XmlSerializer what the default is
	/// and sets nothing itself, so each field initializer has to agree with its attribute.
	/// </summary>
	[DefaultValue("")]
	public string EntryID
	{
		get
		{
			return m_EntryID;
		}
		set
		{
			m_EntryID = value;
		}
	}
	
	private string m_Warehouse = "";
	[DefaultValue("")]
	public string Warehouse
	{
		get
		{
			return m_Warehouse;
		}
		set
		{
			m_Warehouse = value;
		}
	}
	private string m_Product = "";
	/// <summary>
	/// Product has no DefaultValue attribute, unlike most of its neighbours; CalculateTax compares
	/// it with SUB to keep an untaxed line out of the exempt total.
	/// </summary>
	public string Product
	{
		get
		{
			return m_Product;
		}
		set
		{
			m_Product = value;
		}
	}
	private string m_Description = "";
	[DefaultValue("")]
	public string Description
	{
		get
		{
			return m_Description;
		}
		set
		{
			m_Description = value;
		}
	}
	private double m_Quantity;
	[DefaultValue(0)]
	public double Quantity
	{
		get
		{
			return m_Quantity;
		}
		set
		{
			m_Quantity = value;
		}
	}
	/// <summary>
	/// When flat-rate rounding adjusts a repair line, Price is overwritten with Amount / Quantity
	/// rounded to cents.
	/// </summary>
	private double m_Price;
	[DefaultValue(0)]
	public double Price
	{
		get
		{
			return m_Price;
		}
		set
		{
			m_Price = value;
		}
	}
	/// <summary>
	/// Amount is the taxable base on sales-tax lines, and on repair lines CalculateTax may rebuild
	/// it from Labor + Material + Other.
	/// </summary>
	private double m_Amount;
	[DefaultValue(0)]
	public double Amount
	{
		get
		{
			return m_Amount;
		}
		set
		{
			m_Amount = value;
		}
	}
	/// <summary>
	/// When false, the line gets no tax and its Amount counts as exempt unless Product is SUB.
	/// </summary>
	private bool m_Taxed;
	[DefaultValue(false)]
	public bool Taxed
	{
		get
		{
			return m_Taxed;
		}
		set
		{
			m_Taxed = value;
		}
	}
	private bool m_PrintLine;
	[DefaultValue(false)]
	public bool PrintLine
	{
		get
		{
			return m_PrintLine;
		}
		set
		{
			m_PrintLine = value;
		}
	}
	private bool m_Costed;
	[DefaultValue(false)]
	public bool Costed
	{
		get
		{
			return m_Costed;
		}
		set
		{
			m_Costed = value;
		}
	}
	/// <summary>
	/// CalculateTax reads single-letter codes here: L is labor, M and E are material, A is
	/// agreement, and O, D and C are other; F counts as material only when the tax code's SalesTax
	/// is off.
	/// </summary>
	private string m_ProductType = "";
	[DefaultValue("")]
	public string ProductType
	{
		get
		{
			return m_ProductType;
		}
		set
		{
			m_ProductType = value;
		}
	}
	private string m_JobClass = "";
	[DefaultValue("")]
	public string JobClass
	{
		get
		{
			return m_JobClass;
		}
		set
		{
			m_JobClass = value;
		}
	}
	private string m_Serial = "";
	[DefaultValue("")]
	public string Serial
	{
		get
		{
			return m_Serial;
		}
		set
		{
			m_Serial = value;
		}
	}
	private string m_SalesDebit = "";
	[DefaultValue("")]
	public string SalesDebit
	{
		get
		{
			return m_SalesDebit;
		}
		set
		{
			m_SalesDebit = value;
		}
	}
	private string m_SalesCredit = "";
	[DefaultValue("")]
	public string SalesCredit
	{
		get
		{
			return m_SalesCredit;
		}
		set
		{
			m_SalesCredit = value;
		}
	}
	/// <summary>
	/// Cost times Quantity becomes the taxable base when the tax code's SalesTax is off.
	/// </summary>
	private double m_Cost;
	[DefaultValue(0)]
	public double Cost
	{
		get
		{
			return m_Cost;
		}
		set
		{
			m_Cost = value;
		}
	}
	private string m_CostDebit = "";
	[DefaultValue("")]
	public string CostDebit
	{
		get
		{
			return m_CostDebit;
		}
		set
		{
			m_CostDebit = value;
		}
	}
	private string m_CostCredit = "";
	[DefaultValue("")]
	public string CostCredit
	{
		get
		{
			return m_CostCredit;
		}
		set
		{
			m_CostCredit = value;
		}
	}
	/// <summary>
	/// Tax1 to Tax6 receive the six slot taxes from CalculateTax, each rounded to two places.
	/// </summary>
	private double m_Tax1;
	[DefaultValue(0)]
	public double Tax1
	{
		get
		{
			return m_Tax1;
		}
		set
		{
			m_Tax1 = value;
		}
	}
	private double m_Tax2;
	[DefaultValue(0)]
	public double Tax2
	{
		get
		{
			return m_Tax2;
		}
		set
		{
			m_Tax2 = value;
		}
	}
	private double m_Tax3;
	[DefaultValue(0)]
	public double Tax3
	{
		get
		{
			return m_Tax3;
		}
		set
		{
			m_Tax3 = value;
		}
	}
	private double m_Tax4;
	[DefaultValue(0)]
	public double Tax4
	{
		get
		{
			return m_Tax4;
		}
		set
		{
			m_Tax4 = value;
		}
	}
	private double m_Tax5;
	[DefaultValue(0)]
	public double Tax5
	{
		get
		{
			return m_Tax5;
		}
		set
		{
			m_Tax5 = value;
		}
	}
	private double m_Tax6;
	[DefaultValue(0)]
	public double Tax6
	{
		get
		{
			return m_Tax6;
		}
		set
		{
			m_Tax6 = value;
		}
	}
	/// <summary>
	/// A non-empty Repair makes tax use the Labor, Material and Other split instead of the
	/// ProductType base, and keeps the line out of the cent-level reconciliation.
	/// </summary>
	private string m_Repair = "";
	[DefaultValue("")]
	public string Repair
	{
		get
		{
			return m_Repair;
		}
		set
		{
			m_Repair = value;
		}
	}
	/// <summary>
	/// On repair lines with flat-rate rounding, Labor absorbs the difference needed to make Amount
	/// plus tax a whole number.
	/// </summary>
	private double m_Labor;
	[DefaultValue(0)]
	public double Labor
	{
		get
		{
			return m_Labor;
		}
		set
		{
			m_Labor = value;
		}
	}
	private double m_Material;
	[DefaultValue(0)]
	public double Material
	{
		get
		{
			return m_Material;
		}
		set
		{
			m_Material = value;
		}
	}
	private double m_Other;
	[DefaultValue(0)]
	public double Other
	{
		get
		{
			return m_Other;
		}
		set
		{
			m_Other = value;
		}
	}
	private double m_Usage;
	[DefaultValue(0)]
	public double Usage
	{
		get
		{
			return m_Usage;
		}
		set
		{
			m_Usage = value;
		}
	}
	private double m_DiscountPercentage;
	[DefaultValue(0)]
	public double DiscountPercentage
	{
		get
		{
			return m_DiscountPercentage;
		}
		set
		{
			m_DiscountPercentage = value;
		}
	}
	/// <summary>
	/// EquipExpire starts at DateTime.MinValue and has no DefaultValue attribute.
	/// </summary>
	private DateTime m_EquipExpire = DateTime.MinValue;
	public DateTime EquipExpire
	{
		get
		{
			return m_EquipExpire;
		}
		set
		{
			m_EquipExpire = value;
		}
	}
	private bool m_UpdateToInventory;
	[DefaultValue(false)]
	public bool UpdateToInventory
	{
		get
		{
			return m_UpdateToInventory;
		}
		set
		{
			m_UpdateToInventory = value;
		}
	}
	private string m_OrgKey = "";
	[DefaultValue("")]
	public string OrgKey
	{
		get
		{
			return m_OrgKey;
		}
		set
		{
			m_OrgKey = value;
		}
	}
	private string m_OrgEquipCounter = "";
	[DefaultValue("")]
	public string OrgEquipCounter
	{
		get
		{
			return m_OrgEquipCounter;
		}
		set
		{
			m_OrgEquipCounter = value;
		}
	}
	private string m_QuoteRef = "";
	[DefaultValue("")]
	public string QuoteRef
	{
		get
		{
			return m_QuoteRef;
		}
		set
		{
			m_QuoteRef = value;
		}
	}
	private SolveTia.Models.InventoryItemModel.ItemTypeEnum m_ItemType = SolveTia.Models.InventoryItemModel.ItemTypeEnum.None;
	[DefaultValue(SolveTia.Models.InventoryItemModel.ItemTypeEnum.None)]
	public SolveTia.Models.InventoryItemModel.ItemTypeEnum ItemType
	{
		get
		{
			return m_ItemType;
		}
		set
		{
			m_ItemType = value;
		}
	}
	private SolveTia.Models.InventoryItemModel.PartTypeEnum m_PartType = SolveTia.Models.InventoryItemModel.PartTypeEnum.None;
	[DefaultValue(SolveTia.Models.InventoryItemModel.PartTypeEnum.None)]
	public SolveTia.Models.InventoryItemModel.PartTypeEnum PartType
	{
		get
		{
			return m_PartType;
		}
		set
		{
			m_PartType = value;
		}
	}
	private bool m_IsFlatRate;
	[DefaultValue(false)]
	public bool IsFlatRate
	{
		get
		{
			return m_IsFlatRate;
		}
		set
		{
			m_IsFlatRate = value;
		}
	}
	/// <summary>
	/// The backing field has no initializer, so FlatRateBreakdowns is null until it is assigned;
	/// the field is declared just below.
	/// </summary>
	public MobileInventoryFlatRateBreakdownsBase FlatRateBreakdowns
	{
		get
		{
			return m_FlatRateBreakdowns;
		}
		set
		{
			m_FlatRateBreakdowns = value;
		}
	}
	private MobileInventoryFlatRateBreakdownsBase m_FlatRateBreakdowns;
	private double m_MarkupValue;
	[DefaultValue(0)]
	public double MarkupValue
	{
		get
		{
			return m_MarkupValue;
		}
		set
		{
			m_MarkupValue = value;
		}
	}
	/// <summary>
	/// SerialList also starts null.
	/// </summary>
	private MobileInvenSerialListBase m_objSerialList;
	public MobileInvenSerialListBase SerialList
	{
		get
		{
			return m_objSerialList;
		}
		set
		{
			m_objSerialList = value;
		}
	}
	private string m_AssemblyID = "";
	[DefaultValue("")]
	public string AssemblyID
	{
		get
		{
			return m_AssemblyID;
		}
		set
		{
			m_AssemblyID = value;
		}
	}
	private double m_AssemblyQuan;
	[DefaultValue(0)]
	public double AssemblyQuantity
	{
		get
		{
			return m_AssemblyQuan;
		}
		set
		{
			m_AssemblyQuan = value;
		}
	}

	/// <summary>
	/// Adds nothing beyond the field initializers.
	/// </summary>
	public MobileSalesLedRecord() : base()
	{
	}
}
