/*
 * Holds one payment tender: amount, pay type and method, check details and card details, keyed by
 * Index for sorting through CompareTo. A logon date is captured at construction as today's date
 * without time, or supplied through SetLogonDate. Clear uses that date as the reset check date, so
 * SetLogonDate must run before Clear for another date to apply. PayType's setter turns one-letter
 * codes into names, and Last4 derives the card's trailing digits on demand.
 */
using System;

public class MobileTender : IComparable {
	private int m_index;
	private Double m_dblAmount;
	private String m_szPayType = "";
	private DateTime m_dCheckDate;
	private String m_szCheck = "";
	private String m_szAccount = "";
	private String m_szDepositNum = "";
	private String m_szCardType = "";
	private String m_szNameCard = "";
	private String m_szCardNumber = "";
	private DateTime m_dExpDate;
	private String m_szAuth = "";
	private String m_szTrack2Data = "";
	private String m_szBillingZip = "";
	private String m_szSecurityCode = "";
	private String m_szTransID = "";
	/// <summary>
	/// Unlike the other string fields this one starts null, so PayMethod returns null until it is
	/// set or Clear runs.
	/// </summary>
	private String m_szPayMethod;
	private String m_szSource = "";
	
	private DateTime m_dLogonDate;
	
	public MobileTender() {
		//Get the current date ONLY, without time.
		m_dLogonDate = DateTime.Now.Date;
	}
	public void SetLogonDate(DateTime dDate) {
		m_dLogonDate = dDate;
	}
	public int Index {
		get { return m_index; }
		set { m_index = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string Track2Data {
		get { return this.m_szTrack2Data; }
		set { this.m_szTrack2Data = value; }
	}
	
	[System.ComponentModel.DefaultValue("")]
	public string Auth {
		get { return this.m_szAuth; }
		set { this.m_szAuth = value; }
	}
	
	public DateTime ExpDate {
		get { return this.m_dExpDate; }
		set { this.m_dExpDate = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string CardNumber {
		get { return this.m_szCardNumber; }
		set { this.m_szCardNumber = value; }
	}

	/// <summary>
	/// Returns "" for a null, empty or shorter-than-four number. Otherwise it takes the last four
	/// characters, e.g. "12345678" has length 8, so Substring(4, 4) gives "5678".
	/// </summary>
	public string Last4 {
		get {
			if (String.IsNullOrEmpty(this.CardNumber) || this.CardNumber.Length < 4) {
				return "";
			}

			return this.CardNumber.Substring(this.CardNumber.Length - 4, 4);
		}
	}
	
	[System.ComponentModel.DefaultValue("")]
	public string NameCard {
		get { return this.m_szNameCard; }
		set { this.m_szNameCard = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string CardType {
		get { return this.m_szCardType; }
		set { this.m_szCardType = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string DepositNum {
		get { return this.m_szDepositNum; }
		set { this.m_szDepositNum = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string Account {
		get { return this.m_szAccount; }
		set { this.m_szAccount = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string Check {
		get { return this.m_szCheck; }
		set { this.m_szCheck = value; }
	}
	
	public DateTime CheckDate {
		get { return this.m_dCheckDate; }
		set { this.m_dCheckDate = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string PayType {
		get { return this.m_szPayType; }
		set {
			// Values of length 0 or 1 are treated as codes: X, R, C, A and T map to names. Any
			// other short value, including "", matches no case and leaves the previous PayType
			// unchanged. Longer values are stored as given, and a null value throws here because
			// Length is read first.
			if (value.Length <= 1) {
				switch (value) {
					case "X": //Check
                        this.m_szPayType = "Check";
                        break;
					case "R":
                        this.m_szPayType = "Credit Card";
                        break;
					case "C":
                        this.m_szPayType = "Credit";
                        break;
					case "A":
                        this.m_szPayType = "Cash";
                        break;
					case "T":
                        this.m_szPayType = "Trade";
                        break;
					default:
						break;
				}
			}
			else {
				this.m_szPayType = value;
			}
		}
	}

	[System.ComponentModel.DefaultValue("")]
	public String PayMethod {
		get { return this.m_szPayMethod; }
		set { this.m_szPayMethod = value; }
	}

	[System.ComponentModel.DefaultValue(0.0)]
	public Double Amount {
		get { return this.m_dblAmount; }
		set { this.m_dblAmount = value; }
	}

	public void Clear() {
		this.Amount = 0d;
		// "Cash" is longer than one character, so it skips the code mapping and is stored
		// directly.
		this.PayType = "Cash";
		this.Check = "";
		this.DepositNum = "";
		this.CheckDate = this.m_dLogonDate;
		this.CardType = "";
		this.NameCard = "";
		this.CardNumber = "";
		this.ExpDate = DateTime.MinValue;
		this.Auth = "";
		this.BillingZip = "";
		this.SecurityCode = "";
		this.TransID = "";
		this.Account = "";
		this.Track2Data = "";
		this.PayMethod = "";
		this.Source = "";
	}

	[System.ComponentModel.DefaultValue("")]
	public string BillingZip {
		get { return this.m_szBillingZip; }
		set { this.m_szBillingZip = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string SecurityCode {
		get { return this.m_szSecurityCode; }
		set { this.m_szSecurityCode = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string TransID {
		get { return this.m_szTransID; }
		set { this.m_szTransID = value; }
	}

	[System.ComponentModel.DefaultValue("")]
	public string Source {
		get { return this.m_szSource; }
		set { this.m_szSource = value; }
	}

	/// <summary>
	/// Orders by Index ascending. A non-MobileTender argument throws on the cast, and a null one
	/// throws when Index is read.
	/// </summary>
	public int CompareTo(object obj) {
		MobileTender tender = (MobileTender)obj;

		if (tender.Index == this.Index)
            return 0;
		else if (this.Index < tender.Index)
            return -1;
		else
            return 1;
	}
}
