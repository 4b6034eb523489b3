/*
 * Holds one service dispatch for mobile invoicing: the job's identity, site and billing addresses,
 * complaints, notes, contacts, priority and signature, plus its status, history, equipment, quote,
 * agreement, subtask, document and tech-hour collections. Most properties wrap protected fields
 * that start as empty strings or false. Read-only properties such as the formatted addresses,
 * DispatchNotesWithUnsent and the ShowContact flags are computed from those fields on every read.
 * Several setters raise change notifications for the properties that depend on them. Each Find
 * method scans its collection, stores the first match in the matching Current property and returns
 * whether one was found, so callers call Find and then read Current.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using MvvmCross.Platform.Core;

namespace SolveTia
{
    public class MobileDispatch : MobileInvoicingBase
    {
        [DefaultValue("")]
        public string User
        {
            get { return m_szUser; }
            set	{ m_szUser = value; }
        }

        [DefaultValue("")]
        public string TechID
        {
            get { return m_szTechID; }
            set { m_szTechID = value; }
        }

        [DefaultValue("")]
        public string Dispatch
        {
            get	{ return m_szDispatch; }
            set { m_szDispatch = value; }
        }

        [DefaultValue("")]
        public string Ctr
        {
            get { return m_szCtr; }
            set	{ m_szCtr = value; }
        }

        public string DispatchID
        {
            // The key is Dispatch and Ctr joined by a colon, so dispatch "D" with counter "C"
            // gives "D:C". When both are empty the result is just ":".
            get { return Dispatch + ":" + Ctr; }
        }

        [DefaultValue(false)]
        public bool Locked
        {
            get	{ return m_bLocked; }
            set { m_bLocked = value; }
        }

        [DefaultValue(false)]
        public bool MarkedToDelete
        {
            get { return m_bMarkedToDelete;	}
            set	{ m_bMarkedToDelete = value; }
        }

        [DefaultValue("")]
        public string FirstName
        {
            get { return m_szFirstName; }
            set	{ m_szFirstName = value; }
        }

        [DefaultValue("")]
        public string LastName
        {
            get { return m_szLastName; }
            set	{ m_szLastName = value; }
        }

        [DefaultValue("")]
        public string Add1
        {
            get { return m_szAdd1; }
            set	{ m_szAdd1 = value; }
        }

        [DefaultValue("")]
        public string Add2
        {
            get { return m_szAdd2; }
            set	{ m_szAdd2 = value; }
        }

        [DefaultValue("")]
        public string City
        {
            get { return m_szCity; }
            set	{ m_szCity = value; }
        }

        [DefaultValue("")]
        public string State
        {
            get { return m_szState; }
            set	{ m_szState = value; }
        }

        [DefaultValue("")]
        public string Zip
        {
            get { return m_szZip; }
            set	{ m_szZip = value; }
        }

        public string CityStateZip
        {
            get
            {
                // With all three parts empty this builds ",  ", which trims to "," and is then
                // cleared to "". If only City is empty, the result keeps its leading comma, for
                // example ", ST 12345".
                string szV = City + ", " + State + " " + Zip;
                szV = szV.Trim();
                if (szV == ",")
                    szV = "";
                return szV;
            }
        }

        public string FormattedAddress
        {
            get
            {
                // Add1 is always followed by a newline, even when it is empty. Add2 gets its own
                // line only when it has text, so there is no blank middle line.
                string szV = Add1 + "\n";
                if (!string.IsNullOrEmpty(Add2))
                    szV += Add2 + "\n";
                szV += CityStateZip;
                return szV;
            }
        }

        [DefaultValue("")]
        public string BillingLocName
        {
            get { return m_szBillingLocName; }
            set	{ m_szBillingLocName = value; }
        }

        [DefaultValue("")]
        public string BillingAdd1
        {
            get { return m_szBillingAdd1; }
            set	{ m_szBillingAdd1 = value; }
        }

        [DefaultValue("")]
        public string BillingAdd2
        {
            get { return m_szBillingAdd2; }
            set	{ m_szBillingAdd2 = value; }
        }

        [DefaultValue("")]
        public string BillingCity
        {
            get { return m_szBillingCity; }
            set	{ m_szBillingCity = value; }
        }

        [DefaultValue("")]
        public string BillingState
        {
            get { return m_szBillingState; }
            set	{ m_szBillingState = value; }
        }

        [DefaultValue("")]
        public string BillingZip
        {
            get { return m_szBillingZip; }
            set	{ m_szBillingZip = value; }
        }

        public string BillingCityStateZip
        {
            get
            {
                // Same rule as CityStateZip: when billing city, state and zip are all empty, the
                // trimmed "," becomes "".
                string szV = BillingCity + ", " + BillingState + " " + BillingZip;
                szV = szV.Trim();
                if (szV == ",")
                    szV = "";
                return szV;
            }
        }

        public string FormattedBillingAddress
        {
            get
            {
                // Builds the billing address the same way as FormattedAddress: line one always
                // ends in a newline, and the second line is added only when it is present.
                string szV = BillingAdd1 + "\n";
                if (!string.IsNullOrEmpty(BillingAdd2))
                    szV += BillingAdd2 + "\n";
                szV += BillingCityStateZip;
                return szV;
            }
        }

        [DefaultValue("")]
        public string BillingEmail
        {
            get { return m_szBillingEmail; }
            set { m_szBillingEmail = value; }
        }

        [DefaultValue("")]
        public string CalledInBy
        {
            get	{ return m_szCalledInBy; }
            set { m_szCalledInBy = value; }
        }

        [DefaultValue("")]
        public string LocationNotes
        {
            get { return m_szLocationNotes; }
            set { m_szLocationNotes = value; }
        }

        [DefaultValue("")]
        public string Complaint1
        {
            get	{ return m_szComplaint1; }
            set { m_szComplaint1 = value; }
        }

        [DefaultValue("")]
        public string Complaint2
        {
            get { return m_szComplaint2; }
            set	{ m_szComplaint2 = value; }
        }

        [DefaultValue("")]
        public string Complaint3
        {
            get	{ return m_szComplaint3; }
            set	{ m_szComplaint3 = value; }
        }

        [DefaultValue("")]
        public string Complaint4
        {
            get { return m_szComplaint4; }
            set	{ m_szComplaint4 = value; }
        }

        [DefaultValue("")]
        public string DispatchNotes
        {
            get { return m_szDispatchNotes; }
            set
            {
                m_szDispatchNotes = value;
                // DispatchNotesWithUnsent is computed from this field, so bound views are told to
                // re-read it as well.
                RaisePropertyChanged(() => DispatchNotes);
                RaisePropertyChanged(() => DispatchNotesWithUnsent);
            }
        }

        public string DispatchNotesWithUnsent
        {
            get 
            {
                // A null DispatchNotes becomes "" here. When unsent notes exist, they follow after
                // a blank line under an "Unsent Notes:" heading. For example, notes "A" with
                // unsent "B" read "A", a blank line, "Unsent Notes:", then "B".
                string szV = string.IsNullOrEmpty(DispatchNotes) ? "" : DispatchNotes;
                if (!string.IsNullOrEmpty(UnsentNotes))
                    szV += Environment.NewLine + Environment.NewLine + "Unsent Notes:" + Environment.NewLine + UnsentNotes;
                return szV; 
            }
        }

        [DefaultValue("")]
        public string UnsentNotes
        {
            get { return m_szUnsentNotes; }
            set
            {
                m_szUnsentNotes = value; 
                // Only the combined text depends on this field, so only DispatchNotesWithUnsent is
                // announced, and no change is raised for UnsentNotes itself.
                RaisePropertyChanged(() => DispatchNotesWithUnsent);
            }
        }

        [DefaultValue(false)]
        public bool Complete
        {
            get { return m_bComplete; }
            set { m_bComplete = value; }
        }

        [DefaultValue("")]
        public string UsageLbl
        {
            get	{ return m_szUsageLbl; }
            set {m_szUsageLbl = value;}
        }

        [DefaultValue("")]
        public string SigCap
        {
            get { return m_szSigCap; }
            set 
            {
                m_szSigCap = value;
                // AcceptanceSignature returns this same value, so both names are announced
                // whenever the signature changes.
                RaisePropertyChanged(() => SigCap);
                RaisePropertyChanged(() => AcceptanceSignature);
            }
        }

        public string AcceptanceSignature
        {
            get { return SigCap; }
        }

        [DefaultValue(false)]
        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        [DefaultValue("")]
        public string Directions
        {
            get { return m_szDirections; }
            set { m_szDirections = value; }
        }

        [DefaultValue("")]
        public string Contact1
        {
            get { return m_szContact1; }
            set { m_szContact1 = value; }
        }

        [DefaultValue("")]
        public string Contact2
        {
            get { return m_szContact2; }
            set { m_szContact2 = value; }
        }

        [DefaultValue("")]
        public string Contact3
        {
            get { return m_szContact3; }
            set { m_szContact3 = value; }
        }

        [DefaultValue("")]
        public string Contact4
        {
            get { return m_szContact4; }
            set { m_szContact4 = value; }
        }

        [DefaultValue("")]
        public string Contact5
        {
            get { return m_szContact5; }
            set { m_szContact5 = value; }
        }

        [DefaultValue("")]
        public string Contact6
        {
            get { return m_szContact6; }
            set { m_szContact6 = value;}
        }

        [DefaultValue("")]
        public string Phone1
        {
            get	{ return m_szPhone1; }
            set { m_szPhone1 = value; }
        }

        [DefaultValue("")]
        public string Phone2
        {
            get { return m_szPhone2; }
            set { m_szPhone2 = value; }
        }

        [DefaultValue("")]
        public string Phone3
        {
            get { return m_szPhone3; }
            set { m_szPhone3 = value; }
        }

        [DefaultValue("")]
        public string Phone4
        {
            get { return m_szPhone4; }
            set { m_szPhone4 = value; }
        }

        [DefaultValue("")]
        public string Phone5
        {
            get { return m_szPhone5; }
            set { m_szPhone5 = value; }
        }

        [DefaultValue("")]
        public string Phone6
        {
            get { return m_szPhone6; }
            set { m_szPhone6 = value; }
        }

        [DefaultValue("")]
        public string Email1
        {
            get	{ return m_szEmail1; }
            set { m_szEmail1 = value; }
        }

        [DefaultValue("")]
        public string Email2
        {
            get { return m_szEmail2; }
            set { m_szEmail2 = value; }
        }

        [DefaultValue("")]
        public string Email3
        {
            get { return m_szEmail3; }
            set { m_szEmail3 = value; }
        }

        [DefaultValue("")]
        public string Email4
        {
            get { return m_szEmail4; }
            set { m_szEmail4 = value; }
        }

        [DefaultValue("")]
        public string Email5
        {
            get { return m_szEmail5; }
            set { m_szEmail5 = value; }
        }

        [DefaultValue("")]
        public string Email6
        {
            get { return m_szEmail6; }
            set { m_szEmail6 = value; }
        }

        public bool ShowContact1
        {
            get
            {
                // A contact slot is shown when any one of its name, phone or email has text. Slots
                // 2 to 6 below follow the same rule with their own fields.
                return !string.IsNullOrEmpty(Contact1) || !string.IsNullOrEmpty(Phone1) || !string.IsNullOrEmpty(Email1);
            }
        }

        public bool ShowContact2
        {
            get
            {
                return !string.IsNullOrEmpty(Contact2) || !string.IsNullOrEmpty(Phone2) || !string.IsNullOrEmpty(Email2);
            }
        }

        public bool ShowContact3
        {
            get
            {
                return !string.IsNullOrEmpty(Contact3) || !string.IsNullOrEmpty(Phone3) || !string.IsNullOrEmpty(Email3);
            }
        }

        public bool ShowContact4
        {
            get
            {
                return !string.IsNullOrEmpty(Contact4) || !string.IsNullOrEmpty(Phone4) || !string.IsNullOrEmpty(Email4);
            }
        }

        public bool ShowContact5
        {
            get
            {
                return !string.IsNullOrEmpty(Contact5) || !string.IsNullOrEmpty(Phone5) || !string.IsNullOrEmpty(Email5);
            }
        }

        public bool ShowContact6
        {
            get
            {
                return !string.IsNullOrEmpty(Contact6) || !string.IsNullOrEmpty(Phone6) || !string.IsNullOrEmpty(Email6);
            }
        }

        [DefaultValue("")]
        public string Priority
        {
            get { return m_szPriority; }
            set
            {
                m_szPriority = value;
            }
        }

        public bool HasPriority
        {
            // Reads the backing field directly, so it is true for any non-empty priority string,
            // including whitespace.
            get { return !string.IsNullOrEmpty(m_szPriority); }
        }

        [DefaultValue(0)]
        public int PriorityColor
        {
            get { return m_iPriorityColor; }
            set
            {
                m_iPriorityColor = value;
            }
        }

        /// <summary>
        /// Runs the base clean-up first, then replaces each empty collection with null. The
        /// collection getters then report their DefaultValue(null). After this call, FindHistory,
        /// FindEquipment, FindServiceAgreement, FindAttachedDocument, AddStatusEntry,
        /// ProcessEquipmentListResults and EquipmentChanged need a non-null collection, because
        /// foreach, Add or Where on a nulled collection throws NullReferenceException or
        /// ArgumentNullException. The attached and not-attached equipment lists are left untouched.
        /// </summary>
        public override void NullEmptyCollections()
        {
            base.NullEmptyCollections();

            if (m_listStatus != null && m_listStatus.Count == 0)
                m_listStatus = null;
            if (m_listHistory != null && m_listHistory.Count == 0)
                m_listHistory = null;
            if (m_listEquipment != null && m_listEquipment.Count == 0)
                m_listEquipment = null;
            if (m_listQuotes != null && m_listQuotes.Count == 0)
                m_listQuotes = null;
            if (m_listServiceAgreements != null && m_listServiceAgreements.Count == 0)
                m_listServiceAgreements = null;
            if (m_listSubtasks != null && m_listSubtasks.Count == 0)
                m_listSubtasks = null;
            if (m_listDocuments != null && m_listDocuments.Count == 0)
                m_listDocuments = null;
            if (m_listTechInvoiceHours != null && m_listTechInvoiceHours.Count == 0)
                m_listTechInvoiceHours = null;
        }

        [DefaultValue("")]
        public string Status
        {
            get { return m_szStatus; }
            set
            {
                m_szStatus = value;
                // Only Status itself is announced. No derived property in this class reads it.
                RaisePropertyChanged(() => Status);
            }
        }

        [DefaultValue(null)]
        public List<StatusEntry> StatusEntries { get { return m_listStatus; } }

        [DefaultValue(null)]
        public StatusEntry CurrentStatusEntry
        {
            get { return m_objCurrentStatusEntry; }
            set
            {
                m_objCurrentStatusEntry = value;
                RaisePropertyChanged(() => CurrentStatusEntry);
            }
        }

        public void AddStatusEntry(string szStatus, DateTime dtDate, bool bSent)
        {
            // The new entry becomes the current entry by writing the backing field, so no
            // CurrentStatusEntry change notification is raised, unlike the property setter.
            m_objCurrentStatusEntry = new StatusEntry();
            m_objCurrentStatusEntry.Status = szStatus;
            m_objCurrentStatusEntry.Date = dtDate;
            m_objCurrentStatusEntry.Sent = bSent;
            // The entry is appended, so StatusEntries stays in the order the calls were made.
            // Duplicates are not checked.
            m_listStatus.Add(m_objCurrentStatusEntry);
        }

        [DefaultValue(null)]
        public List<HistoryEntry> History { get { return m_listHistory; } }

        [DefaultValue(null)]
        public HistoryEntry CurrentHistoryEntry
        {
            get { return m_objCurrentHistoryEntry; }
            set { m_objCurrentHistoryEntry = value; }
        }

        public bool FindHistory(Guid guidListID)
        {
            // The scan stops at the first entry whose ListID matches. On a miss, the current entry
            // keeps whatever value it had before.
            foreach (HistoryEntry entry in m_listHistory)
            {
                if (entry.ListID == guidListID)
                {
                    m_objCurrentHistoryEntry = entry;
                    return (true);
                }
            }
            return false;
        }

        [DefaultValue(null)]
        public ObservableCollection<EquipmentEntry> Equipment { get { return m_listEquipment; } }


        /// <summary>
        /// These two lists are snapshots of Equipment taken by EquipmentChanged. Changes to the
        /// observable Equipment collection do not update them until EquipmentChanged runs again.
        /// </summary>
        private List<EquipmentEntry> m_attachedEquipment = new List<EquipmentEntry>();
        public List<EquipmentEntry> AttachedEquipment { get { return m_attachedEquipment; } }

        private List<EquipmentEntry> m_notAttachedEquipment = new List<EquipmentEntry>();
        public List<EquipmentEntry> NotAttachedEquipment { get { return m_notAttachedEquipment; } }

        public void EquipmentChanged()
        {
            // Both lists are rebuilt as new List instances instead of being edited in place.
            // Anyone holding a reference to the previous list keeps the old contents, which is why
            // both property changes are raised afterwards.
            m_attachedEquipment = Equipment.Where(e => e.Attached == true).ToList();
            m_notAttachedEquipment = Equipment.Where(e => e.Attached == false).ToList();
            this.RaisePropertyChanged(() => AttachedEquipment);
            this.RaisePropertyChanged(() => NotAttachedEquipment);
        }

        public EquipmentEntry CurrentEquipmentEntry
        {
            get { return m_objCurrentEquipmentEntry; }
            set { m_objCurrentEquipmentEntry = value; }
        }

        public bool FindEquipment(Guid guidListID)
        {
            // Same first-match rule as FindHistory, keyed on ListID. The current equipment entry
            // is left unchanged when nothing matches.
            foreach (EquipmentEntry entry in m_listEquipment)
            {
                if (entry.ListID == guidListID)
                {
                    m_objCurrentEquipmentEntry = entry;
                    return (true);
                }
            }
            return false;
        }

        public void ProcessEquipmentListResults(List<EquipmentEntry> list)
        {
            /* Remove entries from Equipment that have a Counter and no changes have been made to them */
            List<EquipmentEntry> remove = new List<EquipmentEntry>();
            // Entries to drop are gathered first and removed in a second loop. Removing them while
            // enumerating m_listEquipment would throw InvalidOperationException. Entries with an
            // empty Counter, or with local changes, are kept.
            foreach (EquipmentEntry entry in m_listEquipment)
            {
                if (!string.IsNullOrEmpty(entry.Counter) && !entry.Modified)
                    remove.Add(entry);
            }
            foreach (EquipmentEntry entry in remove)
                m_listEquipment.Remove(entry);

            /* Add equipment entries that are not already there */
            foreach (EquipmentEntry entry in list)
            {
                bool bFound = false;
                // An incoming entry is skipped when any remaining entry has the same Counter.
                // Modified entries survive the removal step, so their local copy wins over the
                // incoming one. A repeated Counter in the incoming list is added only once,
                // because the first copy is already in m_listEquipment when the second is checked.
                foreach (EquipmentEntry entry2 in m_listEquipment)
                {
                    if (entry2.Counter == entry.Counter)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                    m_listEquipment.Add(entry);
            }

            // The attached and not-attached snapshots are rebuilt only here, after all removals
            // and additions are done.
            EquipmentChanged();
        }

        [DefaultValue(null)]
        public ObservableCollection<MobileQuote> Quotes { get { return m_listQuotes; } }

        [DefaultValue(null)]
        public List<ServiceAgreementEntry> ServiceAgreements { get { return m_listServiceAgreements; } }

        public ServiceAgreementEntry CurrentServiceAgreementEntry
        {
            get { return m_objCurrentServiceAgreementEntry; }
            set { m_objCurrentServiceAgreementEntry = value; }
        }

        public bool FindServiceAgreement(string szNumber)
        {
            // Matches on Number with ordinary string equality, stops at the first hit and sets the
            // current agreement. A miss leaves the current agreement unchanged.
            foreach (ServiceAgreementEntry entry in m_listServiceAgreements)
            {
                if (entry.Number == szNumber)
                {
                    m_objCurrentServiceAgreementEntry = entry;
                    return (true);
                }
            }
            return false;
        }

        [DefaultValue(null)]
        public List<SubtasksEntry> Subtasks { get { return m_listSubtasks; } }

        [DefaultValue(null)]
        public ObservableCollection<AttachedDocumentEntry> AttachedDocuments { get { return m_listDocuments; } }

        public AttachedDocumentEntry CurrentAttachedDocumentEntry
        {
            get { return m_objCurrentAttachedDocumentEntry; }
            set { m_objCurrentAttachedDocumentEntry = value; }
        }

        public bool FindAttachedDocument(string szID)
        {
            // Matches on ID and stops at the first hit. A miss returns false and leaves the
            // current document as it was.
            foreach (AttachedDocumentEntry entry in m_listDocuments)
            {
                if (entry.ID == szID)
                {
                    m_objCurrentAttachedDocumentEntry = entry;
                    return (true);
                }
            }
            return false;
        }

        [DefaultValue(0.0)]
        public double TotalLaborHours { get { return m_dblTotalLaborHours; } set { m_dblTotalLaborHours = value; } }

        [DefaultValue(0.0)]
        public double TotalOTHours { get { return m_dblTotalOTHours; } set { m_dblTotalOTHours = value; } }

        [DefaultValue(null)]
        public List<TechInvoiceHourEntry> TechInvoiceHours { get { return m_listTechInvoiceHours; } }

        /// <summary>
        /// A plain row of per-tech hours, with regular hours and overtime kept apart. It has no
        /// behaviour of its own.
        /// </summary>
        public class TechInvoiceHourEntry
        {
            public string Tech { get; set; }
            public string Name { get; set; }
            public double Hours { get; set; }
            public double Overtime { get; set; }
        }
        [DefaultValue(0)]
        public double Prepayment { get; set; }

        public override double GetPaymentTotal()
        {
            // The total is the base payment total plus the prepayment, so a prepayment of 0 leaves
            // the base figure as it is.
            return base.GetPaymentTotal() + Prepayment;
        }
        [DefaultValue(false)]
        public bool IsDownloaded { get; set; }

        public void CopyFrom(MobileDispatch disp)
        {
            try
            {
                // Only the identity, status, completion flag and hour totals are copied at this
                // level. Addresses, notes, contacts and collections are not copied. The copy goes
                // through the property setters, so assigning Status raises its change
                // notification.
                Dispatch = disp.Dispatch;
                Ctr = disp.Ctr;
                Status = disp.Status;
                Complete = disp.Complete;
                TotalLaborHours = disp.TotalLaborHours;
                TotalOTHours = disp.TotalOTHours;
                
                /* Copy Invoicing Base data */
                base.CopyFrom(disp);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override int CompareTo(object obj)
        {
            try
            {
                MobileDispatch disp = (MobileDispatch)(obj);
                // Each side's promised date and time strings are joined with a space and parsed. A
                // value that does not parse becomes DateTime.MaxValue, so those dispatches sort
                // after every dated one.
                string szDateTime = m_szPromDate + " " + m_szPromTime;
                string szDateTime2 = disp.PromDate + " " + disp.PromTime;
                DateTime result, result2;
                if (!DateTime.TryParse(szDateTime, out result))
                    result = DateTime.MaxValue;
                if (!DateTime.TryParse(szDateTime2, out result2))
                    result2 = DateTime.MaxValue;

                // The fixed-width, zero-padded yyyy-MM-dd HH:mm:ss text sorts the same as the
                // times themselves, and the priority is appended as a tie-breaker. For example,
                // two dispatches with the same time and priorities "1" and "2" order with "1"
                // first. The priority is compared as text, so "10" sorts before "9".
                var dateStr = result.ToString("yyyy-MM-dd HH:mm:ss") + m_szPriority;
                var date2Str = result2.ToString("yyyy-MM-dd HH:mm:ss") + disp.Priority;

                return string.Compare(dateStr, date2Str);
            }
            catch {
                // Any failure returns 0, so the pair is treated as equal. This covers an obj that
                // is not a MobileDispatch, which throws InvalidCastException, and a null obj,
                // which throws NullReferenceException when disp.PromDate is read.
                return 0;
            }
        }

        #region Member variables
        /// <summary>
        /// String fields start as "" rather than null, so the computed address and notes properties
        /// concatenate without null checks until a caller assigns null.
        /// </summary>
        protected string m_szUser = "";
        protected string m_szTechID = "";
        protected string m_szDispatch = "";
        protected string m_szCtr = "";

        protected string m_szFirstName = "";
        protected string m_szLastName = "";
        protected string m_szAdd1 = "";
        protected string m_szAdd2 = "";
        protected string m_szCity = "";
        protected string m_szState = "";
        protected string m_szZip = "";

        protected string m_szBillingLocName = "";
        protected string m_szBillingAdd1 = "";
        protected string m_szBillingAdd2 = "";
        protected string m_szBillingCity = "";
        protected string m_szBillingState = "";
        protected string m_szBillingZip = "";
        protected string m_szBillingEmail = "";

        protected string m_szCalledInBy = "";
        protected string m_szLocationNotes = "";

        protected string m_szComplaint1 = "";
        protected string m_szComplaint2 = "";
        protected string m_szComplaint3 = "";
        protected string m_szComplaint4 = "";
        protected string m_szDispatchNotes = "";
        protected string m_szUnsentNotes = "";
        protected string m_szUsageLbl = "";
        protected string m_szSigCap = "";

        protected string m_szDirections = "";

        protected string m_szContact1 = "";
        protected string m_szContact2 = "";
        protected string m_szContact3 = "";
        protected string m_szContact4 = "";
        protected string m_szContact5 = "";
        protected string m_szContact6 = "";
        protected string m_szPhone1 = "";
        protected string m_szPhone2 = "";
        protected string m_szPhone3 = "";
        protected string m_szPhone4 = "";
        protected string m_szPhone5 = "";
        protected string m_szPhone6 = "";
        protected string m_szEmail1 = "";
        protected string m_szEmail2 = "";
        protected string m_szEmail3 = "";
        protected string m_szEmail4 = "";
        protected string m_szEmail5 = "";
        protected string m_szEmail6 = "";

        protected string m_szPriority = "";
        protected int m_iPriorityColor = 0;

        protected string m_szStatus = "";

        protected bool m_bLocked = false;
        protected bool m_bMarkedToDelete = false;
        protected bool m_bComplete = false;
        protected bool m_bModified = false;

        /// <summary>
        /// Every collection starts empty but not null, so the Find, Add and equipment methods work
        /// until NullEmptyCollections replaces empty ones with null.
        /// </summary>
        protected List<StatusEntry> m_listStatus = new List<StatusEntry>();
        protected StatusEntry m_objCurrentStatusEntry = null;

        protected List<HistoryEntry> m_listHistory = new List<HistoryEntry>();
        protected HistoryEntry m_objCurrentHistoryEntry = null;

        /// <summary>
        /// Equipment, quotes and documents use ObservableCollection, so bound views see additions
        /// and removals. The other collections are plain lists and raise no notifications.
        /// </summary>
        protected ObservableCollection<EquipmentEntry> m_listEquipment = new ObservableCollection<EquipmentEntry>();
        protected EquipmentEntry m_objCurrentEquipmentEntry = null;

        protected ObservableCollection<MobileQuote> m_listQuotes = new ObservableCollection<MobileQuote>();

        protected List<ServiceAgreementEntry> m_listServiceAgreements = new List<ServiceAgreementEntry>();
        protected ServiceAgreementEntry m_objCurrentServiceAgreementEntry = null;

        protected List<SubtasksEntry> m_listSubtasks = new List<SubtasksEntry>();
        protected ObservableCollection<AttachedDocumentEntry> m_listDocuments = new ObservableCollection<AttachedDocumentEntry>();
        protected AttachedDocumentEntry m_objCurrentAttachedDocumentEntry = null;
        protected double m_dblTotalLaborHours = 0.0;
        protected double m_dblTotalOTHours = 0.0;
        protected List<TechInvoiceHourEntry> m_listTechInvoiceHours = new List<TechInvoiceHourEntry>();
        #endregion // Member variables
    }
}
