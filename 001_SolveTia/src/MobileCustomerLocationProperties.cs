/// <summary>
/// Holds values for one customer location: a sales reference, labor and helper rates, a discount, a
/// branch, six email addresses, a RequirePO flag, a credit rate kept as text, an inactive flag and
/// an account key. Each property reads and writes its own private field with no checks, conversion
/// or change notification, and SalesRef is stored in m_CustRef. String fields start as empty
/// strings rather than null, the three doubles start at zero and the two flags start false, so a
/// new instance can be read without null checks until a caller assigns null. Nothing here relates
/// the rates or the discount to one another.
/// </summary>
public class MobileCustomerLocationProperties
{
	#region "Properties"
	private string m_CustRef = "";
	public string SalesRef
	{
		get
		{
			return m_CustRef;
		}
		set
		{
			m_CustRef = value;
		}
	}
	private double m_LaborRate;
	public double LaborRate
	{
		get
		{
			return m_LaborRate;
		}
		set
		{
			m_LaborRate = value;
		}
	}
	private double m_HelperRate;
	public double HelperRate
	{
		get
		{
			return m_HelperRate;
		}
		set
		{
			m_HelperRate = value;
		}
	}
	private double m_Discount;
	public double Discount
	{
		get
		{
			return m_Discount;
		}
		set
		{
			m_Discount = value;
		}
	}
	private string m_Branch = "";
	public string Branch
	{
		get
		{
			return m_Branch;
		}
		set
		{
			m_Branch = value;
		}
	}
	private string m_Email = "";
	public string Email
	{
		get
		{
			return m_Email;
		}
		set
		{
			m_Email = value;
		}
	}
	private string m_Email2 = "";
    public string Email2
    {
        get
        {
            return m_Email2;
        }
        set
        {
            m_Email2 = value;
        }
    }
    private string m_Email3 = "";
    public string Email3
    {
        get
        {
            return m_Email3;
        }
        set
        {
            m_Email3 = value;
        }
    }
    private string m_Email4 = "";
    public string Email4
    {
        get
        {
            return m_Email4;
        }
        set
        {
            m_Email4 = value;
        }
    }
    private string m_Email5 = "";
    public string Email5
    {
        get
        {
            return m_Email5;
        }
        set
        {
            m_Email5 = value;
        }
    }
    private string m_Email6 = "";
    public string Email6
    {
        get
        {
            return m_Email6;
        }
        set
        {
            m_Email6 = value;
        }
    }
    private bool m_RequirePO;
	public bool RequirePO
	{
		get
		{
			return m_RequirePO;
		}
		set
		{
			m_RequirePO = value;
		}
	}
	private string m_CreditRate = "";
	public string CreditRate
	{
		get
		{
			return m_CreditRate;
		}
		set
		{
			m_CreditRate = value;
		}
	}
	private bool m_Inactive;
	public bool Inactive
	{
		get
		{
			return m_Inactive;
		}
		set
		{
			m_Inactive = value;
		}
	}
	private string m_AcctKey = "";
	public string AccountKey
	{
		get
		{
			return m_AcctKey;
		}
		set
		{
			m_AcctKey = value;
		}
	}
	#endregion

}
