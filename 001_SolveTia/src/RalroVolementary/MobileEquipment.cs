/*
 * Holds a customer's equipment items in a list and walks them with a single record cursor, in the
 * manner of a recordset. The cursor index, an end-of-file flag and an adding flag are shared by
 * every navigation, add and remove member, and the field accessors always read or write the item
 * under the cursor. A caller positions the cursor first (MoveFirst, FindCounter, Bookmark or an
 * add), then reads or writes fields by index or by name. Customer and location numbers live on the
 * collection, not on the items. Loading and saving are virtual no-ops here, left for derived
 * classes to fill in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalroVolementary
{
    /// <summary>
    /// Base Class for the Mobile Equipment Class
    /// </summary>
    public class MobileEquipmentBase : System.Collections.IEnumerable
    {
        /// <summary>
        /// Number reported by FieldCount; FieldByRef maps indices 0 through 21 to Counter through
        /// Custom8, so a loop from 0 to FieldCount - 1 reads those fields only.
        /// </summary>
        const int FLDCOUNT = 22;
        /// <summary>
        /// Backing store for every item; the cursor below indexes into it, and GetList hands out
        /// this same list object.
        /// </summary>
        protected List<MobileEquipmentItem> m_arrayEquip;
        /// <summary>
        /// Flag only stored and returned through UpdateMaster; no member of this base class
        /// branches on it.
        /// </summary>
        bool m_bUpdateMaster;
        /// <summary>
        /// Set by every add path and cleared by each navigation, Remove and Clear, so it is true
        /// only while the cursor still sits on a record that was just added.
        /// </summary>
        bool m_bAdding;
        bool m_bQuietMode;
        /// <summary>
        /// Current record index; -1 means no record has been chosen yet, and the field accessors
        /// index the list with it directly.
        /// </summary>
        int m_iCurRec = -1;
        /// <summary>
        /// Starts true because the list starts empty; AddNew, Bookmark and the Move methods update
        /// it.
        /// </summary>
        bool m_bEOF = true;
        string m_szCustNo = "";
        string m_szLocNo = "";
        /// <summary>
        /// Defaults to true and is only stored and returned through BatchProcess.
        /// </summary>
        bool m_Batch = true;

        public MobileEquipmentBase()
        {
            m_arrayEquip = new List<MobileEquipmentItem>();
        }

        /// <summary>
        /// Copies the items out of any sequence and skips elements that are not
        /// MobileEquipmentItem, including nulls; the cursor stays at -1 and EOF stays true until
        /// the caller moves.
        /// </summary>
        public MobileEquipmentBase(System.Collections.IEnumerable Equipment) : this()
        {
            foreach (object tm in Equipment)
            {
                MobileEquipmentItem oMobEquip = tm as MobileEquipmentItem;
                if (oMobEquip != null)
                {
                    m_arrayEquip.Add(oMobEquip);
                }
            }
        }


        public void Dispose()
        {
            m_arrayEquip.Clear();
        }

        /// <summary>
        /// Appends an existing item and moves the cursor onto it; unlike AddNew it leaves the EOF
        /// flag as it was.
        /// </summary>
        public void AddNewItem(MobileEquipmentItem EquipItem)
        {
           
            m_arrayEquip.Add(EquipItem);
            m_iCurRec = m_arrayEquip.Count - 1;
            m_bAdding = true;
        }


        public MobileEquipmentItem AddNew()
        {

            return AddNew(true);
        }

        protected bool Adding
        {
            get
            {
                return m_bAdding;
            }
            set
            {
                m_bAdding = value;
            }
        }

        public bool UpdateMaster
        {
            get
            {
                return m_bUpdateMaster;
            }
            set
            {
                m_bUpdateMaster = value;
            }
        }

        /// <summary>
        /// Same as AddNewItem but takes an object, so anything that is not a MobileEquipmentItem
        /// fails the cast with an InvalidCastException before the list changes.
        /// </summary>
        public virtual void Add(object item)
        {
           
            m_arrayEquip.Add((MobileEquipmentItem)item);
            m_iCurRec = m_arrayEquip.Count - 1;
            m_bAdding = true;
            
        }

        /// <summary>
        /// Creates a blank item with empty strings and DateTime.MinValue dates, appends it, and
        /// points the cursor at it with EOF cleared, so SetFields can fill it in right away.
        /// Example: with 3 items the new one lands at index 3 and the cursor becomes 3.
        /// </summary>
        protected virtual MobileEquipmentItem AddNew(bool SetCounter)
        {
           

            m_bEOF = false;
            MobileEquipmentItem objEquip = new MobileEquipmentItem();
            m_arrayEquip.Add(objEquip);
            m_iCurRec = m_arrayEquip.Count - 1;
            m_bAdding = true;

            return objEquip;
        }


        /// <summary>
        /// Reads or sets the cursor directly; values at or above RecCount are ignored and leave the
        /// cursor and both flags untouched.
        /// </summary>
        public int Bookmark
        {
            get
            {
                return m_iCurRec;
            }
            set
            {
                if (value < m_arrayEquip.Count)
                {
                    m_iCurRec = (int)value;
                    m_bEOF = false;
                    m_bAdding = false;
                }
            }
        }

        public string Customer
        {
            get
            {
                return m_szCustNo;
            }
            set
            {
                m_szCustNo = value;
            }
        }

        public string Location
        {
            get
            {
                return m_szLocNo;
            }
            set
            {
                m_szLocNo = value;
            }
        }

        /// <summary>
        /// Empties the list and resets the customer and location numbers; the cursor goes to 0 with
        /// EOF true, so a record must be added before any field accessor is used again.
        /// </summary>
        public void Clear()
        {
           
            m_arrayEquip.Clear();
            m_iCurRec = 0;
            m_bEOF = true;
            m_szCustNo = "";
            m_szLocNo = "";
            m_bAdding = false;
           
        }

        public virtual void Delete()
        {
            // nothing to do here....
        }

        /// <summary>
        /// Removes the record under the cursor and always returns the cursor to the first slot; if
        /// the cursor is out of range nothing is removed, but the adding flag is still cleared. EOF
        /// is left as it was.
        /// </summary>
        public void Remove()
        {
           
            if (m_iCurRec >= 0 && m_iCurRec < m_arrayEquip.Count)
            {
                m_arrayEquip.RemoveAt(m_iCurRec);
                m_iCurRec = 0;
            }
            m_bAdding = false;
        }

        public bool EOF
        {
            get
            {
                return m_bEOF;
            }
            set
            {
          
                    m_bEOF = value;
                
            }
        }

        /// <summary>
        /// Returns the current record's field by position as a string; dates go through
        /// ToShortDateString, so an unset date shows as the culture's form of DateTime.MinValue
        /// rather than blank, and any index not handled falls to an empty string.
        /// </summary>
        public string FieldByRef(int iFldRef)
        {
           
            // Indexing happens before the switch, so a cursor of -1 or an empty list throws
            // ArgumentOutOfRangeException even for an unknown index.
            MobileEquipmentItem Eq = m_arrayEquip[m_iCurRec];
            switch (iFldRef)
            {
                case 0:
                    return Eq.Counter;
                case 1:
                    return Eq.Mfg;
                case 2:
                    return Eq.Model;
                case 3:
                    return Eq.Serial;
                case 4:
                    DateTime temp = Eq.Install;
                    return temp.ToShortDateString();
                case 5:
                    DateTime temp1 = Eq.Warranty;
                    return temp1.ToShortDateString();
                case 6:
                    return Eq.SerAgrNo;
                case 7:
                    return Eq.EquipLoc;
                case 8:
                    return Eq.Notes;
                case 9:
                    return Eq.SortCode;
                case 10:
                    return Eq.Source;
                case 11:
                    return Eq.Invoice;
                case 12:
                    return Eq.Code;
                case 13:
                    return Eq.EqType;
                case 14:
                    return Eq.Custom1;
                case 15:
                    return Eq.Custom2;
                case 16:
                    return Eq.Custom3;
                case 17:
                    return Eq.Custom4;
                case 18:
                    return Eq.Custom5;
                case 19:
                    return Eq.Custom6;
                case 20:
                    return Eq.Custom7;
                case 21:
                    return Eq.Custom8;
                case 22:
                    return Eq.Selected.ToString();
                case 23:
                    return Eq.ID;
                case 24:
                    return Eq.Master.ToString();
                default:
                    return "";
            }
        }

        public int FieldCount
        {
            get
            {
         
                // Count (and order) of fields on record 
                return FLDCOUNT;

            }
        }

        /// <summary>
        /// Named counterpart of FieldByRef using property names; CustNo and LocNo come from the
        /// collection, not the item, yet still need a valid current record because the item is
        /// fetched first.
        /// </summary>
        public string Fields(string szFldName)
        {
            // Allow a user to return a value based on a field name
           
            MobileEquipmentItem Eq = m_arrayEquip[m_iCurRec];
            switch (szFldName)
            {
                case "CustNo":
                    return m_szCustNo;
                case "LocNo":
                    return m_szLocNo;
                case "Counter":
                    return Eq.Counter;
                case "Mfg":
                    return Eq.Mfg;
                case "Model":
                    return Eq.Model;
                case "Serial":
                    return Eq.Serial;
                case "Install":
                    DateTime temp = Eq.Install;
                    return temp.ToShortDateString();
                case "Warranty":
                    DateTime temp1 = Eq.Warranty;
                    return temp1.ToShortDateString();
                case "SerAgrNo":
                    return Eq.SerAgrNo;
                case "EquipLoc":
                    return Eq.EquipLoc;
                case "Notes":
                    return Eq.Notes;
                case "SortCode":
                    return Eq.SortCode;
                case "Source":
                    return Eq.Source;
                case "Invoice":
                    return Eq.Invoice;
                case "Code":
                    return Eq.Code;
                case "EqType":
                    return Eq.EqType;
                case "Custom1":
                    return Eq.Custom1;
                case "Custom2":
                    return Eq.Custom2;
                case "Custom3":
                    return Eq.Custom3;
                case "Custom4":
                    return Eq.Custom4;
                case "Custom5":
                    return Eq.Custom5;
                case "Custom6":
                    return Eq.Custom6;
                case "Custom7":
                    return Eq.Custom7;
                case "Custom8":
                    return Eq.Custom8;
                case "Selected":
                    return Eq.Selected.ToString();
                case "ID":
                    return Eq.ID;
                case "Master":
                    return Eq.Master.ToString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Writes one field of the current record, or the collection's customer and location
        /// numbers; an unknown name changes nothing.
        /// </summary>
        public void SetFields(string value, string szFldName)
        {
            MobileEquipmentItem Eq = m_arrayEquip[m_iCurRec];

            switch (szFldName)
            {
                case "CustNo":
                    m_szCustNo = value;
                    break;
                case "LocNo":
                    m_szLocNo = value;
                    break;
                case "Counter":
                    Eq.Counter = value;
                    break;
                case "Mfg":
                    Eq.Mfg = value;
                    break;
                case "Model":
                    Eq.Model = value;
                    break;
                case "Serial":
                    Eq.Serial = value;
                    break;
                case "Install":
                    // An empty string stores new DateTime(), which equals DateTime.MinValue, so
                    // FieldByName later shows it as blank; otherwise DateTime.Parse uses the
                    // current culture and throws FormatException on text it cannot read.
                    if (value.Length > 0)
                    {
                        Eq.Install = DateTime.Parse(value);
                    }
                    else
                    {
                        Eq.Install = new DateTime();
                    }
                    break;
                case "Warranty":
                    if (value.Length > 0)
                    {
                        Eq.Warranty = DateTime.Parse(value);
                    }
                    else
                    {
                        Eq.Warranty = new DateTime();
                    }
                    break;
                case "SerAgrNo":
                    Eq.SerAgrNo = value;
                    break;
                case "EquipLoc":
                    Eq.EquipLoc = value;
                    break;
                case "Notes":
                    Eq.Notes = value;
                    break;
                case "SortCode":
                    Eq.SortCode = value;
                    break;
                case "Source":
                    Eq.Source = value;
                    break;
                case "Invoice":
                    Eq.Invoice = value;
                    break;
                case "Code":
                    Eq.Code = value;
                    break;
                case "EqType":
                    Eq.EqType = value;
                    break;
                case "Custom1":
                    Eq.Custom1 = value;
                    break;
                case "Custom2":
                    Eq.Custom2 = value;
                    break;
                case "Custom3":
                    Eq.Custom3 = value;
                    break;
                case "Custom4":
                    Eq.Custom4 = value;
                    break;
                case "Custom5":
                    Eq.Custom5 = value;
                    break;
                case "Custom6":
                    Eq.Custom6 = value;
                    break;
                case "Custom7":
                    Eq.Custom7 = value;
                    break;
                case "Custom8":
                    Eq.Custom8 = value;
                    break;
                case "Selected":
                    // bool.Parse accepts "True" or "False" in any case, which matches what Fields
                    // returns from Selected.ToString(), and throws on anything else.
                    Eq.Selected = bool.Parse(value);
                    break;
                case "ID":
                    Eq.ID = value;
                    break;
                case "Master":
                    Eq.Master = bool.Parse(value);
                    break;

            }
        }

        /// <summary>
        /// Linear search with ordinal string equality; the first match becomes the current record.
        /// When nothing matches the cursor stays where it was, and EOF is never changed here.
        /// </summary>
        public bool FindCounter(string Counter)
        {
            
            bool FindCounterRet = false;
           
            for(int x = 0; x <= RecCount - 1; x ++)
            {
                if (m_arrayEquip[x].Counter == Counter)
                {
                    m_iCurRec = x;
                    FindCounterRet = true;
                    break;
                }
            }
          
            m_bAdding = false;

            return FindCounterRet;
        }

        public virtual void Load(string szCustNo, string szLocNo)
        {
            // In the Default class, there is NO loading...
        }
        
        public virtual void LoadAttached(string szDispatch, string szInvoice)
        {

        }

        /// <summary>
        /// Marks every item whose agreement number equals the given one as selected, treating null
        /// as an empty agreement number; items already selected are not cleared.
        /// </summary>
        public void LoadServAgr(String szServAgr)
        {
            if (szServAgr == null)
            {
                szServAgr = "";
            }
            foreach (MobileEquipmentItem Eq in m_arrayEquip)
            {
                if (Eq.SerAgrNo == szServAgr)
                {
                    Eq.Selected = true;
                }
            }

        }

        /// <summary>
        /// Moves the cursor relative to where it is; a step that lands outside the list restores
        /// the old position and sets EOF. Example: with 3 items at index 2, Move(1) gives 3, which
        /// is past the last index 2, so the cursor returns to 2 and EOF becomes true.
        /// </summary>
        public void Move(int iByNum)
        {
           
            int iCurrentRec = m_iCurRec;
            m_bEOF = false;
            m_iCurRec += iByNum;
            if (m_iCurRec < 0 || m_iCurRec > m_arrayEquip.Count - 1)
            {
                m_bEOF = true;
                m_iCurRec = iCurrentRec;
            }
            m_bAdding = false;
        }

        public void MoveFirst()
        {
           

            // Index 0 is set even on an empty list, where EOF then signals that it must not be
            // used.
            m_iCurRec = 0;
            m_bEOF = false;
            if (m_arrayEquip.Count == 0)
            {
                m_bEOF = true;
            }
            m_bAdding = false;
        }

        public void MoveLast()
        {
          

            // On an empty list this leaves the cursor at -1 with EOF true.
            m_iCurRec = m_arrayEquip.Count - 1;
            m_bEOF = false;
            if (m_arrayEquip.Count == 0)
            {
                m_bEOF = true;
            }
            m_bAdding = false;
        }

        public void MoveNext()
        {
         
            // At the last record the cursor does not move and only EOF is set, so a loop of
            // MoveFirst, then work and MoveNext while EOF is false, visits each record once.
            if (m_iCurRec < m_arrayEquip.Count - 1)
            {
                m_iCurRec = m_iCurRec + 1;
                m_bEOF = false;
            }
            else
            {
                m_bEOF = true;
            }
            m_bAdding = false;
        }

        public void MovePrev()
        {
            // moves to previous record in table
           
            if (m_iCurRec > 0)
            {
                // There is no separate start-of-file flag: stepping back from the first record
                // also sets EOF and keeps the cursor at 0.
                m_iCurRec = m_iCurRec - 1;
                m_bEOF = false;
            }
            else
            {
                m_bEOF = true;
            }
            m_bAdding = false;
        }

        public int RecCount
        {
            get
            {
                // number of records.... Simple as that...

                return m_arrayEquip.Count;
                
            }
        }

        public virtual void SaveAttached(string szDispatch, string szInvoice)
        {

        }

        public virtual void SaveServAgr(string szServAgr)
        {

        }
        
        public virtual void Update()
        {
         
        }
        
        /// <summary>
        /// Reports success without doing anything; derived classes override it with real storage.
        /// </summary>
        public virtual bool Save()
        {
            return true;
        }

        public virtual void SetProperties(object objProperties)
        {

        }

        public bool QuietMode
        {
            get
            {
                return m_bQuietMode;
            }
            set
            {
                m_bQuietMode = value;
            }
        }

        /// <summary>
        /// Returns the item object under the cursor itself, so changes made to it show in the
        /// collection; throws when the cursor is out of range.
        /// </summary>
        public MobileEquipmentItem SelectedItem()
        {
            return m_arrayEquip[m_iCurRec];
        }


        public bool BatchProcess
        {
            get
            {
                return m_Batch;
            }
            set
            {
                m_Batch = value;
            }
        }

        public bool ContainsListCollection
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the backing list, so items added or removed through it change this collection
        /// and bypass the cursor and flags.
        /// </summary>
        public System.Collections.IList GetList()
        {
            return m_arrayEquip;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_arrayEquip.GetEnumerator();
        }
    }

    /// <summary>
    /// One equipment record; every string field starts empty and both dates start at
    /// DateTime.MinValue, which is the value that means no date has been set.
    /// </summary>
    public class MobileEquipmentItem : IComparable
    {
        private string _counter = "";
        private string _mfg = "";
        private string _model = "";
        private string _serial = "";
        private DateTime _install = DateTime.MinValue;
        private DateTime _warranty = DateTime.MinValue;
        private string _serAgrNo = "";
        private string _equipLoc = "";
        private string _notes = "";
        private string _sortCode = "";
        private string _source = "";
        private string _invoice = "";
        private string _code = "";
        private string _eqType = "";
        private string _custom1 = "";
        private string _custom2 = "";
        private string _custom3 = "";
        private string _custom4 = "";
        private string _custom5 = "";
        private string _custom6 = "";
        private string _custom7 = "";
        private string _custom8 = "";
        private bool _selected;
        private string _iD = "";
        private bool _master;

        public MobileEquipmentItem()
        {
        }

        /// <summary>
        /// Looks fields up by display labels such as "Mfg Code", "Installed" and "Custom 1", which
        /// differ from the property names that Fields and SetFields use; unset dates and unknown
        /// labels return an empty string.
        /// </summary>
        public string FieldByName(string szName)
        {
           
            switch (szName)
            {
                case "ID":
                    return ID;
                case "Mfg":
                    return Mfg;
                case "Model":
                    return Model;
                case "Type":
                    return EqType;
                case "Serial":
                    return Serial;
                case "Mfg Code":
                    return Code;
                case "Installed":
                    if (Install == DateTime.MinValue)
                    {
                        return "";
                    }
                    else
                    {
                        return Install.ToShortDateString();
                    }
                case "Warranty":
                    if (Warranty == DateTime.MinValue)
                    {
                        return "";
                    }
                    else
                    {
                        return Warranty.ToShortDateString();
                    }
                case "Agreement":
                    return SerAgrNo;
                case "Equip Loc":
                    return EquipLoc;
                case "Sort":
                    return SortCode;
                case "Custom 1":
                    return Custom1;
                case "Custom 2":
                    return Custom2;
                case "Custom 3":
                    return Custom3;
                case "Custom 4":
                    return Custom4;
                case "Custom 5":
                    return Custom5;
                case "Custom 6":
                    return Custom6;
                case "Custom 7":
                    return Custom7;
                case "Custom 8":
                    return Custom8;

                default:
                    return "";
            }
        }

        /// <summary>
        /// The DefaultValue attributes only describe the default to designers and serializers; the
        /// field initializers above are what actually set it.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Counter
        {
            get
            {
                return _counter;
            }
            set
            {
                _counter = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Mfg
        {
            get
            {
                return _mfg;
            }
            set
            {
                _mfg = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Serial
        {
            get
            {
                return _serial;
            }
            set
            {
                _serial = value;
            }
        }

        public DateTime Install
        {
            get
            {
                return _install;
            }
            set
            {
                _install = value;
            }
        }

        public DateTime Warranty
        {
            get
            {
                return _warranty;
            }
            set
            {
                _warranty = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string SerAgrNo
        {
            get
            {
                return _serAgrNo;
            }
            set
            {
                _serAgrNo = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string EquipLoc
        {
            get
            {
                return _equipLoc;
            }
            set
            {
                _equipLoc = value;
            }
        }

        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string SortCode
        {
            get
            {
                return _sortCode;
            }
            set
            {
                _sortCode = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Invoice
        {
            get
            {
                return _invoice;
            }
            set
            {
                _invoice = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string EqType
        {
            get
            {
                return _eqType;
            }
            set
            {
                _eqType = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Custom1
        {
            get
            {
                return _custom1;
            }
            set
            {
                _custom1 = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Custom2
        {
            get
            {
                return _custom2;
            }
            set
            {
                _custom2 = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Custom3
        {
            get
            {
                return _custom3;
            }
            set
            {
                _custom3 = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Custom4
        {
            get
            {
                return _custom4;
            }
            set
            {
                _custom4 = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Custom5
        {
            get
            {
                return _custom5;
            }
            set
            {
                _custom5 = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Custom6
        {
            get
            {
                return _custom6;
            }
            set
            {
                _custom6 = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Custom7
        {
            get
            {
                return _custom7;
            }
            set
            {
                _custom7 = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Custom8
        {
            get
            {
                return _custom8;
            }
            set
            {
                _custom8 = value;
            }
        }

        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string ID
        {
            get
            {
                return _iD;
            }
            set
            {
                _iD = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool Master
        {
            get
            {
                return _master;
            }
            set
            {
                _master = value;
            }
        }


        // IComparable
        public int CompareTo(Object obj)
        {
            int RV = 0;
            // Compares the other item's Counter against this one's, so sorting with this
            // comparison orders items by Counter from highest to lowest in culture-sensitive
            // string order; a null or non-item argument throws NullReferenceException.
            RV = string.Compare((obj as MobileEquipmentItem).Counter, Counter);
            return RV;
        }

    }

}
