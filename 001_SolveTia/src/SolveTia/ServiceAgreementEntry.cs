/*
 * Holds a service agreement's number, type, notes and its dates, all kept as plain strings with no
 * parsing; AgreementID and ToString both hand back Number.
 */
namespace SolveTia
{
    /// <summary>
    /// Does not derive from MvxNotifyPropertyChanged, so bound views are not told when a property
    /// changes.
    /// </summary>
    public class ServiceAgreementEntry
    {
        /// <summary>
        /// Read-only alias of Number; there is no separate ID field to keep in step.
        /// </summary>
        public string AgreementID
        {
            get { return Number; }
        }

        /// <summary>
        /// Empty by default; XmlSerializer leaves the member out while it still equals the empty
        /// default.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Number
        {
            get { return m_szNumber; }
            set
            {
                m_szNumber = value;
            }
        }
        protected string m_szNumber = "";

        [System.ComponentModel.DefaultValue("")]
        public string Type
        {
            get { return m_szType; }
            set
            {
                m_szType = value;
            }
        }
        protected string m_szType = "";

        /// <summary>
        /// The date-like properties from here on are strings taken as given, so sorting or
        /// comparing them goes by text, not by calendar, and no format is checked.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string ExpireDate
        {
            get { return m_szExpireDate; }
            set
            {
                m_szExpireDate = value;
            }
        }
        protected string m_szExpireDate = "";

        [System.ComponentModel.DefaultValue("")]
        public string LastServiced
        {
            get { return m_szLastServiced; }
            set
            {
                m_szLastServiced = value;
            }
        }
        protected string m_szLastServiced = "";

        [System.ComponentModel.DefaultValue("")]
        public string OriginalContract
        {
            get { return m_szOriginalContract; }
            set
            {
                m_szOriginalContract = value;
            }
        }
        protected string m_szOriginalContract = "";

        [System.ComponentModel.DefaultValue("")]
        public string RenewDate
        {
            get { return m_szRenewDate; }
            set
            {
                m_szRenewDate = value;
            }
        }
        protected string m_szRenewDate = "";

        /// <summary>
        /// ContractPeriod is also a string; this class implies no unit or format for it.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string ContractPeriod
        {
            get { return m_szContractPeriod; }
            set
            {
                m_szContractPeriod = value;
            }
        }
        protected string m_szContractPeriod = "";

        [System.ComponentModel.DefaultValue("")]
        public string LastInvoiced
        {
            get { return m_szLastInvoiced; }
            set
            {
                m_szLastInvoiced = value;
            }
        }
        protected string m_szLastInvoiced = "";

        [System.ComponentModel.DefaultValue("")]
        public string LastPaid
        {
            get { return m_szLastPaid; }
            set
            {
                m_szLastPaid = value;
            }
        }
        protected string m_szLastPaid = "";

        [System.ComponentModel.DefaultValue("")]
        public string NextService
        {
            get { return m_szNextService; }
            set
            {
                m_szNextService = value;
            }
        }
        protected string m_szNextService = "";

        [System.ComponentModel.DefaultValue("")]
        public string Notes
        {
            get { return m_szNotes; }
            set
            {
                m_szNotes = value;
            }
        }
        protected string m_szNotes = "";

        /// <summary>
        /// Anything that formats the entry through ToString, such as string interpolation, shows
        /// its agreement number.
        /// </summary>
        public override string ToString()
        {
            return Number;
        }
    }
}
