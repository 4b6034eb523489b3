/*
 * Holds one tax item line as plain settable values: name, account, description, a single-precision
 * rate, vendor, four flags and a computed double amount. No property validates or derives
 * anything; each getter returns its backing field and each setter overwrites it.
 */
using System;

public class MobileTaxItemLine {
	private String m_Name = "";
	private String m_Account = "";
	private String m_Desc = "";
	private Single m_Rate;
	private String m_Vendor = "";
	private Boolean m_Labor;
	private Boolean m_Mat;
	private Boolean m_Other;
	private Boolean m_Agreement;

	private int m_index;
	private Double m_CalcAmount;

	/// <summary>
	/// MobileTaxItemLines matches and orders lines only by Index, so two lines with the same Index
	/// count as the same line there.
	/// </summary>
	public int Index {
		get { return this.m_index; }
		set { this.m_index = value; }
	}

	/// <summary>
	/// DefaultValue is metadata only; it is the empty-string field initializers that give new
	/// instances these values.
	/// </summary>
	[System.ComponentModel.DefaultValue("")]
	public String Name {
		get { return this.m_Name; }
		set { this.m_Name = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public String Account {
		get { return this.m_Account; }
		set { this.m_Account = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public String Description {
		get { return this.m_Desc; }
		set { this.m_Desc = value; }
	}

	[System.ComponentModel.DefaultValue(0)]
	public Single Rate {
		get { return this.m_Rate; }
		set { this.m_Rate = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public String Vendor {
		get { return this.m_Vendor; }
		set { this.m_Vendor = value; }
	}
	
	[System.ComponentModel.DefaultValue(false)]
	public Boolean Labor {
		get { return this.m_Labor; }
		set { this.m_Labor = value; }
	}

	[System.ComponentModel.DefaultValue(false)]
	public Boolean Material {
		get { return this.m_Mat; }
		set { this.m_Mat = value; }
	}

	[System.ComponentModel.DefaultValue(false)]
	public Boolean Other {
		get { return this.m_Other; }
		set { this.m_Other = value; }
	}

	[System.ComponentModel.DefaultValue(false)]
	public Boolean Agreement {
		get { return this.m_Agreement; }
		set { this.m_Agreement = value; }
	}

	[System.ComponentModel.DefaultValue(0)]
	public Double CalculatedAmount {
		get { return this.m_CalcAmount; }
		set { this.m_CalcAmount = value; }
	}
}
