/*
 * Stores flat-rate price breakdowns, one per repair type, in a list that callers fill through Add
 * and SetItem; Load and Save are empty here. Each breakdown holds material, labor, tax, trip and
 * material adder amounts. It derives Total from these on every read, so the total can never drift
 * from its parts. Breakdowns sort by repair type name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlInclude(typeof(MobileInventoryFlatRateBreakdown))]
public class MobileInventoryFlatRateBreakdownsBase  {
    protected List<MobileInventoryFlatRateBreakdown> m_Items = new List<MobileInventoryFlatRateBreakdown>();
  
    public virtual void Load(string szPart) {

    }
    public virtual void Save(string szPart) {

    }
    public void Add(MobileInventoryFlatRateBreakdown Item) {
        m_Items.Add(Item);
    }
    /// <summary>
    /// Casts an untyped item. Anything that is not a MobileInventoryFlatRateBreakdown throws
    /// InvalidCastException, and null is stored as a null entry.
    /// </summary>
    public void Add(object item) {
        Add((MobileInventoryFlatRateBreakdown)item);
    }
    public int Count() {
        return m_Items.Count;
    }
    public void Clear() {
        m_Items.Clear();
    }
    /// <summary>
    /// Index must run from 0 to Count()-1, otherwise the list throws ArgumentOutOfRangeException.
    /// SetItem has the same range.
    /// </summary>
    public MobileInventoryFlatRateBreakdown Item(int Index) {
        return m_Items[Index];
    }
    public void SetItem(MobileInventoryFlatRateBreakdown value, int Index) {
        m_Items[Index] = value;
    }
    public bool ContainsListCollection {
        get {
            return true;
        }
    }
    public IList GetList() {
        return m_Items;
    }
}


public class MobileInventoryFlatRateBreakdown : IComparable {
    private string m_RepairType = "";
    private double m_Material;
    private double m_Labor;
    private double m_Tax;
    private double m_Trip;
    private double m_MaterialAdder;

    #region Default Properties
    public string RepairType { get { return m_RepairType; }
        set {
            // Keeps at most 15 characters, so "REPLACE COMPRESSOR" is stored as "REPLACE COMPRES".
            // A null value throws NullReferenceException at value.Length.
            if (value.Length > 15) {
                m_RepairType = value.Substring(0, 15);
            } else {
                m_RepairType = value;
            }
        }
    }
    public double Material { get { return m_Material; }
        set {
            m_Material = value;
        }
    }
    public double Labor { get { return m_Labor; }
        set {
            m_Labor = value;
        }
    }
    public double Tax { get { return m_Tax; }
        set {            
            m_Tax = value;
        }
    }
    public double Trip { get { return m_Trip; }
        set {
            m_Trip = value;
        }
    }
    public double MaterialAdder {
        get {
            return m_MaterialAdder;
        }
        set {
            m_MaterialAdder = value;
        }
    }
    /// <summary>
    /// Recomputed on each read. For example, Material 100, Labor 50, Tax 8.25, Trip 25 and
    /// MaterialAdder 10 give 193.25. The sum is a double, so it can carry binary rounding.
    /// </summary>
    public double Total {
        get {
            return m_Material + m_Labor + m_Tax + m_Trip + m_MaterialAdder;
        }
    }    
    #endregion
    #region WPFCompare
    /// <summary>
    /// Orders alphabetically by RepairType using culture-sensitive comparison. Because names are
    /// cut to 15 characters, two repair types that share their first 15 characters compare equal.
    /// </summary>
    public int CompareTo(object obj) {        
        return string.Compare(RepairType, ((MobileInventoryFlatRateBreakdown)obj).RepairType);
    }
    #endregion
}
