/*
 * Records one status text with its date and a sent flag; Date starts at DateTime.MinValue and
 * Status at "" until assigned.
 */
using System;
using System.ComponentModel;

namespace SolveTia
{
	public class StatusEntry
	{
		protected string m_szStatus = "";
		[DefaultValue("")]
		public string Status
		{
			get { return m_szStatus; }
			set { m_szStatus = value; }
		}

		protected DateTime m_dtDate = DateTime.MinValue;
		public DateTime Date
		{
			get { return m_dtDate; }
			set { m_dtDate = value; }
		}

		private bool m_bSent;
		[DefaultValue(false)]
		public bool Sent
		{
			get { return m_bSent; }
			set { m_bSent = value; }
		}
	}
}
