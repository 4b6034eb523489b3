/*
 * Holds custom-field definitions as bindable models that report each property change through
 * NotifyPropertyChanged. Each CustomFieldModel keeps its list entries in two forms: the ListItems
 * list, which XML serialization writes, and twenty fixed ListItem slots, which it skips. Validate
 * copies the list into the slots and then length-checks the label, table name and slots. The copy
 * must run before the checks, because ValidateModel reads only the slots. CustomFieldsModel groups
 * a set of these definitions under a TableEnum value.
 */
namespace SolveTia.Models
{
    /// <summary>
    /// One custom field: a label, an optional table name and index with their Original
    /// counterparts, and up to twenty list entries. Call Validate after editing ListItems so that
    /// the slots match the list before they are checked.
    /// </summary>
    public class CustomFieldModel : BaseModel
    {
        #region Constructor Region

        public CustomFieldModel()
        {


        }

        #endregion Constructor Region

        /// <summary>
        /// Starts as an empty list, so Validate on a new instance clears every slot and passes the
        /// slot checks without any null handling in the loop.
        /// </summary>
        private System.Collections.Generic.List<string> _listItems =
            new System.Collections.Generic.List<string>();


        /// <summary>
        /// TableName and Index are excluded from XML, but OriginalTableName and OriginalIndex are
        /// not, so only the Original values survive an XML round trip.
        /// </summary>
        private string _TableName;
        private string _OriginalTableName;
        private int _Index;
        private int _OriginalIndex;
        private string _Label;
        /// <summary>
        /// Fixed-position copies of ListItems, filled only by Validate. They are XmlIgnore'd, so
        /// after deserialization they stay null until Validate runs.
        /// </summary>
        private string _ListItem1;
        private string _ListItem2;
        private string _ListItem3;
        private string _ListItem4;
        private string _ListItem5;
        private string _ListItem6;
        private string _ListItem7;
        private string _ListItem8;
        private string _ListItem9;
        private string _ListItem10;
        private string _ListItem11;
        private string _ListItem12;
        private string _ListItem13;
        private string _ListItem14;
        private string _ListItem15;
        private string _ListItem16;
        private string _ListItem17;
        private string _ListItem18;
        private string _ListItem19;
        private string _ListItem20;

        #region Public API Methods

        /// <summary>
        /// Rebuilds the twenty slots from ListItems by position and then runs the length checks,
        /// throwing on the first value that is too long. ListItems must not be null here, because
        /// the foreach would throw before any check runs. Each slot assignment goes through its
        /// property setter, so every call sends at least twenty change notifications.
        /// </summary>
        public void Validate()
        {
            // Clearing first keeps entries from an earlier, longer list from lingering. For
            // example, if the list shrinks from five entries to three, slots 4 and 5 become ""
            // instead of keeping their old text.
            ListItem1 = "";
            ListItem2 = "";
            ListItem3 = "";
            ListItem4 = "";
            ListItem5 = "";
            ListItem6 = "";
            ListItem7 = "";
            ListItem8 = "";
            ListItem9 = "";
            ListItem10 = "";
            ListItem11 = "";
            ListItem12 = "";
            ListItem13 = "";
            ListItem14 = "";
            ListItem15 = "";
            ListItem16 = "";
            ListItem17 = "";
            ListItem18 = "";
            ListItem19 = "";
            ListItem20 = "";
            // Zero-based position in ListItems. Case n writes slot n+1, so position 0 goes to
            // ListItem1 and position 19 goes to ListItem20.
            var num = 0;
            foreach (var str in this.ListItems)
            {
                // No case exists past 19, so entries from the 21st onward are not copied to any
                // slot. They are also never length-checked. With 22 entries, slots 1 to 20 are
                // filled and entries 21 and 22 stay only in ListItems.
                switch (num)
                {
                    case 0:
                        ListItem1 = str;
                        break;
                    case 1:
                        ListItem2 = str;
                        break;
                    case 2:
                        ListItem3 = str;
                        break;
                    case 3:
                        ListItem4 = str;
                        break;
                    case 4:
                        ListItem5 = str;
                        break;
                    case 5:
                        ListItem6 = str;
                        break;
                    case 6:
                        ListItem7 = str;
                        break;
                    case 7:
                        ListItem8 = str;
                        break;
                    case 8:
                        ListItem9 = str;
                        break;
                    case 9:
                        ListItem10 = str;
                        break;
                    case 10:
                        ListItem11 = str;
                        break;
                    case 11:
                        ListItem12 = str;
                        break;
                    case 12:
                        ListItem13 = str;
                        break;
                    case 13:
                        ListItem14 = str;
                        break;
                    case 14:
                        ListItem15 = str;
                        break;
                    case 15:
                        ListItem16 = str;
                        break;
                    case 16:
                        ListItem17 = str;
                        break;
                    case 17:
                        ListItem18 = str;
                        break;
                    case 18:
                        ListItem19 = str;
                        break;
                    case 19:
                        ListItem20 = str;
                        break;
                }
                // Incremented for every entry, including ones past the twentieth that the switch
                // ignores.
                num++;
            }
            // Runs after the copy because ValidateModel reads the slot properties, not ListItems.
            ValidateModel();
        }

        #endregion Public API Methods

        #region Public Properties

        /// <summary>
        /// The setter stores the list reference it is given and notifies. Adding to or removing
        /// from the list afterwards sends no notification and does not touch the slots until
        /// Validate runs again.
        /// </summary>
        public System.Collections.Generic.List<string> ListItems
        {
            get { return _listItems; }
            set
            {
                _listItems = value;
                NotifyPropertyChanged("ListItems");
            }
        }

        /// <summary>
        /// The 10-character limit is enforced at run time by ValidateModel, not by this attribute
        /// alone.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [StringLength(10)]
        public string TableName
        {
            get { return _TableName; }
            set
            {
                _TableName = value;
                NotifyPropertyChanged("TableName");
            }
        }

        /// <summary>
        /// Serialized, unlike TableName, so this value is what an XML copy keeps for the table.
        /// </summary>
        public string OriginalTableName
        {
            get { return _OriginalTableName;}
            set
            {
                _OriginalTableName = value;
                NotifyPropertyChanged("OriginalTableName");
                
            }
            
        }

        /// <summary>
        /// Excluded from XML. A deserialized instance has Index 0 while OriginalIndex keeps its
        /// stored value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int Index
        {
            get { return _Index; }
            set
            {
                _Index = value;
                NotifyPropertyChanged("Index");
            }
        }
        public int OriginalIndex
        {
            get { return _OriginalIndex;}
            set
            {
                _OriginalIndex = value;
                NotifyPropertyChanged("OriginalIndex");
                
            }
            
        }

        /// <summary>
        /// ValidateModel enforces this limit: 20 characters pass, 21 throw.
        /// </summary>
        [StringLength(20)]
        public string Label
        {
            get { return _Label; }
            set
            {
                _Label = value;
                NotifyPropertyChanged("Label");
            }
        }

        /// <summary>
        /// Slot for list position 0. Like all twenty slots, it is limited to 40 characters by
        /// ValidateModel.
        /// </summary>
        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem1
        {
            get { return _ListItem1; }
            set
            {
                _ListItem1 = value;
                NotifyPropertyChanged("ListItem1");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem2
        {
            get { return _ListItem2; }
            set
            {
                _ListItem2 = value;
                NotifyPropertyChanged("ListItem2");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem3
        {
            get { return _ListItem3; }
            set
            {
                _ListItem3 = value;
                NotifyPropertyChanged("ListItem3");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem4
        {
            get { return _ListItem4; }
            set
            {
                _ListItem4 = value;
                NotifyPropertyChanged("ListItem4");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem5
        {
            get { return _ListItem5; }
            set
            {
                _ListItem5 = value;
                NotifyPropertyChanged("ListItem5");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem6
        {
            get { return _ListItem6; }
            set
            {
                _ListItem6 = value;
                NotifyPropertyChanged("ListItem6");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem7
        {
            get { return _ListItem7; }
            set
            {
                _ListItem7 = value;
                NotifyPropertyChanged("ListItem7");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem8
        {
            get { return _ListItem8; }
            set
            {
                _ListItem8 = value;
                NotifyPropertyChanged("ListItem8");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem9
        {
            get { return _ListItem9; }
            set
            {
                _ListItem9 = value;
                NotifyPropertyChanged("ListItem9");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem10
        {
            get { return _ListItem10; }
            set
            {
                _ListItem10 = value;
                NotifyPropertyChanged("ListItem10");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem11
        {
            get { return _ListItem11; }
            set
            {
                _ListItem11 = value;
                NotifyPropertyChanged("ListItem11");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem12
        {
            get { return _ListItem12; }
            set
            {
                _ListItem12 = value;
                NotifyPropertyChanged("ListItem12");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem13
        {
            get { return _ListItem13; }
            set
            {
                _ListItem13 = value;
                NotifyPropertyChanged("ListItem13");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem14
        {
            get { return _ListItem14; }
            set
            {
                _ListItem14 = value;
                NotifyPropertyChanged("ListItem14");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem15
        {
            get { return _ListItem15; }
            set
            {
                _ListItem15 = value;
                NotifyPropertyChanged("ListItem15");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem16
        {
            get { return _ListItem16; }
            set
            {
                _ListItem16 = value;
                NotifyPropertyChanged("ListItem16");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem17
        {
            get { return _ListItem17; }
            set
            {
                _ListItem17 = value;
                NotifyPropertyChanged("ListItem17");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem18
        {
            get { return _ListItem18; }
            set
            {
                _ListItem18 = value;
                NotifyPropertyChanged("ListItem18");
            }
        }

        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem19
        {
            get { return _ListItem19; }
            set
            {
                _ListItem19 = value;
                NotifyPropertyChanged("ListItem19");
            }
        }

        /// <summary>
        /// Last slot, fed from list position 19. Nothing holds a twenty-first entry.
        /// </summary>
        [StringLength(40)]
        [System.Xml.Serialization.XmlIgnore]
        public string ListItem20
        {
            get { return _ListItem20; }
            set
            {
                _ListItem20 = value;
                NotifyPropertyChanged("ListItem20");
            }
        }

        #endregion Public Properties

        /// <summary>
        /// Checks TableName, then Label, then ListItem1 through ListItem20, and throws at the first
        /// value that is over its limit, so later fields go unchecked. Null or empty values always
        /// pass, so none of these fields is required.
        /// </summary>
        protected void ValidateModel()
        {
            // TableName
            if (!string.IsNullOrEmpty(this.TableName) && this.TableName.Length > 10)
            {
                // An 11-character table name ends validation here, before Label or any slot is
                // looked at.
                throw new Exceptions.RENBEDORValueTooLongException("TableName can only have up to 10 characters");
            }

            // Label
            if (!string.IsNullOrEmpty(this.Label) && this.Label.Length > 20)
            {
                throw new Exceptions.RENBEDORValueTooLongException("Label can only have up to 20 characters");
            }

            // ListItem1
            if (!string.IsNullOrEmpty(this.ListItem1) && this.ListItem1.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem1 can only have up to 40 characters");
            }

            // ListItem2
            if (!string.IsNullOrEmpty(this.ListItem2) && this.ListItem2.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem2 can only have up to 40 characters");
            }

            // ListItem3
            if (!string.IsNullOrEmpty(this.ListItem3) && this.ListItem3.Length > 40)
            {
                // Example: a 41-character third entry in ListItems lands in ListItem3 and throws
                // with the message naming ListItem3, even if later slots are also too long.
                throw new Exceptions.RENBEDORValueTooLongException("ListItem3 can only have up to 40 characters");
            }

            // ListItem4
            if (!string.IsNullOrEmpty(this.ListItem4) && this.ListItem4.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem4 can only have up to 40 characters");
            }

            // ListItem5
            if (!string.IsNullOrEmpty(this.ListItem5) && this.ListItem5.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem5 can only have up to 40 characters");
            }

            // ListItem6
            if (!string.IsNullOrEmpty(this.ListItem6) && this.ListItem6.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem6 can only have up to 40 characters");
            }

            // ListItem7
            if (!string.IsNullOrEmpty(this.ListItem7) && this.ListItem7.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem7 can only have up to 40 characters");
            }

            // ListItem8
            if (!string.IsNullOrEmpty(this.ListItem8) && this.ListItem8.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem8 can only have up to 40 characters");
            }

            // ListItem9
            if (!string.IsNullOrEmpty(this.ListItem9) && this.ListItem9.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem9 can only have up to 40 characters");
            }

            // ListItem10
            if (!string.IsNullOrEmpty(this.ListItem10) && this.ListItem10.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem10 can only have up to 40 characters");
            }

            // ListItem11
            if (!string.IsNullOrEmpty(this.ListItem11) && this.ListItem11.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem11 can only have up to 40 characters");
            }

            // ListItem12
            if (!string.IsNullOrEmpty(this.ListItem12) && this.ListItem12.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem12 can only have up to 40 characters");
            }

            // ListItem13
            if (!string.IsNullOrEmpty(this.ListItem13) && this.ListItem13.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem13 can only have up to 40 characters");
            }

            // ListItem14
            if (!string.IsNullOrEmpty(this.ListItem14) && this.ListItem14.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem14 can only have up to 40 characters");
            }

            // ListItem15
            if (!string.IsNullOrEmpty(this.ListItem15) && this.ListItem15.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem15 can only have up to 40 characters");
            }

            // ListItem16
            if (!string.IsNullOrEmpty(this.ListItem16) && this.ListItem16.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem16 can only have up to 40 characters");
            }

            // ListItem17
            if (!string.IsNullOrEmpty(this.ListItem17) && this.ListItem17.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem17 can only have up to 40 characters");
            }

            // ListItem18
            if (!string.IsNullOrEmpty(this.ListItem18) && this.ListItem18.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem18 can only have up to 40 characters");
            }

            // ListItem19
            if (!string.IsNullOrEmpty(this.ListItem19) && this.ListItem19.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem19 can only have up to 40 characters");
            }

            // ListItem20
            if (!string.IsNullOrEmpty(this.ListItem20) && this.ListItem20.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ListItem20 can only have up to 40 characters");
            }
            // Reached only when every checked field is within its limit.
            return;
        }
    }

    /// <summary>
    /// A group of custom-field definitions for one table kind.
    /// </summary>
    public class CustomFieldsModel : BaseModel
    {
        #region Constructor Region

        public CustomFieldsModel()
        {
            
           
        }

        #endregion Constructor Region

        /// <summary>
        /// Location has the underlying value 0, so it is the default when Table is never set.
        /// </summary>
        public enum TableEnum
        {
            Location,
            Equipment
        };

        /// <summary>
        /// Left at its default, which is TableEnum.Location.
        /// </summary>
        private TableEnum _table;
        private System.Collections.Generic.List<CustomFieldModel> _items = new System.Collections.Generic.List<CustomFieldModel>();

       
        public TableEnum Table
        { 
            get { return _table;}
            set
            {
                _table = value;
                NotifyPropertyChanged("Table");
                
            }
                
        }

        /// <summary>
        /// Starts as an empty list. The setter replaces the reference but sends no change
        /// notification, unlike Table, so bound views are not told about a new list.
        /// </summary>
        public System.Collections.Generic.List<CustomFieldModel> Items
        {
            get { return _items;}
            set
            {
                _items = value;
            }

        }
        
    }

}
