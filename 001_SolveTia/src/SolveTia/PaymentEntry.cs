/*
 * Holds one payment taken against a document: its kind (cash, check or credit), amount, reference
 * number, date and the card and cardholder fields a credit payment carries. Amount, Number and
 * Date raise change notifications for bound views, while the card fields only store their values.
 * IsApproved is derived from Type and TransRequestID, so the setters of those two announce
 * IsApproved whenever they change. CopyFrom overwrites every property from another entry, ListID
 * included, so the target takes on the source's identity as well as its data.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace SolveTia
{
    public class PaymentEntry : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Stored as a short; Cash is 0 and the following members take 1 and 2 in order, so
        /// inserting or reordering members changes the number each existing member maps to.
        /// </summary>
        public enum PaymentType : short
        {
            Cash = 0,
            Check,
            Credit
        }

        /// <summary>
        /// DefaultValue only describes the default for tools such as XmlSerializer, which leaves
        /// out a member equal to it; the field itself starts at Cash because that is its zero
        /// value.
        /// </summary>
        [System.ComponentModel.DefaultValue(PaymentType.Cash)]
        public PaymentType Type
        {
            get { return m_ePaymentType; }
            set
            {
                m_ePaymentType = value;
                // IsApproved reads Type, so bindings to the approval state are refreshed here.
                RaisePropertyChanged(() => IsApproved);
            }
        }
        protected PaymentType m_ePaymentType;

        /// <summary>
        /// Each new entry gets a fresh GUID, so two entries stay distinct even with equal data
        /// until CopyFrom or the setter copies an ID across; the setter raises no notification.
        /// </summary>
        protected Guid m_guidListID = Guid.NewGuid();
        public Guid ListID
        {
            get { return m_guidListID; }
            set { m_guidListID = value; }
        }

        [System.ComponentModel.DefaultValue(0.0)]
        public double Amount
        {
            get { return m_dblAmount; }
            set
            {
                m_dblAmount = value;
                RaisePropertyChanged(() => Amount);
            }
        }
        protected double m_dblAmount;

        [System.ComponentModel.DefaultValue("")]
        public string Number
        {
            get { return m_szNumber; }
            set
            {
                m_szNumber = value;
                RaisePropertyChanged(() => Number);
            }
        }
        protected string m_szNumber = "";

        public DateTime Date
        {
            get { return m_dtDate; }
            set
            {
                m_dtDate = value;
                RaisePropertyChanged(() => Date);
            }
        }
        protected DateTime m_dtDate = DateTime.MinValue;

        [System.ComponentModel.DefaultValue("")]
        public string CardType
        {
            get { return m_szCardType; }
            set
            {
                m_szCardType = value;
            }
        }
        protected string m_szCardType = "";

        /// <summary>
        /// Month and year are kept as separate integers with 0 as the starting value; no range
        /// check is made, so any integer is stored as given.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public int CardMonth
        {
            get { return m_iCardMonth; }
            set
            {
                m_iCardMonth = value;
            }
        }
        protected int m_iCardMonth = 0;

        [System.ComponentModel.DefaultValue(0)]
        public int CardYear
        {
            get { return m_iCardYear; }
            set
            {
                m_iCardYear = value;
            }
        }
        protected int m_iCardYear = 0;

        [System.ComponentModel.DefaultValue("")]
        public string CardAuth
        {
            get { return m_szCardAuth; }
            set
            {
                m_szCardAuth = value;
            }
        }
        protected string m_szCardAuth = "";

        [System.ComponentModel.DefaultValue("")]
        public string ClientTransID
        {
            get { return m_szClientTransID; }
            set
            {
                m_szClientTransID = value;
            }
        }
        protected string m_szClientTransID = "";

        [System.ComponentModel.DefaultValue("")]
        public string CardTransID
        {
            get { return m_szCardTransID; }
            set
            {
                m_szCardTransID = value;
            }
        }
        protected string m_szCardTransID = "";

        [System.ComponentModel.DefaultValue("")]
        public string TransRequestID
        {
            get { return m_szTransRequestID; }
            set
            {
                m_szTransRequestID = value;
                // A non-empty request ID is one of the two conditions IsApproved checks, so the
                // approval state is announced on every change.
                RaisePropertyChanged(() => IsApproved);
            }
        }
        protected string m_szTransRequestID = "";

        [System.ComponentModel.DefaultValue("")]
        public string CCName
        {
            get { return m_szCCName; }
            set
            {
                m_szCCName = value;
            }
        }
        protected string m_szCCName = "";

        [System.ComponentModel.DefaultValue("")]
        public string CCAddress
        {
            get { return m_szCCAddress; }
            set
            {
                m_szCCAddress = value;
            }
        }
        protected string m_szCCAddress = "";

        [System.ComponentModel.DefaultValue("")]
        public string CCZip
        {
            get { return m_szCCZip; }
            set
            {
                m_szCCZip = value;
            }
        }
        protected string m_szCCZip = "";

        [System.ComponentModel.DefaultValue("")]
        public string CCCCode
        {
            get { return m_szCCCCode; }
            set
            {
                m_szCCCCode = value;
            }
        }
        protected string m_szCCCCode = "";

        [System.ComponentModel.DefaultValue("")]
        public string CSCode
        {
            get { return m_szCSCode; }
            set
            {
                m_szCSCode = value;
            }
        }
        protected string m_szCSCode = "";

        /// <summary>
        /// True only for a credit payment with a non-empty TransRequestID. Example: Type Credit
        /// with TransRequestID "" gives false and with "R1" gives true, while a Check payment gives
        /// false whatever its request ID.
        /// </summary>
        public bool IsApproved
        {
            get
            {
                if (Type != PaymentType.Credit)
                    return false;

                if (string.IsNullOrEmpty(TransRequestID))
                    return false;

                return true;
            }
        }


        /// <summary>
        /// The source must not be null, since its properties are read without a check. Copies
        /// through the public setters, so each notifying property announces its change; Type is
        /// assigned after TransRequestID and both announce IsApproved, so bound views end with the
        /// final approval state. ListID is copied too, so the two entries then share one ID.
        /// </summary>
        public void CopyFrom(PaymentEntry entry)
        {
            Amount = entry.Amount;
            Number = entry.Number;
            Date = entry.Date;
            CardAuth = entry.CardAuth;
            CardMonth = entry.CardMonth;
            CardTransID = entry.CardTransID;
            CardType = entry.CardType;
            CardYear = entry.CardYear;
            CCAddress = entry.CCAddress;
            CCCCode = entry.CCCCode;
            CCName = entry.CCName;
            CCZip = entry.CCZip;
            ClientTransID = entry.ClientTransID;
            CSCode = entry.CSCode;
            ListID = entry.ListID;
            TransRequestID = entry.TransRequestID;
            Type = entry.Type;
        }
    }
}
