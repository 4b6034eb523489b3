/*
 * Keeps an ordered list of alternate part entries that can be read and written by index, each
 * pairing an ID and vendor with an alternate part number. Load and Save take a part number but do
 * nothing in this class, so the list holds only what callers add. XmlInclude names the element
 * type for XmlSerializer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlInclude(typeof(MobileInventoryAlternatePart))]
public class MobileInventoryAlternatePartsBase  {
    protected List<MobileInventoryAlternatePart> m_AltParts = new List<MobileInventoryAlternatePart>();

    public virtual void Load(string szPart) {

    }
    public virtual void Save(string szPart) {

    }
    public void Add(MobileInventoryAlternatePart Item) {
        m_AltParts.Add(Item);
    }
    /// <summary>
    /// Casts an untyped item. Anything that is not a MobileInventoryAlternatePart throws
    /// InvalidCastException, and null is added as a null entry.
    /// </summary>
    public void Add(object Item) {
        Add((MobileInventoryAlternatePart)Item);
    }
    public int Count() {
        return m_AltParts.Count;
    }
    public void Clear() {
        m_AltParts.Clear();
    }
    /// <summary>
    /// Index must run from 0 to Count()-1, otherwise the list throws ArgumentOutOfRangeException.
    /// SetItem has the same range.
    /// </summary>
    public MobileInventoryAlternatePart Item(int Index) {
        return m_AltParts[Index];
    }
    public void SetItem(MobileInventoryAlternatePart value, int Index) {
        m_AltParts[Index] = value;
    }
    public bool ContainsListCollection {
        get {
            return true;
        }
    }
    public IList GetList() {
        return m_AltParts;
    }
}

public class MobileInventoryAlternatePart : IComparable {
    private string m_szId = "";
    private string m_Vendor = "";
    private string m_Part = "";
    #region Properties
    public string ID { get { return m_szId; } set { m_szId = value; } }
    public string Vendor { get { return m_Vendor; } set { m_Vendor = value; } }
    public string AlternatePart { get { return m_Part; } set { m_Part = value; } }
    #endregion

    #region WPFCompare
    /// <summary>
    /// Orders by ID using culture-sensitive string comparison, so "A2" sorts before "B1". obj must
    /// be a MobileInventoryAlternatePart or the cast throws.
    /// </summary>
    public int CompareTo(object obj) {       
        return string.Compare(ID, ((MobileInventoryAlternatePart)obj).ID);
     }
    #endregion
}
