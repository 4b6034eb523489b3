/*
 * Holds a repair type and its money amounts as independent doubles: material, labor, tax, trip,
 * material address and total. Total is stored, not computed, so nothing keeps it equal to the sum
 * of the others.
 */
using System;

namespace SolveTia
{	
	public class FRP
	{
		protected Double m_dblMaterial;
		protected Double m_dblLabor;
		protected Double m_dblTax;
		protected Double m_dblTrip;
		protected Double m_dblMatlAddr;
		protected Double m_dblTotal;
		protected String m_szRepType = "";
		
		/// <summary>
		/// Returns "None" for a null or empty RepType and RepType itself otherwise, so the text
		/// form is never blank.
		/// </summary>
		public override String ToString()
		{
			if (String.IsNullOrEmpty(this.m_szRepType))
				return "None";
			else
				return this.m_szRepType;
		}

		[System.ComponentModel.DefaultValue("")]
		public String RepType {
			get { return this.m_szRepType; }
			set { this.m_szRepType = value;  }
		}
		
		[System.ComponentModel.DefaultValue(0.0)]
		public Double Material {
			get { return this.m_dblMaterial; }
			set { this.m_dblMaterial = value; }
		}
		
		[System.ComponentModel.DefaultValue(0.0)]
		public Double Labor {
			get { return this.m_dblLabor; }
			set { this.m_dblLabor = value; }
		}

		[System.ComponentModel.DefaultValue(0.0)]
		public Double Tax {
			get { return this.m_dblTax; }
			set { this.m_dblTax = value; }
		}
		
		[System.ComponentModel.DefaultValue(0.0)]
		public Double Trip {
			get { return this.m_dblTrip; }
			set { this.m_dblTrip = value; }
		}
		
		[System.ComponentModel.DefaultValue(0.0)]
		public Double MatlAddr {
			get { return this.m_dblMatlAddr; }
			set { this.m_dblMatlAddr = value; }
		}
		
		[System.ComponentModel.DefaultValue(0.0)]
		public Double Total {
			get { return this.m_dblTotal; }
			set { this.m_dblTotal = value; }
		}
	}
}
