/// <summary>
/// Holds the money figures for one invoice: amounts paid by check, by credit card and by other
/// means, the total paid and the balance, material, labor and other amounts with their matching
/// costs, and the subtotal, tax and total. Every property is a plain read-write double that starts
/// at zero. None is computed from the others, so setting PaidCheck leaves Paid unchanged and
/// setting Tax leaves Total unchanged, and whoever fills the object must keep the sums consistent.
/// Negative values are accepted as they are, and the constructor only calls the object base
/// constructor.
/// </summary>
public class MobileInvoiceTotals
{
    private double m_dblPaidCheck;
    public double PaidCheck
    {
        get
        {
            return m_dblPaidCheck;
        }
        set
        {
            m_dblPaidCheck = value;
        }
    }

    private double m_dblPaidCreditCard;
    public double PaidCreditCard
    {
        get
        {
            return m_dblPaidCreditCard;
        }
        set
        {
            m_dblPaidCreditCard = value;
        }
    }

    private double m_dblPaidOther;
    public double PaidOther
    {
        get
        {
            return m_dblPaidOther;
        }
        set
        {
            m_dblPaidOther = value;
        }
    }

    private double m_dblBalance;
    public double Balance
    {
        get
        {
            return m_dblBalance;
        }
        set
        {
            m_dblBalance = value;
        }
    }

    private double m_dblMatAmount;
    public double MatAmount
    {
        get
        {
            return m_dblMatAmount;
        }
        set
        {
            m_dblMatAmount = value;
        }
    }

    private double m_dblLabAmount;
    public double LabAmount
    {
        get
        {
            return m_dblLabAmount;
        }
        set
        {
            m_dblLabAmount = value;
        }
    }

    private double m_dblOtherAmount;
    public double OtherAmount
    {
        get
        {
            return m_dblOtherAmount;
        }
        set
        {
            m_dblOtherAmount = value;
        }
    }

    private double m_dblTotal;
    public double Total
    {
        get
        {
            return m_dblTotal;
        }
        set
        {
            m_dblTotal = value;
        }
    }

    private double m_dblPaid;
    public double Paid
    {
        get
        {
            return m_dblPaid;
        }
        set
        {
            m_dblPaid = value;
        }
    }

    private double m_dblSubTotal;
    public double SubTotal
    {
        get
        {
            return m_dblSubTotal;
        }
        set
        {
            m_dblSubTotal = value;
        }
    }

    private double m_dblTax;
    public double Tax
    {
        get
        {
            return m_dblTax;
        }
        set
        {
            m_dblTax = value;
        }
    }

    private double m_dblMatCost;
    public double MaterialCost
    {
        get
        {
            return m_dblMatCost;
        }
        set
        {
            m_dblMatCost = value;
        }
    }

    private double m_dblLabCost;
    public double LaborCost
    {
        get
        {
            return m_dblLabCost;
        }
        set
        {
            m_dblLabCost = value;
        }
    }

    private double m_dblOtherCost;
    public double OtherCost
    {
        get
        {
            return m_dblOtherCost;
        }
        set
        {
            m_dblOtherCost = value;
        }
    }

    public MobileInvoiceTotals() : base()
	{
    }
}
