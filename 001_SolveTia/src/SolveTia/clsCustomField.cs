/*
 * Holds a custom field's table name, field number, label and value list. Values has no setter, so
 * callers fill the list in place.
 */
using System;
using System.Collections.Generic;

namespace SolveTia
{
	//	Custom field content object
	public class clsCustomField
	{
		private List<String> m_lstValue = new List<String>();
		
		public String TblName { get; set; }
		public String FldNum { get; set; }
		public String FldLabel { get; set; }
		public List<String> Values{
			get { return this.m_lstValue; }
		}
		
		public clsCustomField()
		{
		}
	}
}
