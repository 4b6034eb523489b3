/*
 * Holds a list of strings for one part, warehouse and customer, plus a separate exclusion list,
 * with a list type that marks it as normal or credit memo. Callers fill the properties and lists
 * themselves, because no member of this class loads, filters or checks anything.
 */
using System.Collections;
using System.Collections.Generic;

public class MobileInvenSerialListBase  {
    #region List Types
    public enum eListType {
        Normal,
        CreditMemo
    }
    #endregion

    /// <summary>
    /// Backing list for Items. The Items getter returns this same instance, not a copy, so changes
    /// made through it change the object.
    /// </summary>
    protected List<string> m_List = new List<string>();
    protected string m_Part = "";
    protected string m_Warehouse = "";
    protected eListType m_Type;
    protected List<string> m_ExcludeList = new List<string>();
    protected string m_CustNo = "";

	#region Public Functions
    public void AddToExcludeList(string value) {
        m_ExcludeList.Add(value);
    }
	#endregion

	#region Properties
    public string Customer {
        get { return m_CustNo; }
        set {
            m_CustNo = value;
        }
    }
    public string Warehouse {
        get { return m_Warehouse; } 
        set {
            m_Warehouse = value;
        }
    }
    public eListType ListType {
        get { return m_Type; } 
        set {
            m_Type = value;
        }
    }
    public string Part {
        get { return m_Part; } 
        set {
            m_Part = value;
        }
    }
    public IList Items {
        get { return GetList(); }
        set {            
            // Copies the given list, so later changes to the caller's list do not show here. A
            // value that is not a List<string> fails the cast with InvalidCastException.
            m_List = new List<string>((List<string>)value);
        }
    }
    public IList ExcludeList {
        get { return m_ExcludeList; }
        set {            
            // Unlike Items, stores the caller's list itself, so the caller and this object share
            // any items added later through AddToExcludeList.
            m_ExcludeList = (List<string>)value;
        }
    }

    /// <summary>
    /// Always empty in this class. A derived class can override it.
    /// </summary>
    public virtual string ErrorMessage {
        get {
            return "";
        }
    }
    #endregion
    #region List Members

    public bool ContainsListCollection {
        get {
            return true;
        }
    }
    public IList GetList() {
        return m_List;
    }
    #endregion
}
