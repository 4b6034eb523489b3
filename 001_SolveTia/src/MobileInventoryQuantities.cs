/*
 * Keeps per-warehouse stock settings for a part (aisle, bin, and minimum and maximum quantity) in
 * a list that callers fill and read by index. Load and Save are empty in this class. Each entry
 * carries an integer ID that starts at -1, and entries sort by ID in descending order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlInclude(typeof(MobileInventoryQuantity))]
public class MobileInventoryQuantitiesBase  {
    public virtual void Load(string szPart) {

    }
    public virtual void Save(string szPart) {

    }
    /// <summary>
    /// Casts an untyped item. Anything that is not a MobileInventoryQuantity throws
    /// InvalidCastException, and null is stored as a null entry.
    /// </summary>
    public void Add(object item) {
        Add((MobileInventoryQuantity)item);
    }
    public void Add(MobileInventoryQuantity Item) {
        m_Quantities.Add(Item);
    }
    public int Count() {
        return m_Quantities.Count;
    }
    public void Clear() {
        m_Quantities.Clear();
    }
    /// <summary>
    /// Index must run from 0 to Count()-1, otherwise the list throws ArgumentOutOfRangeException.
    /// SetItem has the same range.
    /// </summary>
    public MobileInventoryQuantity Item(int Index) {
        return m_Quantities[Index];
    }
    public void SetItem(MobileInventoryQuantity value, int Index) {
        m_Quantities[Index] = value;
    }
    protected List<MobileInventoryQuantity> m_Quantities = new List<MobileInventoryQuantity>();
    public bool ContainsListCollection {
        get {
            return true;
        }
    }
    public IList GetList() {
        return m_Quantities;
    }
}

public class MobileInventoryQuantity : IComparable {
    /// <summary>
    /// Starts at -1, so under the descending sort an entry whose ID was never set comes after every
    /// entry with an ID of 0 or above.
    /// </summary>
    private int m_iId = -1;
    private string m_Warehouse = "";
    private string m_Aisle = "";
    private string m_Bin = "";
    private double m_MinimumQuantity;
    private double m_MaximumQualtity;

    #region Properties
    public int ID { get { return m_iId; } set { m_iId = value; } }
    public string Warehouse {
        get { return m_Warehouse; } 
        set {
            m_Warehouse = value;
        }
    }
    public string Aisle {
        get { return m_Aisle; }
        set {
            m_Aisle = value;
        }
    }
    public string Bin {
        get { return m_Bin; } 
        set {
            m_Bin = value;
        }
    }
    /// <summary>
    /// No check ties MinimumQuantity to MaximumQuantity, so the minimum can be set above the
    /// maximum.
    /// </summary>
    public double MinimumQuantity {
        get { return m_MinimumQuantity; }
        set {            
            m_MinimumQuantity = value;
        }
    }
    public double MaximumQuantity {
        get { return m_MaximumQualtity; }
        set {
            m_MaximumQualtity = value;
        }
    }
    #endregion

    #region WPFCompare
    /// <summary>
    /// Reverses the usual order: a lower ID returns 1 and so sorts later, which means IDs 3, 7 and
    /// 1 sort as 7, 3, 1. It compares with == and &lt; rather than subtracting, so extreme IDs
    /// cannot overflow int.
    /// </summary>
    public int CompareTo(object obj) {        
        int c = ((MobileInventoryQuantity)obj).ID;
        if (ID == c) {
            return 0;
        }
        if (ID < c) {
            return 1;
        }
        return -1;
    }
    #endregion
}
