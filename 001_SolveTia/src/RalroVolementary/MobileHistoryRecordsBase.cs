/*
 * Keeps an in-memory list of service history records and exposes list-style members that pass
 * straight through to it. Load is a virtual hook that does nothing and reports success, so records
 * appear only after a derived class loads them or a caller adds them. ErrorDetails and
 * SQLWhereClause are plain stored strings for derived loaders to set and use. Each record is a
 * nested plain data object with code, employee, amount, invoice and reference fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalroVolementary
{
    public class MobileHistoryRecordsBase
    {
        protected List<MobileHistoryRecord> m_colHistoryRecords = new List<MobileHistoryRecord>();
        /// <summary>
        /// Read-only to callers through ErrorDetails and stays null until a derived class assigns
        /// it.
        /// </summary>
        protected string m_szErr;

        protected string m_szSQLWhere;

        /// <summary>
        /// Takes customer, location and a record count and returns true without touching the list;
        /// overriding classes do the real loading.
        /// </summary>
        public virtual bool Load(string CustNo, string LocNo, int TopN)
        {
            // In the Default class, there is NO Loading...
            return true;
        }

        public string ErrorDetails
        {
            get
            {
                return m_szErr;
            }
        }

        public string SQLWhereClause
        {
            get
            {
                return m_szSQLWhere;
            }
            set
            {
                m_szSQLWhere = value;
            }
        }

        public void Add(MobileHistoryRecord item)
        {
            m_colHistoryRecords.Add(item);
        }

        /// <summary>
        /// Casts and forwards to the typed overload, so a non-history object throws
        /// InvalidCastException and nothing is added.
        /// </summary>
        public void Add(object item)
        {
            Add((MobileHistoryRecord)item);
        }

        public void Clear()
        {
            m_colHistoryRecords.Clear();
        }

        public bool Contains(MobileHistoryRecord item)
        {
            return m_colHistoryRecords.Contains(item);
        }

        public void CopyTo(MobileHistoryRecord[] array, int arrayIndex)
        {
            m_colHistoryRecords.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return m_colHistoryRecords.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public bool Remove(MobileHistoryRecord item)
        {
            return m_colHistoryRecords.Remove(item);
        }

        public int IndexOf(MobileHistoryRecord item)
        {
            return m_colHistoryRecords.IndexOf(item);
        }

        public void Insert(int index, MobileHistoryRecord item)
        {
            m_colHistoryRecords.Insert(index, item);
        }

        /// <summary>
        /// Reads or replaces a record by position; an index outside 0 to Count - 1 throws
        /// ArgumentOutOfRangeException from the list.
        /// </summary>
        public MobileHistoryRecord this[int index]
        {
            get
            {
                return m_colHistoryRecords[index];
            }
            set
            {
                m_colHistoryRecords[index] = value;
            }
        }

        public void RemoveAt(int index)
        {
            m_colHistoryRecords.RemoveAt(index);
        }

        /// <summary>
        /// Object that stores an individual history record
        /// </summary>
        /// <remarks></remarks>
        public class MobileHistoryRecord
        {
            /// <summary>
            /// Unlike the equipment items, these string fields have no initializer and read as null
            /// until set.
            /// </summary>
            private string m_szCode;

            public string Code
            {
                get
                {
                    return m_szCode;
                }
                set
                {
                    m_szCode = value;
                }
            }
            /// <summary>
            /// An integer here, whereas the equipment item's Counter is a string.
            /// </summary>
            private int m_iCounter;

            public int Counter
            {
                get
                {
                    return m_iCounter;
                }
                set
                {
                    m_iCounter = value;
                }
            }

            private string m_szDescription;

            public string Description
            {
                get
                {
                    return m_szDescription;
                }
                set
                {
                    m_szDescription = value;
                }
            }

            private string m_szEmpNo;

            public string EmpNo
            {
                get
                {
                    return m_szEmpNo;
                }
                set
                {
                    m_szEmpNo = value;
                }
            }

            private double m_dblEPA;

            public double EPA
            {
                get
                {
                    return m_dblEPA;
                }
                set
                {
                    m_dblEPA = value;
                }
            }

            private double m_dlbInvAmount;

            public double InvAmount
            {
                get
                {
                    return m_dlbInvAmount;
                }
                set
                {
                    m_dlbInvAmount = value;
                }
            }

            private DateTime m_dInvDate;

            public DateTime InvDate
            {
                get
                {
                    return m_dInvDate;
                }
                set
                {
                    m_dInvDate = value;
                }
            }

            private string m_szInvoice;

            public string Invoice
            {
                get
                {
                    return m_szInvoice;
                }
                set
                {
                    m_szInvoice = value;
                }
            }

            private string m_szReference;

            public string Reference
            {
                get
                {
                    return m_szReference;
                }
                set
                {
                    m_szReference = value;
                }
            }

        }
    }
}
