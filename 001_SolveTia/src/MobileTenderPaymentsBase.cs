/*
 * Keeps a fixed pool of 101 tenders (slots 0 through MAX_PAYMENTS), all created up front. Total
 * sums every slot's Amount and Count counts slots with a non-zero Amount, so unused slots simply
 * hold zero. Subclasses may override the connection, properties and LoadPayments hooks, which do
 * nothing here.
 */
using System;

public class MobileTenderPaymentsBase {
	protected const Int32 MAX_PAYMENTS = 100;
	protected MobileTender[] mvarPayment = new MobileTender[MAX_PAYMENTS + 1];
	private DateTime m_dLogonDate;

	public MobileTenderPaymentsBase() {
		this.Init();
	}
	public void Init() {
		for (int x = 0; x <= MAX_PAYMENTS; ++x) {
			mvarPayment[x] = new MobileTender();
			// The constructor calls Init before SetLogonDate can run, so those tenders get the
			// default DateTime. Calling SetLogonDate and then Init rebuilds every slot with the
			// new date.
			mvarPayment[x].SetLogonDate(this.m_dLogonDate);
        }
    }

	public virtual void SetConnectionObject(Object obj) { }
	public virtual void SetPropertiesObject(Object obj) { }

	public void SetLogonDate(DateTime dDate) {
		this.m_dLogonDate = dDate;
	}
	public MobileTender Payment(int n) {
		return mvarPayment[n];
	}

	public void Clear() {
		for (int x = 0; x <= MAX_PAYMENTS; ++x) {
			mvarPayment[x].Clear();
        }
    }

	public Double Total() {
		double dblTotal = 0;

		for (int i = 0; i <= MAX_PAYMENTS; ++i) {
			dblTotal += mvarPayment[i].Amount;
        }

		return dblTotal;
    }

	public virtual void LoadPayments(string CustNumber, string Invoice, double ChangeReceived) { }

	public int Count {
		get {
			int iCount = 0;
			for (int i = 0; i <= MAX_PAYMENTS; ++i) {
				if (mvarPayment[i].Amount != 0)
					iCount++;
			}
			return iCount;
		}
	}

	public MobileTender[] Items {
		get { return this.mvarPayment; }
		set { this.mvarPayment = value; }
	}
}
