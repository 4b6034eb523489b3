/*
 * Holds one history record as strings: invoice, code, invoice date, description, EPA, reference
 * and employee, plus a GUID list identifier. InvDate is kept as text, so nothing here parses or
 * validates it, and whatever format the caller supplies is kept.
 */
using System;

namespace SolveTia
{
	//	History entry object
	public class HistoryEntry
	{
		/// <summary>
		/// Every instance generates its own GUID, so two entries built from the same data still
		/// differ by ListID unless it is set explicitly.
		/// </summary>
		protected Guid m_guidListID = System.Guid.NewGuid();
		protected String m_szInvoice = "";
		protected String m_szCode = "";
		protected String m_szInvDate = "";
		protected String m_szDescription = "";
		protected String m_szEPA = "";
		protected String m_szReference = "";
		protected String m_szEmployee = "";
		
		public HistoryEntry()
		{
		}
		
		public Guid ListID
		{
			get { return this.m_guidListID; }
			set { this.m_guidListID = value; }
		}

		[System.ComponentModel.DefaultValue("")]
		public String Invoice {
			get { return this.m_szInvoice; }
			set { this.m_szInvoice = value; }
		}
		
		[System.ComponentModel.DefaultValue("")]
		public String Code {
			get { return this.m_szCode; }
			set { this.m_szCode = value; }
		}

		[System.ComponentModel.DefaultValue("")]
		public String InvDate {
			get { return this.m_szInvDate; }
			set { this.m_szInvDate = value; }
		}

		[System.ComponentModel.DefaultValue("")]
		public String Description {
			get { return this.m_szDescription; }
			set { this.m_szDescription = value; }
		}

		[System.ComponentModel.DefaultValue("")]
		public String EPA {
			get { return this.m_szEPA; }
			set { this.m_szEPA = value; }
		}

		[System.ComponentModel.DefaultValue("")]
		public String Reference {
			get { return this.m_szReference; }
			set { this.m_szReference = value; }
		}

		[System.ComponentModel.DefaultValue("")]
		public String Employee {
			get { return this.m_szEmployee; }
			set { this.m_szEmployee = value; }
		}
	}
}
