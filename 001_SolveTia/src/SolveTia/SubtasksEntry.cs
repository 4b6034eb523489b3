/*
 * Holds one subtask row as five strings: code, short and long description, estimated time and
 * level. Every backing field starts as "", so a new entry reads empty rather than null.
 * EstimatedTime and Level are plain text, with no parsing or range check here.
 */
using System.ComponentModel;

namespace SolveTia
{
	public class SubtasksEntry
	{
		protected string m_szCode = "";
		[DefaultValue("")]
		public string Code
		{
			get { return m_szCode; }
			set { m_szCode = value; }
		}

		protected string m_szDescription = "";
		[DefaultValue("")]
		public string Description
		{
			get { return m_szDescription; }
			set { m_szDescription = value; }
		}

		protected string m_szEstimatedTime = "";
		[DefaultValue("")]
		public string EstimatedTime
		{
			get { return m_szEstimatedTime; }
			set { m_szEstimatedTime = value; }
		}

		protected string m_szLongDescription = "";
		[DefaultValue("")]
		public string LongDescription
		{
			get { return m_szLongDescription; }
			set { m_szLongDescription = value; }
		}

		protected string m_szLevel = "";
		[DefaultValue("")]
		public string Level
		{
			get { return m_szLevel; }
			set { m_szLevel = value; }
		}
	}
}
