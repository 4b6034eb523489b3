/*
 * Describes a part built from sub-parts as a part number plus a list of component lines, each with
 * an ID, sub-part, quantity and description. Load, Save and CalculateCost are virtual hooks that
 * do nothing here, so the calculated cost and price read zero until a derived class sets the
 * protected fields. Components can be added from separate values, from a ready item or from an
 * untyped object, and read or removed by position.
 */
using System;
using System.Collections.Generic;

namespace RalroVolementary
{
    public class MobileInventoryAssemblyBase
    {
        protected List<MobileInventoryAssemblyItem> m_AssemblyItems = new List<MobileInventoryAssemblyItem>();
        protected string m_Part = "";
        /// <summary>
        /// Exposed read-only as CalculatedAverageCost and CalculatedBasePrice; only derived code
        /// can set them.
        /// </summary>
        protected double m_AverageCost;
        protected double m_BasePrice;

        public string Part
        {
            get
            {
                return m_Part;
            }
            set
            {
               
                    m_Part = value;
                
            }
        }

        public double CalculatedAverageCost
        {
            get
            {
                return m_AverageCost;
            }
        }

        public double CalculatedBasePrice
        {
            get
            {
                return m_BasePrice;
            }
        }
        
        public void Dispose()
        {
            m_AssemblyItems.Clear();
        }

        /// <summary>
        /// Empties the component list only; the part number and calculated cost and price keep
        /// their values.
        /// </summary>
        public void Clear()
        {

            m_AssemblyItems.Clear();

        }

        public virtual void Load(string szPart)
        {

        }

        public virtual void Save()
        {
            // to be overridden
        }


        /// <summary>
        /// Builds a new component line from separate values and appends it; duplicates are not
        /// checked, so the same sub-part can appear more than once.
        /// </summary>
        public void Add(string szSubPart, double dblQuantity, string szDesc, string szItemID)
        {
           
            MobileInventoryAssemblyItem objNewVal = new MobileInventoryAssemblyItem();
            objNewVal.ID = szItemID;
            objNewVal.Description = szDesc;
            objNewVal.SubPart = szSubPart;
            objNewVal.Quantity = dblQuantity;
            m_AssemblyItems.Add(objNewVal);
        }

        public void Add(MobileInventoryAssemblyItem objInvenAssembly)
        {
            m_AssemblyItems.Add(objInvenAssembly);
        }

        /// <summary>
        /// The cast throws InvalidCastException for any object that is not a component line.
        /// </summary>
        public void Add(object objInvenAssembly)
        {
            Add((MobileInventoryAssemblyItem)objInvenAssembly);
        }

        public int Count
        {
            get
            {
               
                return m_AssemblyItems.Count;
            }
        }

        public MobileInventoryAssemblyItem Item(int index)
        {
            return m_AssemblyItems[index];
        }

        public void Remove(int index)
        {
            m_AssemblyItems.RemoveAt(index);
        }

        public virtual void CalculateCost()
        {
           
        }

        public bool ContainsListCollection
        {
            get
            {
               return true;
                
            }
        }

        /// <summary>
        /// Returns the live component list, so changes made through it change this assembly.
        /// </summary>
        public System.Collections.IList GetList()
        {
            return m_AssemblyItems;
        }

    }

    public class MobileInventoryAssemblyItem : IComparable
    {
        private string m_iId = "";
        private string m_szSubPart = "";
        private double m_dblQuantity;
        private string m_szDesc = "";

        public string ID
        {
            get
            {
                return m_iId;
            }
            set
            {
                m_iId = value;
            }
        }

        public string SubPart
        {
            get
            {
                return m_szSubPart;
            }
            set
            {
                m_szSubPart = value;
            }
        }

        public double Quantity
        {
            get
            {
                return m_dblQuantity;
            }
            set
            {
                m_dblQuantity = value;
            }
        }

        public string Description
        {
            get
            {
                return m_szDesc;
            }
            set
            {
                m_szDesc = value;
            }
        }

        // IComparable
        public int CompareTo(Object obj)
        {
            int RV = 0;
            // Compares this ID against the other's, so sorting orders components by ID from lowest
            // to highest; a null or non-component argument throws NullReferenceException.
            RV = string.Compare(ID, (obj as MobileInventoryAssemblyItem).ID);
            return RV;
        }
    }

}
