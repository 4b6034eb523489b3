/*
 * Represents one equipment record for MvvmCross binding. Identity and descriptive setters raise
 * change notifications. Name and Description are computed from other fields, so each setter also
 * notifies the computed property that reads it. Counter, Invoice, Modified, Attached, the custom
 * slots, Code, Master, SortCode and Source raise no notifications at all. CopyFrom pulls every
 * stored field from another entry and upper-cases Model and Serial on the way.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace SolveTia
{
    public class EquipmentEntry : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Each instance gets a fresh GUID at construction. CopyFrom overwrites it with the
        /// source's, so a copy shares its original's ListID.
        /// </summary>
        protected Guid m_guidListID = System.Guid.NewGuid();
        protected String m_szCounter = "";
        protected String m_szInvoice = "";
        /// <summary>
        /// Nothing in this class sets Modified or Attached itself; they change only through their
        /// setters or CopyFrom.
        /// </summary>
        protected Boolean m_bModified;
        protected Boolean m_bAttached;
        protected String m_szMfg = "";
        protected String m_szModel = "";
        protected String m_szSerial = "";
        protected String m_szInstall = "";
        protected String m_szWarranty = "";
        protected String m_szEquipLoc = "";
        protected String m_szEqType = "";
        protected String m_szID = "";
        protected String m_szNotes = "";
        protected String m_szSerAgrNo = "";
        protected String m_szCustom1 = "";
        protected String m_szCustom2 = "";
        protected String m_szCustom3 = "";
        protected String m_szCustom4 = "";
        protected String m_szCustom5 = "";
        protected String m_szCustom6 = "";
        protected String m_szCustom7 = "";
        protected String m_szCustom8 = "";
        protected String m_szCode = "";
        protected String m_szMaster = "";
        protected String m_szSortCode = "";
        protected String m_szSource = "";

        public EquipmentEntry()
        {
        }

        public Guid ListID
        {
            get { return this.m_guidListID; }
            set { this.m_guidListID = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public Boolean Modified
        {
            get { return this.m_bModified; }
            set { this.m_bModified = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Counter
        {
            get { return this.m_szCounter; }
            set { this.m_szCounter = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Invoice
        {
            get { return this.m_szInvoice; }
            set { this.m_szInvoice = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public Boolean Attached
        {
            get { return this.m_bAttached; }
            set { this.m_bAttached = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Mfg
        {
			get { return this.m_szMfg; }
			set
			{
				this.m_szMfg = value;
				this.RaisePropertyChanged(() => this.Mfg);
                // Name concatenates Mfg and Model, so changing either must also notify Name.
                this.RaisePropertyChanged(() => this.Name);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Model
        {
			get { return this.m_szModel; }
			set
			{
				this.m_szModel = value;
				this.RaisePropertyChanged(() => this.Model);
                this.RaisePropertyChanged(() => this.Name);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Serial
        {
			get { return this.m_szSerial; }
			set
			{
				this.m_szSerial = value;
				this.RaisePropertyChanged(() => this.Serial);
                // Description picks from ID, Serial, Warranty, Install and Notes, so each of those
                // setters raises Description too.
                this.RaisePropertyChanged(() => this.Description);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Install
        {
			get { return this.m_szInstall; }
			set
			{
				this.m_szInstall = value;
				this.RaisePropertyChanged(() => this.Install);
                this.RaisePropertyChanged(() => this.Description);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Warranty
        {
			get { return this.m_szWarranty; }
			set
			{
				this.m_szWarranty = value;
				this.RaisePropertyChanged(() => this.Warranty);
                this.RaisePropertyChanged(() => this.Description);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public String EquipLoc
        {
			get { return this.m_szEquipLoc; }
			set
			{
				this.m_szEquipLoc = value;
				// EquipLoc feeds neither Name nor Description, so only its own change is raised.
				this.RaisePropertyChanged(() => this.EquipLoc);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public String EqType
        {
			get { return this.m_szEqType; }
			set
			{
				this.m_szEqType = value;
				this.RaisePropertyChanged(() => this.EqType);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public String ID
        {
			get { return this.m_szID; }
			set
			{
				// ID ranks first in Description, so any non-empty ID hides the serial, warranty,
				// install and notes text there.
				this.m_szID = value;
				this.RaisePropertyChanged(() => this.ID);
                this.RaisePropertyChanged(() => this.Description);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Notes
        {
			get { return this.m_szNotes; }
			set
			{
				// Notes reaches Description only when ID, Serial, Warranty and Install are all
				// empty, yet the setter notifies every time.
				this.m_szNotes = value;
				this.RaisePropertyChanged(() => this.Notes);
                this.RaisePropertyChanged(() => this.Description);
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public String SerAgrNo
        {
			get { return this.m_szSerAgrNo; }
			set
			{
				// SerAgrNo notifies only itself, because neither Name nor Description reads it.
				this.m_szSerAgrNo = value;
				this.RaisePropertyChanged(() => this.SerAgrNo);
            }
        }

		/// <summary>
		/// Custom1 through Custom8 and the properties after them are plain fields with no change
		/// notification.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
        public String Custom1
        {
            get { return this.m_szCustom1; }
            set { this.m_szCustom1 = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Custom2
        {
            get { return this.m_szCustom2; }
            set { this.m_szCustom2 = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Custom3
        {
            get { return this.m_szCustom3; }
            set { this.m_szCustom3 = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Custom4
        {
            get { return this.m_szCustom4; }
            set { this.m_szCustom4 = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Custom5
        {
            get { return this.m_szCustom5; }
            set { this.m_szCustom5 = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Custom6
        {
            get { return this.m_szCustom6; }
            set { this.m_szCustom6 = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Custom7
        {
            get { return this.m_szCustom7; }
            set { this.m_szCustom7 = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Custom8
        {
            get { return this.m_szCustom8; }
            set { this.m_szCustom8 = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Code
        {
            get { return this.m_szCode; }
            set { this.m_szCode = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Master
        {
            get { return this.m_szMaster; }
            set { this.m_szMaster = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String SortCode
        {
            get { return this.m_szSortCode; }
            set { this.m_szSortCode = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public String Source
        {
			get { return this.m_szSource; }
			set { this.m_szSource = value; }
		}

		/// <summary>
		/// Always joins with one space, so both parts empty gives " ". One part empty leaves a
		/// stray space, e.g. Mfg "AB" and Model "" give "AB ". A null part concatenates as empty,
		/// so the result is never null.
		/// </summary>
		public String Name
		{
			get { return this.Mfg + " " + this.Model; }
		}

		public String Description
		{
			get
			{
				// The first non-empty field wins, in the order ID, Serial, Warranty, Install; e.g.
				// ID "" and Serial "77" give "s/n 77" even when Warranty is set. With all four
				// empty it falls back to at most the first 200 characters of Notes. A
				// 350-character note is cut to 200, an empty one yields "", and a null Notes
				// throws.
				if (!String.IsNullOrEmpty(this.ID))
					return "id " + this.ID;
				else if (!String.IsNullOrEmpty(this.Serial))
					return "s/n " + this.Serial;
				else if (!String.IsNullOrEmpty(this.Warranty))
					return "warranty " + this.Warranty;
				else if (!String.IsNullOrEmpty(this.Install))
					return "installed " + this.Install;
				else
					return this.Notes.Substring(0, Math.Min(200, this.Notes.Length));
			}
		}

		/// <summary>
		/// Assigns through the public setters, so every notifying property raises its events, and
		/// Name and Description fire several times during one copy. The source's Model and Serial
		/// must be non-null because ToUpper is called on them. ListID and Modified are copied too,
		/// so the target takes the source's identity and flag instead of keeping its own.
		/// </summary>
		public void CopyFrom(EquipmentEntry equip)
        {
            this.Attached = equip.Attached;
            this.Code = equip.Code;
            this.Counter = equip.Counter;
            this.Custom1 = equip.Custom1;
            this.Custom2 = equip.Custom2;
            this.Custom3 = equip.Custom3;
            this.Custom4 = equip.Custom4;
            this.Custom5 = equip.Custom5;
            this.Custom6 = equip.Custom6;
            this.Custom7 = equip.Custom7;
            this.Custom8 = equip.Custom8;
            this.Invoice = equip.Invoice;
            this.ListID = equip.ListID;
            this.Master = equip.Master;
            this.Modified = equip.Modified;
            this.EqType = equip.EqType;
            this.EquipLoc = equip.EquipLoc;
            this.ID = equip.ID;
            this.Install = equip.Install;
            this.Mfg = equip.Mfg;
            // Only Model and Serial are put in upper case, using the current culture; Mfg and the
            // other fields are copied as they are.
            this.Model = equip.Model.ToUpper();
            this.Notes = equip.Notes;
            this.SerAgrNo = equip.SerAgrNo;
            this.Serial = equip.Serial.ToUpper();
            this.Warranty = equip.Warranty;
            this.SortCode = equip.SortCode;
            this.Source = equip.Source;
        }
    }
}
