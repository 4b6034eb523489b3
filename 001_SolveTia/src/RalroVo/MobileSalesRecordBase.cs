using System;
using RalroVolementary;
using System.Collections.Generic;
using System.Collections;
namespace RalroVo
{
    /// <summary>
    /// Class MobileSalesRecordBase.
    /// </summary>
    public class MobileSalesRecordBase : IDisposable
    {
        /// <summary>
        /// Enum MobileInvoiceTypeEnum
        /// </summary>
        public enum MobileInvoiceTypeEnum
        {
            /// <summary>
            /// The normal
            /// </summary>
            Normal,
            /// <summary>
            /// The po s
            /// </summary>
            POS,
            /// <summary>
            /// The quote
            /// </summary>
            Quote,
            /// <summary>
            /// The credit memo
            /// </summary>
            CreditMemo,
            /// <summary>
            /// The credit pos
            /// </summary>
            CreditPOS,
            /// <summary>
            /// The no charge
            /// </summary>
            NoCharge,
            /// <summary>
            /// The call back
            /// </summary>
            CallBack,
            /// <summary>
            /// The inter company billing
            /// </summary>
            InterCompanyBilling
        }
        /// <summary>
        /// Enum MobileQuoteStatusEnum
        /// </summary>
        public enum MobileQuoteStatusEnum
        {
            /// <summary>
            /// The pending
            /// </summary>
            Pending,
            /// <summary>
            /// The accepted
            /// </summary>
            Accepted,
            /// <summary>
            /// The rejected
            /// </summary>
            Rejected
        }

        /// <summary>
        /// The m error description
        /// </summary>
        protected string m_ErrDesc = "";
        /// <summary>
        /// The m notification
        /// </summary>
        private string m_Notification = "";
        /// <summary>
        /// The m update dispatch on save
        /// </summary>
        private bool m_UpdateDispatchOnSave = true;
        /// <summary>
        /// The m is editable
        /// </summary>
        private bool m_IsEditable = true;

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        public IList Items { get { return m_Records; } set { m_Records = (List<MobileSalesLedRecord>)value; } }
        /// <summary>
        /// The m totals
        /// </summary>
        private MobileInvoiceTotals m_Totals = new MobileInvoiceTotals();
        /// <summary>
        /// Gets a value indicating whether this instance is editable.
        /// </summary>
        /// <value><c>true</c> if this instance is editable; otherwise, <c>false</c>.</value>
        public bool IsEditable { get { return m_IsEditable; } set { m_IsEditable = value; } }

        /// <summary>
        /// Gets a value indicating whether [update dispatch on save].
        /// </summary>
        /// <value><c>true</c> if [update dispatch on save]; otherwise, <c>false</c>.</value>
        public bool UpdateDispatchOnSave { get { return m_UpdateDispatchOnSave; } set { m_UpdateDispatchOnSave = value; } }
        /// <summary>
        /// The m customer location properties
        /// </summary>
        private MobileCustomerLocationProperties m_CustomerLocationProperties = new MobileCustomerLocationProperties();
        /// <summary>
        /// The m original invoice date
        /// </summary>
        private DateTime m_OrgInvoiceDate = DateTime.Parse("12:00:00 AM");
        /// <summary>
        /// The m original serv agr
        /// </summary>
        private string m_OrgServAgr = "";
        /// <summary>
        /// Gets or sets the original agreement.
        /// </summary>
        /// <value>The original agreement.</value>
        public string OriginalAgreement { get { return m_OrgServAgr; } set { m_OrgServAgr = value; } }
        /// <summary>
        /// Gets or sets the original invoice date.
        /// </summary>
        /// <value>The original invoice date.</value>
        public DateTime OriginalInvoiceDate { get { return m_OrgInvoiceDate; } set { m_OrgInvoiceDate = value; } }
        /// <summary>
        /// Gets the totals.
        /// </summary>
        /// <value>The totals.</value>
        public MobileInvoiceTotals Totals { get { return m_Totals; } }
        /// <summary>
        /// Gets the customer location properties.
        /// </summary>
        /// <value>The customer location properties.</value>
        public MobileCustomerLocationProperties CustomerLocationProperties { get { return m_CustomerLocationProperties; } }
        /// <summary>
        /// The m custom fields
        /// </summary>
        private string[] m_CustomFields = new string[17];
        /// <summary>
        /// Initializes a new instance of the <see cref="MobileSalesRecordBase"/> class.
        /// </summary>
        public MobileSalesRecordBase()
        {
            for (int fieldIndex = 1; fieldIndex <= 16; fieldIndex++)
            {
                SetCustomField("", fieldIndex);
            }
        }
        /// <summary>
        /// Customs the field.
        /// </summary>
        /// <param name="Index">The index.</param>
        /// <returns>System.String.</returns>
        public string CustomField(int Index)
        {
            return m_CustomFields[Index];
        }
        /// <summary>
        /// Sets the custom field.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="Index">The index.</param>
        public void SetCustomField(string value, int Index)
        {
            m_CustomFields[Index] = value;
        }
        /// <summary>
        /// The m location contact
        /// </summary>
        private string m_LocationContact = "";
        /// <summary>
        /// The m location contact2
        /// </summary>
        private string m_LocationContact2 = "";
        /// <summary>
        /// The m location contact3
        /// </summary>
        private string m_LocationContact3 = "";
        /// <summary>
        /// The m location contact4
        /// </summary>
        private string m_LocationContact4 = "";
        /// <summary>
        /// The m location contact5
        /// </summary>
        private string m_LocationContact5 = "";
        /// <summary>
        /// The m location contact6
        /// </summary>
        private string m_LocationContact6 = "";
        /// <summary>
        /// The m location notes
        /// </summary>
        private string m_LocationNotes = "";
        /// <summary>
        /// Gets or sets the location contact.
        /// </summary>
        /// <value>The location contact.</value>
        public string LocationContact { get { return m_LocationContact; } set { m_LocationContact = value; } }
        /// <summary>
        /// Gets or sets the location contact2.
        /// </summary>
        /// <value>The location contact2.</value>
        public string LocationContact2 { get { return m_LocationContact2; } set { m_LocationContact2 = value; } }
        /// <summary>
        /// Gets or sets the location contact3.
        /// </summary>
        /// <value>The location contact3.</value>
        public string LocationContact3 { get { return m_LocationContact3; } set { m_LocationContact3 = value; } }
        /// <summary>
        /// Gets or sets the location contact4.
        /// </summary>
        /// <value>The location contact4.</value>
        public string LocationContact4 { get { return m_LocationContact4; } set { m_LocationContact4 = value; } }
        /// <summary>
        /// Gets or sets the location contact5.
        /// </summary>
        /// <value>The location contact5.</value>
        public string LocationContact5 { get { return m_LocationContact5; } set { m_LocationContact5 = value; } }
        /// <summary>
        /// Gets or sets the location contact6.
        /// </summary>
        /// <value>The location contact6.</value>
        public string LocationContact6 { get { return m_LocationContact6; } set { m_LocationContact6 = value; } }
        /// <summary>
        /// Gets or sets the location notes.
        /// </summary>
        /// <value>The location notes.</value>
        public string LocationNotes { get { return m_LocationNotes; } set { m_LocationNotes = value; } }
        /// <summary>
        /// The m equipment
        /// </summary>
        private MobileEquipmentBase m_Equipment = null;
        /// <summary>
        /// The m payments
        /// </summary>
        private MobileTenderPaymentsBase m_Payments = null;
        /// <summary>
        /// The m invoice
        /// </summary>
        private string m_Invoice = "";
        /// <summary>
        /// The m register identifier
        /// </summary>
        private string m_RegisterID = "";
        /// <summary>
        /// The m clerk
        /// </summary>
        private string m_Clerk = "";
        /// <summary>
        /// The m clerk name
        /// </summary>
        private string m_ClerkName = "";
        /// <summary>
        /// The m dispatch
        /// </summary>
        private string m_Dispatch = "";
        /// <summary>
        /// The m customer
        /// </summary>
        private string m_Customer = "";
        /// <summary>
        /// The m location
        /// </summary>
        private string m_Location = "";
        /// <summary>
        /// The m price code
        /// </summary>
        private string m_PriceCode = "";
        /// <summary>
        /// The m department
        /// </summary>
        private string m_Department = "";
        /// <summary>
        /// The m invoice date
        /// </summary>
        private DateTime m_InvoiceDate = DateTime.MinValue;
        /// <summary>
        /// The m date entered
        /// </summary>
        private DateTime m_DateEntered = DateTime.MinValue;
        /// <summary>
        /// The m period
        /// </summary>
        private string m_Period = "";
        /// <summary>
        /// The m billing location
        /// </summary>
        private string m_BillingLocation = "";
        /// <summary>
        /// The m billing name
        /// </summary>
        private string m_BillingName = "";
        /// <summary>
        /// The m billing address1
        /// </summary>
        private string m_BillingAddress1 = "";
        /// <summary>
        /// The m billing address2
        /// </summary>
        private string m_BillingAddress2 = "";
        /// <summary>
        /// The m billing city state zip
        /// </summary>
        private string m_BillingCityStateZip = "";
        /// <summary>
        /// The m shipping name
        /// </summary>
        private string m_ShippingName = "";
        /// <summary>
        /// The m shipping address1
        /// </summary>
        private string m_ShippingAddress1 = "";
        /// <summary>
        /// The m shipping address2
        /// </summary>
        private string m_ShippingAddress2 = "";
        /// <summary>
        /// The m shipping city state zip
        /// </summary>
        private string m_ShippingCityStateZip = "";
        /// <summary>
        /// The m invoice type
        /// </summary>
        protected string m_InvoiceType = "";
        /// <summary>
        /// The m agreement no
        /// </summary>
        private string m_AgreementNo = "";
        /// <summary>
        /// The m salesman
        /// </summary>
        private string m_Salesman = "";
        /// <summary>
        /// The m salesman name
        /// </summary>
        private string m_SalesmanName = "";
        /// <summary>
        /// The m warehouse
        /// </summary>
        private string m_Warehouse = "";
        /// <summary>
        /// The m job
        /// </summary>
        private string m_Job = "";
        /// <summary>
        /// The m purchase order
        /// </summary>
        private string m_PurchaseOrder = "";
        /// <summary>
        /// The m sort code
        /// </summary>
        private string m_SortCode = "";
        /// <summary>
        /// The m on hold
        /// </summary>
        private bool m_OnHold = false;
        /// <summary>
        /// The m tax code
        /// </summary>
        private MobileTaxCodeBase m_TaxCode = null;
        /// <summary>
        /// The m labor cost
        /// </summary>
        private double m_LaborCost = 0;
        /// <summary>
        /// The m printed
        /// </summary>
        private bool m_Printed = false;
        /// <summary>
        /// The m payment cash
        /// </summary>
        private double m_PaymentCash = 0;
        /// <summary>
        /// The m payment charge
        /// </summary>
        private double m_PaymentCharge = 0;
        /// <summary>
        /// The m payment check
        /// </summary>
        private double m_PaymentCheck = 0;
        /// <summary>
        /// The m payment credit card
        /// </summary>
        private double m_PaymentCreditCard = 0;
        /// <summary>
        /// The m payment change received
        /// </summary>
        private double m_PaymentChangeReceived = 0;
        /// <summary>
        /// The m posted
        /// </summary>
        private bool m_Posted = false;
        /// <summary>
        /// The m exempt amount
        /// </summary>
        private double m_ExemptAmount = 0;
        /// <summary>
        /// The m form name
        /// </summary>
        private string m_FormName = "";
        /// <summary>
        /// The m transaction identifier list
        /// </summary>
        private string m_TransactionIDList = "";
        /// <summary>
        /// The m original quote
        /// </summary>
        private string m_OriginalQuote = "";
        /// <summary>
        /// The m quote status
        /// </summary>
        private MobileQuoteStatusEnum m_QuoteStatus = MobileQuoteStatusEnum.Pending;
        /// <summary>
        /// The m billing complete
        /// </summary>
        private bool m_BillingComplete = false;
        /// <summary>
        /// The m billed amount
        /// </summary>
        private double m_BilledAmount = 0.0;
        /// <summary>
        /// The m material cost
        /// </summary>
        private double m_MaterialCost = 0.0;
        /// <summary>
        /// The m other cost
        /// </summary>
        private double m_OtherCost = 0.0;
        /// <summary>
        /// The m terms
        /// </summary>
        private string m_Terms = "";
        /// <summary>
        /// The m due date
        /// </summary>
        private DateTime m_DueDate = DateTime.MinValue;
        /// <summary>
        /// The m dispatch notes imported
        /// </summary>
        private bool m_DispatchNotesImported = false;
        /// <summary>
        /// The m dispatch parts imported
        /// </summary>
        private bool m_DispatchPartsImported = false;
        /// <summary>
        /// The m transaction identifier
        /// </summary>
        private string m_TransactionID = "";
        /// <summary>
        /// The m modified date
        /// </summary>
        private DateTime m_ModifiedDate = DateTime.MinValue;
        /// <summary>
        /// The m draw request no
        /// </summary>
        private int m_DrawRequestNo = 0;
        /// <summary>
        /// The m phone1
        /// </summary>
        private string m_Phone1 = "";
        /// <summary>
        /// The m phone2
        /// </summary>
        private string m_Phone2 = "";
        /// <summary>
        /// The m phone3
        /// </summary>
        private string m_Phone3 = "";
        /// <summary>
        /// The m phone4
        /// </summary>
        private string m_Phone4 = "";
        /// <summary>
        /// The m phone1 label
        /// </summary>
        private string m_Phone1Label = "";
        /// <summary>
        /// The m phone2 label
        /// </summary>
        private string m_Phone2Label = "";
        /// <summary>
        /// The m phone3 label
        /// </summary>
        private string m_Phone3Label = "";
        /// <summary>
        /// The m phone4 label
        /// </summary>
        private string m_Phone4Label = "";
        /// <summary>
        /// The m location phone1
        /// </summary>
        private string m_LocationPhone1 = "";
        /// <summary>
        /// The m location phone2
        /// </summary>
        private string m_LocationPhone2 = "";
        /// <summary>
        /// The m location phone3
        /// </summary>
        private string m_LocationPhone3 = "";
        /// <summary>
        /// The m location phone4
        /// </summary>
        private string m_LocationPhone4 = "";
        /// <summary>
        /// The m location phone5
        /// </summary>
        private string m_LocationPhone5 = "";
        /// <summary>
        /// The m location phone6
        /// </summary>
        private string m_LocationPhone6 = "";
        /// <summary>
        /// The m signature
        /// </summary>
        private string m_Signature = "";
        /// <summary>
        /// The m service customer
        /// </summary>
        private string m_ServiceCustomer = "";
        /// <summary>
        /// The m service location
        /// </summary>
        private string m_ServiceLocation = "";
        /// <summary>
        /// The m read only
        /// </summary>
        private bool m_ReadOnly = false;

        /// <summary>
        /// The m history
        /// </summary>
        private MobileHistoryRecordsBase m_History = null;
        /// <summary>
        /// Gets or sets the history.
        /// </summary>
        /// <value>The history.</value>
        public MobileHistoryRecordsBase History
        {
            get
            {
                return m_History;
            }
            set
            {
                m_History = value;
            }
        }
        /// <summary>
        /// Gets or sets the error description.
        /// </summary>
        /// <value>The error description.</value>
        public string ErrorDescription { get { return m_ErrDesc; } set { m_ErrDesc = value; } }
        /// <summary>
        /// Gets or sets the notification.
        /// </summary>
        /// <value>The notification.</value>
        public virtual string Notification { get { return m_Notification; } set { m_Notification = value; } }
        /// <summary>
        /// The m records
        /// </summary>
        private List<MobileSalesLedRecord> m_Records = new List<MobileSalesLedRecord>();
        /// <summary>
        /// Adds the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.Int32.</returns>
        public virtual int Add(MobileSalesLedRecord value)
        {
            MarkupCalculateValue(value);
            return Items.Add(value);
        }
        /// <summary>
        /// Inserts the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="value">The value.</param>
        public virtual void Insert(int index, MobileSalesLedRecord value)
        {
            MarkupCalculateValue(value);
            Items.Insert(index, value);
        }
        /// <summary>
        /// Gets or sets the Ledger entry at the specified index.
        /// </summary>
        /// <value>The Ledger entry.</value>
        public virtual MobileSalesLedRecord this[int Index]
        {
            get
            {
                return (MobileSalesLedRecord)Items[Index];
            }

            set
            {
                Items[Index] = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the invoice.
        /// </summary>
        /// <value>The type of the invoice.</value>
        public virtual string InvoiceType { get { return m_InvoiceType; } set { m_InvoiceType = value; } }
        /// <summary>
        /// Gets or sets the agreement no.
        /// </summary>
        /// <value>The agreement no.</value>
        public string AgreementNo { get { return m_AgreementNo; } set { m_AgreementNo = value; } }

        /// <summary>
        /// Gets or sets the salesman.
        /// </summary>
        /// <value>The salesman.</value>
        public string Salesman { get { return m_Salesman; } set { m_Salesman = value; } }

        /// <summary>
        /// Gets or sets the name of the salesman.
        /// </summary>
        /// <value>The name of the salesman.</value>
        public string SalesmanName { get { return m_SalesmanName; } set { m_SalesmanName = value; } }

        /// <summary>
        /// Gets or sets the warehouse.
        /// </summary>
        /// <value>The warehouse.</value>
        public virtual string Warehouse { get { return m_Warehouse; } set { m_Warehouse = value; } }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        /// <value>The job.</value>
        public string Job { get { return m_Job; } set { m_Job = value; } }

        /// <summary>
        /// Gets or sets the purchase order.
        /// </summary>
        /// <value>The purchase order.</value>
        public string PurchaseOrder
        {
            get
            {
                return m_PurchaseOrder;
            }
            set
            {
                m_PurchaseOrder = value;
                if (m_PurchaseOrder.Length > 20)
                {
                    m_PurchaseOrder = m_PurchaseOrder.Substring(0, 20);
                }
            }
        }

        /// <summary>
        /// Gets or sets the sort code.
        /// </summary>
        /// <value>The sort code.</value>
        public string SortCode
        {
            get
            {
                return m_SortCode;
            }
            set
            {
                m_SortCode = value;
                if (m_SortCode.Length > 6)
                {
                    m_SortCode = m_SortCode.Substring(0, 6);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [on hold].
        /// </summary>
        /// <value><c>true</c> if [on hold]; otherwise, <c>false</c>.</value>
        public bool OnHold { get { return m_OnHold; } set { m_OnHold = value; } }

        /// <summary>
        /// Gets or sets the tax.
        /// </summary>
        /// <value>The tax.</value>
        public MobileTaxCodeBase Tax { get { return m_TaxCode; } set { m_TaxCode = value; } }

        /// <summary>
        /// Gets or sets the labor cost.
        /// </summary>
        /// <value>The labor cost.</value>
        public double LaborCost { get { return m_LaborCost; } set { m_LaborCost = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="RalroVo.MobileSalesRecordBase"/> is printed.
        /// </summary>
        /// <value><c>true</c> if printed; otherwise, <c>false</c>.</value>
        public bool Printed { get { return m_Printed; } set { m_Printed = value; } }

        /// <summary>
        /// Gets or sets the payment cash.
        /// </summary>
        /// <value>The payment cash.</value>
        public double PaymentCash { get { return m_PaymentCash; } set { m_PaymentCash = value; } }

        /// <summary>
        /// Gets or sets the payment charge.
        /// </summary>
        /// <value>The payment charge.</value>
        public double PaymentCharge { get { return m_PaymentCharge; } set { m_PaymentCharge = value; } }

        /// <summary>
        /// Gets or sets the payment check.
        /// </summary>
        /// <value>The payment check.</value>
        public double PaymentCheck { get { return m_PaymentCheck; } set { m_PaymentCheck = value; } }

        /// <summary>
        /// Gets or sets the payment credit card.
        /// </summary>
        /// <value>The payment credit card.</value>
        public double PaymentCreditCard { get { return m_PaymentCreditCard; } set { m_PaymentCreditCard = value; } }

        /// <summary>
        /// Gets or sets the payment change received.
        /// </summary>
        /// <value>The payment change received.</value>
        public double PaymentChangeReceived { get { return m_PaymentChangeReceived; } set { m_PaymentChangeReceived = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="RalroVo.MobileSalesRecordBase"/> is posted.
        /// </summary>
        /// <value><c>true</c> if posted; otherwise, <c>false</c>.</value>
        public bool Posted { get { return m_Posted; } set { m_Posted = value; } }

        /// <summary>
        /// Gets or sets the exempt amount.
        /// </summary>
        /// <value>The exempt amount.</value>
        public double ExemptAmount { get { return m_ExemptAmount; } set { m_ExemptAmount = value; } }

        /// <summary>
        /// Gets or sets the name of the form.
        /// </summary>
        /// <value>The name of the form.</value>
        public string FormName { get { return m_FormName; } set { m_FormName = value; } }
        /// <summary>
        /// Gets or sets the transaction identifier list.
        /// </summary>
        /// <value>The transaction identifier list.</value>
        public string TransactionIDList { get { return m_TransactionIDList; } set { m_TransactionIDList = value; } }
        /// <summary>
        /// Gets or sets the original quote.
        /// </summary>
        /// <value>The original quote.</value>
        public string OriginalQuote { get { return m_OriginalQuote; } set { m_OriginalQuote = value; } }
        /// <summary>
        /// Gets or sets the quote status.
        /// </summary>
        /// <value>The quote status.</value>
        public MobileQuoteStatusEnum QuoteStatus { get { return m_QuoteStatus; } set { m_QuoteStatus = value; } }
        /// <summary>
        /// Gets or sets a value indicating whether billing of this <see cref="RalroVo.MobileSalesRecordBase"/> is complete.
        /// </summary>
        /// <value><c>true</c> if billing is complete; otherwise, <c>false</c>.</value>
        public bool BillingComplete { get { return m_BillingComplete; } set { m_BillingComplete = value; } }

        /// <summary>
        /// Gets or sets the billed amount.
        /// </summary>
        /// <value>The billed amount.</value>
        public double BilledAmount { get { return m_BilledAmount; } set { m_BilledAmount = value; } }

        /// <summary>
        /// Gets or sets the material cost.
        /// </summary>
        /// <value>The material cost.</value>
        public double MaterialCost { get { return m_MaterialCost; } set { m_MaterialCost = value; } }

        /// <summary>
        /// Gets or sets the other cost.
        /// </summary>
        /// <value>The other cost.</value>
        public double OtherCost { get { return m_OtherCost; } set { m_OtherCost = value; } }

        /// <summary>
        /// Gets or sets the terms.
        /// </summary>
        /// <value>The terms.</value>
        public string Terms { get { return m_Terms; } set { m_Terms = value; } }

        /// <summary>
        /// Gets or sets the due date.
        /// </summary>
        /// <value>The due date.</value>
        public DateTime DueDate { get { return m_DueDate; } set { m_DueDate = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether [dispatch notes imported].
        /// </summary>
        /// <value><c>true</c> if [dispatch notes imported]; otherwise, <c>false</c>.</value>
        public bool DispatchNotesImported { get { return m_DispatchNotesImported; } set { m_DispatchNotesImported = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether [dispatch parts imported].
        /// </summary>
        /// <value><c>true</c> if [dispatch parts imported]; otherwise, <c>false</c>.</value>
        public bool DispatchPartsImported { get { return m_DispatchPartsImported; } set { m_DispatchPartsImported = value; } }

        /// <summary>
        /// Gets or sets the transaction identifier.
        /// </summary>
        /// <value>The transaction identifier.</value>
        public string TransactionID { get { return m_TransactionID; } set { m_TransactionID = value; } }

        /// <summary>
        /// Gets or sets the modified date.
        /// </summary>
        /// <value>The modified date.</value>
        public DateTime ModifiedDate { get { return m_ModifiedDate; } set { m_ModifiedDate = value; } }

        /// <summary>
        /// Gets or sets the draw request no.
        /// </summary>
        /// <value>The draw request no.</value>
        public int DrawRequestNo { get { return m_DrawRequestNo; } set { m_DrawRequestNo = value; } }

        /// <summary>
        /// Gets or sets the phone1.
        /// </summary>
        /// <value>The phone1.</value>
        public string Phone1 { get { return m_Phone1; } set { m_Phone1 = value; } }
        /// <summary>
        /// Gets or sets the phone2.
        /// </summary>
        /// <value>The phone2.</value>
        public string Phone2 { get { return m_Phone2; } set { m_Phone2 = value; } }
        /// <summary>
        /// Gets or sets the phone3.
        /// </summary>
        /// <value>The phone3.</value>
        public string Phone3 { get { return m_Phone3; } set { m_Phone3 = value; } }
        /// <summary>
        /// Gets or sets the phone4.
        /// </summary>
        /// <value>The phone4.</value>
        public string Phone4 { get { return m_Phone4; } set { m_Phone4 = value; } }
        /// <summary>
        /// Gets or sets the phone1 label.
        /// </summary>
        /// <value>The phone1 label.</value>
        public string Phone1Label { get { return m_Phone1Label; } set { m_Phone1Label = value; } }
        /// <summary>
        /// Gets or sets the phone2 label.
        /// </summary>
        /// <value>The phone2 label.</value>
        public string Phone2Label { get { return m_Phone2Label; } set { m_Phone2Label = value; } }
        /// <summary>
        /// Gets or sets the phone3 label.
        /// </summary>
        /// <value>The phone3 label.</value>
        public string Phone3Label { get { return m_Phone3Label; } set { m_Phone3Label = value; } }
        /// <summary>
        /// Gets or sets the phone4 label.
        /// </summary>
        /// <value>The phone4 label.</value>
        public string Phone4Label { get { return m_Phone4Label; } set { m_Phone4Label = value; } }
        /// <summary>
        /// Gets or sets the location phone1.
        /// </summary>
        /// <value>The location phone1.</value>
        public string LocationPhone1 { get { return m_LocationPhone1; } set { m_LocationPhone1 = value; } }
        /// <summary>
        /// Gets or sets the location phone2.
        /// </summary>
        /// <value>The location phone2.</value>
        public string LocationPhone2 { get { return m_LocationPhone2; } set { m_LocationPhone2 = value; } }
        /// <summary>
        /// Gets or sets the location phone3.
        /// </summary>
        /// <value>The location phone3.</value>
        public string LocationPhone3 { get { return m_LocationPhone3; } set { m_LocationPhone3 = value; } }
        /// <summary>
        /// Gets or sets the location phone4.
        /// </summary>
        /// <value>The location phone4.</value>
        public string LocationPhone4 { get { return m_LocationPhone4; } set { m_LocationPhone4 = value; } }
        /// <summary>
        /// Gets or sets the location phone5.
        /// </summary>
        /// <value>The location phone5.</value>
        public string LocationPhone5 { get { return m_LocationPhone5; } set { m_LocationPhone5 = value; } }
        /// <summary>
        /// Gets or sets the location phone6.
        /// </summary>
        /// <value>The location phone6.</value>
        public string LocationPhone6 { get { return m_LocationPhone6; } set { m_LocationPhone6 = value; } }

        /// <summary>
        /// Gets or sets the signature.
        /// </summary>
        /// <value>The signature.</value>
        public string Signature { get { return m_Signature; } set { m_Signature = value; } }

        /// <summary>
        /// Gets or sets the service customer.
        /// </summary>
        /// <value>The service customer.</value>
        public string ServiceCustomer { get { return m_ServiceCustomer; } set { m_ServiceCustomer = value; } }

        /// <summary>
        /// Gets or sets the service location.
        /// </summary>
        /// <value>The service location.</value>
        public string ServiceLocation { get { return m_ServiceLocation; } set { m_ServiceLocation = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether [read only invoice].
        /// </summary>
        /// <value><c>true</c> if [read only invoice]; otherwise, <c>false</c>.</value>
        public bool ReadOnlyInvoice { get { return m_ReadOnly; } set { m_ReadOnly = value; } }
        /// <summary>
        /// Loads this instance.
        /// </summary>
        /// <returns>Always <c>true</c>.</returns>
        public virtual bool Load()
        {
            return true;
        }
        /// <summary>
        /// Loads the ledger.
        /// </summary>
        /// <returns>Always <c>true</c>.</returns>
        public virtual bool LoadLedger()
        {
            return true;
        }
        /// <summary>
        /// Sets the properties object.
        /// </summary>
        /// <param name="PropObj">The prop object.</param>
        public virtual void SetPropertiesObject(object PropObj) { }
        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns>Always <c>true</c>.</returns>
        public virtual bool Save()
        {
            return true;
        }
        /// <summary>
        /// Markupses the calculate.
        /// </summary>
        public void MarkupsCalculate()
        {
            foreach (MobileSalesLedRecord val in Items)
            {
                MarkupCalculateValue(val);
            }
        }
        /// <summary>
        /// Markupses the calculate assembly.
        /// </summary>
        /// <param name="ID">The identifier.</param>
        public void MarkupsCalculateAssembly(string ID)
        {
            foreach (MobileSalesLedRecord item in Items)
            {
                if (item.AssemblyID == ID && item.PartType == SolveTia.Models.InventoryItemModel.PartTypeEnum.Assembly)
                {
                    MarkupCalculateValue(item);
                }
            }
        }
        /// <summary>
        /// Markups the calculate value.
        /// </summary>
        /// <param name="objLed">The object led.</param>
        public void MarkupCalculateValue(MobileSalesLedRecord objLed)
        {
            try
            {
                double calcCost = objLed.Cost;
                if (objLed.AssemblyID.Length > 0 && objLed.PartType == SolveTia.Models.InventoryItemModel.PartTypeEnum.Assembly)
                {
                    calcCost = AssemblyCost(objLed.AssemblyID);
                }
                if (calcCost != 0 && objLed.Price != 0)
                {
                    objLed.MarkupValue = (objLed.Price - calcCost) / calcCost * 100;
                }
                else
                {
                    objLed.MarkupValue = 0;
                }
            }
            catch (Exception)
            {
                objLed.MarkupValue = 0;
            }
        }
        /// <summary>
        /// Markups the item.
        /// </summary>
        /// <param name="objLed">The object led.</param>
        public void MarkupItem(ref MobileSalesLedRecord objLed)
        {
            try
            {
                // Cannot calculate markup if item is a service or discount
                if (objLed.Repair.Length > 0 || objLed.ProductType == "D")
                {
                    MarkupCalculateValue(objLed);
                }
                else
                {

                    double calcCost = objLed.Cost;
                    if (objLed.AssemblyID.Length > 0 && objLed.PartType == SolveTia.Models.InventoryItemModel.PartTypeEnum.Assembly)
                    {
                        calcCost = AssemblyCost(objLed.AssemblyID);
                    }
                    if (calcCost != 0 && objLed.MarkupValue != 0)
                    {
                        objLed.Price = Math.Round(calcCost + calcCost * (objLed.MarkupValue / 100), 2);
                    }
                    else
                    {
                        objLed.Price = calcCost;
                    }
                }
            }
            catch (Exception)
            {
                MarkupCalculateValue(objLed);
            }
        }

        /// <summary>
        /// Assemblies the cost.
        /// </summary>
        /// <param name="ID">The identifier.</param>
        /// <returns>System.Double.</returns>
        public double AssemblyCost(string ID)
        {
            double calcCost = 0;
            foreach (MobileSalesLedRecord item in Items)
            {
                if (item.AssemblyID == ID && item.PartType != SolveTia.Models.InventoryItemModel.PartTypeEnum.Assembly)
                {
                    calcCost += item.Cost * item.Quantity;
                }
            }
            return calcCost;
        }
        /// <summary>
        /// Adds the totals.
        /// </summary>
        public void AddTotals()
        {
            double runningSubTotal = default(double);
            double discountBase = default(double);

            m_Totals.Balance = 0;
            m_Totals.LabAmount = 0;
            m_Totals.MatAmount = 0;
            m_Totals.OtherAmount = 0;
            m_Totals.Paid = 0;
            m_Totals.PaidCheck = 0;
            m_Totals.PaidCreditCard = 0;
            m_Totals.PaidOther = 0;
            m_Totals.SubTotal = 0;
            m_Totals.Tax = 0;
            m_Totals.Total = 0;
            m_Totals.MaterialCost = 0;
            m_Totals.LaborCost = 0;
            m_Totals.OtherCost = 0;

            foreach (MobileTaxItemLine m_TaxItemLine in m_TaxCode.Items)
            {
                m_TaxItemLine.CalculatedAmount = 0;
            }

            foreach (MobileSalesLedRecord child in Items)
            {
                if (child.Product != "SUB")
                {
                    if (child.ProductType == "D")
                    {
                        // A discount line carries no quantity, price or markup.
                        child.Quantity = 0;
                        child.Price = 0;
                        child.MarkupValue = 0;
                        child.Amount = -1 * modMobileFinRound.FinRound((discountBase) * ((child.DiscountPercentage / 100)), 2);
                        discountBase = 0;
                    }
                    else if (child.ProductType == "F")
                    {
                        child.Amount = modMobileFinRound.FinRound(child.Quantity * child.Price, 2);
                        m_Totals.LabAmount = m_Totals.LabAmount + child.Labor;
                        m_Totals.MatAmount = m_Totals.MatAmount + child.Material;
                        m_Totals.OtherAmount = m_Totals.OtherAmount + child.Other;
                        discountBase = discountBase + child.Amount;
                        if (child.Quantity == 0)
                        {
                            m_Totals.MaterialCost += child.Cost;
                        }
                        else
                        {
                            m_Totals.MaterialCost += child.Cost * child.Quantity;
                        }
                    }
                    else
                    {

                        child.Amount = modMobileFinRound.FinRound(child.Quantity * child.Price, 2);

                        if (child.ProductType == "L" || child.ProductType == "H")
                        {
                            m_Totals.LabAmount = m_Totals.LabAmount + child.Amount;
                            discountBase = discountBase + child.Amount;
                            if (child.Quantity == 0)
                            {
                                m_Totals.LaborCost += child.Cost;
                            }
                            else
                            {
                                m_Totals.LaborCost += child.Cost * child.Quantity;
                            }
                        }
                        else if (child.ProductType == "M" || child.ProductType == "E")
                        {
                            m_Totals.MatAmount = m_Totals.MatAmount + child.Amount;
                            discountBase = discountBase + child.Amount;
                            if (child.Quantity == 0)
                            {
                                m_Totals.MaterialCost += child.Cost;
                            }
                            else
                            {
                                m_Totals.MaterialCost += child.Cost * child.Quantity;
                            }
                        }
                        else
                        {
                            m_Totals.OtherAmount = m_Totals.OtherAmount + child.Amount;
                            discountBase = discountBase + child.Amount;
                            if (child.Quantity == 0)
                            {
                                m_Totals.OtherCost += child.Cost;
                            }
                            else
                            {
                                m_Totals.OtherCost += child.Cost * child.Quantity;
                            }
                        }
                    }
                    m_Totals.SubTotal = m_Totals.SubTotal + child.Amount;
                    runningSubTotal = runningSubTotal + child.Amount;
                    if (Tax.SalesTax)
                    {
                        m_Totals.Tax = m_Totals.Tax + child.Tax1 + child.Tax2 + child.Tax3 + child.Tax4 + child.Tax5 + child.Tax6;
                    }
                    else
                    {
                        m_Totals.OtherCost = m_Totals.OtherCost + child.Tax1 + child.Tax2 + child.Tax3 + child.Tax4 + child.Tax5 + child.Tax6;
                    }

                    if (m_TaxCode.Items.Count > 0)
                    {
                        m_TaxCode.Items[0].CalculatedAmount = m_TaxCode.Items[0].CalculatedAmount + child.Tax1;
                    }
                    if (m_TaxCode.Items.Count > 1)
                    {
                        m_TaxCode.Items[1].CalculatedAmount = m_TaxCode.Items[1].CalculatedAmount + child.Tax2;
                    }

                    if (m_TaxCode.Items.Count > 2)
                    {
                        m_TaxCode.Items[2].CalculatedAmount = m_TaxCode.Items[2].CalculatedAmount + child.Tax3;
                    }

                    if (m_TaxCode.Items.Count > 3)
                    {
                        m_TaxCode.Items[3].CalculatedAmount = m_TaxCode.Items[3].CalculatedAmount + child.Tax4;
                    }

                    if (m_TaxCode.Items.Count > 4)
                    {
                        m_TaxCode.Items[4].CalculatedAmount = m_TaxCode.Items[4].CalculatedAmount + child.Tax5;
                    }

                    if (m_TaxCode.Items.Count > 5)
                    {
                        m_TaxCode.Items[5].CalculatedAmount = m_TaxCode.Items[5].CalculatedAmount + child.Tax6;
                    }
                }
                else
                {
                    if (child.Description.Length == 0)
                        child.Description = "Sub Total";
                    child.Amount = runningSubTotal;
                    runningSubTotal = 0;
                }
            }
            m_Totals.Total = m_Totals.SubTotal + m_Totals.Tax;
            m_Totals.Balance = m_Totals.Total;


            //compute paid and balance
            if (!ReferenceEquals(PaymentsObject, null) && PaymentsObject.Count > 0)
            {
                int x;
                for (x = 0; x <= PaymentsObject.Count - 1; x++)
                {
                    if (PaymentsObject.Payment(x).PayType == "Check")
                    {
                        m_Totals.PaidCheck = m_Totals.PaidCheck + PaymentsObject.Payment(x).Amount;
                    }
                    else if (PaymentsObject.Payment(x).PayType == "Credit Card")
                    {
                        m_Totals.PaidCreditCard = m_Totals.PaidCreditCard + PaymentsObject.Payment(x).Amount;
                    }
                    else
                    {
                        m_Totals.PaidOther = m_Totals.PaidOther + PaymentsObject.Payment(x).Amount;
                    }
                }
                m_Totals.Paid = PaymentsObject.Total();
                m_Totals.Balance = m_Totals.Total - m_Totals.Paid;
            }
        }
        /// <summary>
        /// Gets or sets the equipment object.
        /// </summary>
        /// <value>The equipment object.</value>
        public MobileEquipmentBase EquipmentObject
        {
            get
            {
                return m_Equipment;
            }
            set
            {
                m_Equipment = value;
            }
        }

        /// <summary>
        /// Gets or sets the payments object.
        /// </summary>
        /// <value>The payments object.</value>
        public MobileTenderPaymentsBase PaymentsObject
        {
            get
            {
                return m_Payments;
            }
            set
            {
                m_Payments = value;
            }
        }

        /// <summary>
        /// Gets or sets the invoice.
        /// </summary>
        /// <value>The invoice.</value>
        public string Invoice
        {
            get
            {
                if (ReferenceEquals(m_Invoice, null))
                {
                    return "";
                }
                else
                {
                    return m_Invoice;
                }
            }
            set
            {
                m_Invoice = value;
            }
        }

        /// <summary>
        /// Gets or sets the register identifier.
        /// </summary>
        /// <value>The register identifier.</value>
        public string RegisterID { get { return m_RegisterID; } set { m_RegisterID = value; } }

        /// <summary>
        /// Gets or sets the clerk.
        /// </summary>
        /// <value>The clerk.</value>
        public string Clerk { get { return m_Clerk; } set { m_Clerk = value; } }

        /// <summary>
        /// Gets or sets the name of the clerk.
        /// </summary>
        /// <value>The name of the clerk.</value>
        public string ClerkName { get { return m_ClerkName; } set { m_ClerkName = value; } }

        /// <summary>
        /// Gets or sets the dispatch.
        /// </summary>
        /// <value>The dispatch.</value>
        public string Dispatch
        {
            get
            {
                if (ReferenceEquals(m_Dispatch, null))
                {
                    return "";
                }
                else
                {
                    return m_Dispatch;
                }
            }
            set
            {
                m_Dispatch = value;
            }
        }

        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        /// <value>The customer.</value>
        public string Customer { get { return m_Customer; } set { m_Customer = value; } }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public string Location { get { return m_Location; } set { m_Location = value; } }

        /// <summary>
        /// Gets or sets the price code.
        /// </summary>
        /// <value>The price code.</value>
        public string PriceCode { get { return m_PriceCode; } set { m_PriceCode = value; } }

        /// <summary>
        /// Gets or sets the department.
        /// </summary>
        /// <value>The department.</value>
        public string Department { get { return m_Department; } set { m_Department = value; } }

        /// <summary>
        /// Gets or sets the invoice date.
        /// </summary>
        /// <value>The invoice date.</value>
        public DateTime InvoiceDate { get { return m_InvoiceDate; } set { m_InvoiceDate = value; } }

        /// <summary>
        /// Gets or sets the date entered.
        /// </summary>
        /// <value>The date entered.</value>
        public DateTime DateEntered { get { return m_DateEntered; } set { m_DateEntered = value; } }

        /// <summary>
        /// Gets or sets the period.
        /// </summary>
        /// <value>The period.</value>
        public string Period { get { return m_Period; } set { m_Period = value; } }

        /// <summary>
        /// Gets or sets the billing location.
        /// </summary>
        /// <value>The billing location.</value>
        public string BillingLocation { get { return m_BillingLocation; } set { m_BillingLocation = value; } }

        /// <summary>
        /// Gets or sets the name of the billing.
        /// </summary>
        /// <value>The name of the billing.</value>
        public string BillingName { get { return m_BillingName; } set { m_BillingName = value; } }

        /// <summary>
        /// Gets or sets the billing address1.
        /// </summary>
        /// <value>The billing address1.</value>
        public string BillingAddress1 { get { return m_BillingAddress1; } set { m_BillingAddress1 = value; } }

        /// <summary>
        /// Gets or sets the billing address2.
        /// </summary>
        /// <value>The billing address2.</value>
        public string BillingAddress2 { get { return m_BillingAddress2; } set { m_BillingAddress2 = value; } }

        /// <summary>
        /// Gets or sets the billing city state zip.
        /// </summary>
        /// <value>The billing city state zip.</value>
        public string BillingCityStateZip { get { return m_BillingCityStateZip; } set { m_BillingCityStateZip = value; } }

        /// <summary>
        /// Gets or sets the name of the shipping.
        /// </summary>
        /// <value>The name of the shipping.</value>
        public string ShippingName { get { return m_ShippingName; } set { m_ShippingName = value; } }

        /// <summary>
        /// Gets or sets the shipping address1.
        /// </summary>
        /// <value>The shipping address1.</value>
        public string ShippingAddress1 { get { return m_ShippingAddress1; } set { m_ShippingAddress1 = value; } }

        /// <summary>
        /// Gets or sets the shipping address2.
        /// </summary>
        /// <value>The shipping address2.</value>
        public string ShippingAddress2 { get { return m_ShippingAddress2; } set { m_ShippingAddress2 = value; } }

        /// <summary>
        /// Gets or sets the shipping city state zip.
        /// </summary>
        /// <value>The shipping city state zip.</value>
        public string ShippingCityStateZip { get { return m_ShippingCityStateZip; } set { m_ShippingCityStateZip = value; } }

        #region IDisposable Support
        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Items.Clear();
                }
            }

            disposedValue = true;
        }

        /// <summary>
        /// Releases the resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
