/*
 * Pairs a document identifier with a name; both start as empty strings and are stored without
 * checks.
 */
using System;

namespace SolveTia
{
	public class AttachedDocumentEntry
	{
		protected String m_szID = "";
		protected String m_szName = "";
		
		public AttachedDocumentEntry()
		{
		}
		
		public String ID {
			get { return this.m_szID; }
			set { this.m_szID = value; }
		}

		[System.ComponentModel.DefaultValue("")]
		public String Name {
			get { return this.m_szName; }
			set { this.m_szName = value; }
		}
	}
}
