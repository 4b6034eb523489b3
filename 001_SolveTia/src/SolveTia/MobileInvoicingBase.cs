/*
 * Holds the invoice-level state shared by the dispatch, invoice and quote records: customer and
 * location keys, rates, tax flags, payments, sale lines and tax entries, with change notifications
 * for bound views. CalculateSalesTotals builds a MobileSalesRecordBase from the accepted sale
 * lines and the tax entries. It has the tax code compute tax, then writes the rounded subtotal,
 * tax and GST/PST totals back into the backing fields and refreshes PaymentsTotal. Because those
 * fields are written directly, callers raise RaiseTotalsChanged afterwards. InvoiceXML renders
 * totals, email options and every sale line as XML text, and CompareTo orders records by promise
 * date and time.
 */
using MvvmCross.Core.ViewModels;
using System;
using RalroVo;
using RalroVolementary;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;


namespace SolveTia
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read these three derived types when they are held
    /// through a MobileInvoicingBase reference.
    /// </summary>
    [XmlInclude(typeof(MobileDispatch))]
    [XmlInclude(typeof(MobileInvoice))]
    [XmlInclude(typeof(MobileQuote))]
    public class MobileInvoicingBase : MvxNotifyPropertyChanged, IComparable
	{
        /// <summary>
        /// Backing fields are protected, so derived record types read and write them directly and
        /// skip the property setters and their notifications.
        /// </summary>
        protected string m_szCustNo = "";
		protected string m_szLocNo = "";
		protected string m_szLocName = "";
        protected string m_szInvoice = "";
        protected string m_Sort = "";
		protected string m_szWarehouse = "";
        /// <summary>
        /// Passed to the sales record as LaborCost when totals are calculated.
        /// </summary>
        protected double m_dblLaborRate = 0;
        protected double m_dblHelperRate = 0;
        /// <summary>
        /// Handed to the tax code's CalculateTax as its rounding flag.
        /// </summary>
        protected bool m_bRoundFlatRate = false;
		protected string m_szPriceCode = "";
		protected double m_dblDiscount = 0;
		protected string m_szINotes = "";
		/// <summary>
		/// Copied into the tax code's PiggyBacked setting before tax is calculated.
		/// </summary>
		protected bool m_bPiggy = false;
        /// <summary>
        /// Copied into the tax code. Together with its SalesTax flag, it also decides whether line
        /// taxes are split into GST and PST totals.
        /// </summary>
        protected bool m_bGSTPSTTax = false;
		/// <summary>
		/// Cleared at the end of CalculateSalesTotals and not set anywhere in this class.
		/// </summary>
		protected bool m_bSalesModified = false;
		protected double m_dblSalesTotal = 0;
		protected double m_dblSalesTotalTax = 0;
        protected double m_dblSalesGSTTax = 0;
        protected double m_dblSalesPSTTax = 0;
        protected double m_dblSalesDiscountTotal = 0;
		/// <summary>
		/// When true, InvoiceXML writes an empty Invoice element with no Part children.
		/// </summary>
		protected bool m_bInvoiceReadOnly = false;
		protected string m_szInvoiceType = "";
		protected string m_szTerms = "";
		protected string m_szDefaultInvoiceEmail = "";
		protected string m_szPO = "";
		protected string m_szPromDate = "";
		protected string m_szPromTime = "";
        protected string m_szAgreement = "";
        private string m_szMWOrder = "";
        private string m_szNotification = "";
        /// <summary>
        /// Only read and written through ItemsModifiedOnDevice; nothing in this class sets it.
        /// </summary>
        protected bool m_bItemsModifiedOnDevice = false;
        /// <summary>
        /// A non-empty value marks the record as authorized; see IsAuthorized.
        /// </summary>
        protected string m_szAuthSigCap="";

        [DefaultValue("")]
        private string m_AuthorizationSignatureContractText = "";

        [DefaultValue("")]
        private string m_AuthorizationSignatureContractLabel = "";

        [DefaultValue("")]
        private string m_AcceptanceSignatureContractText = "";

        [DefaultValue("")]
        private string m_AcceptanceSignatureContractLabel = "";

		/// <summary>
		/// Cash, credit and check entries are appended lazily by GetPayment, so the collection
		/// grows as soon as any payment getter runs.
		/// </summary>
		protected ObservableCollection<PaymentEntry> m_listPayments = new ObservableCollection<PaymentEntry>();
		/// <summary>
		/// Stored value, not computed: it changes only through the setter, which
		/// CalculateSalesTotals and callers use.
		/// </summary>
		private double m_PaymentsTotal;
		protected ObservableCollection<SaleEntry> m_listSales = new ObservableCollection<SaleEntry>();
        /// <summary>
        /// Snapshot lists that are rebuilt only by UpdateFilteredSaleItems. Adding or removing
        /// sales, or changing an entry's Accepted flag, leaves them stale until that method runs
        /// again.
        /// </summary>
        private List<SaleEntry> m_acceptedSales = new List<SaleEntry>();
        private List<SaleEntry> m_notAcceptedSales = new List<SaleEntry>();
        /// <summary>
        /// Set by the CurrentSaleEntry setter and also, with no notification, by FindSale, which
        /// CalculateSalesTotals calls during its discount pass.
        /// </summary>
        protected SaleEntry m_objCurrentSaleEntry = null;
		protected ObservableCollection<TaxEntry> m_listTaxes = new ObservableCollection<TaxEntry>();
		/// <summary>
		/// Working sales record owned by this object. It is disposed and rebuilt on every
		/// CalculateSalesTotals call.
		/// </summary>
		private MobileSalesRecordBase m_objInvoice = null;

		protected bool m_bEmailInvoice = false;
		protected string m_szInvoiceEmailAddress = "";
		protected string m_szInvoiceEmailSubject = "";
		protected string m_szInvoiceEmailMessage = "";

		#region ReportProperties
		
		/// <summary>
		/// XmlSerializer omits a member whose value equals its DefaultValue, and the field
		/// initializer then supplies that value when the record is read back.
		/// </summary>
		[DefaultValue("")]
		public string CustNo
		{
			get { return m_szCustNo; }
			set { m_szCustNo = value; }
		}
		
		[DefaultValue("")]
		public string LocNo
		{
			get { return m_szLocNo; }
			set { m_szLocNo = value; }
		}

		[DefaultValue("")]
		public string LocName
		{
			get { return m_szLocName; }
			set { m_szLocName = value; }
		}

        /// <summary>
        /// Unlike most scalar properties here, this setter notifies views.
        /// </summary>
        [DefaultValue("")]
        public string Invoice
        {
            get { return m_szInvoice; }
            set
            {
                m_szInvoice = value;
                RaisePropertyChanged(() => Invoice);
            }
        }

        [DefaultValue("")]
        public string Sort
        {
            get { return m_Sort; }
            set { m_Sort = value; }
        }

		[DefaultValue("")]
		public string Warehouse
		{
			get { return m_szWarehouse; }
			set { m_szWarehouse = value; }
		}

        [DefaultValue(0.0)]
        public double LaborRate
        {
            get { return m_dblLaborRate; }
            set { m_dblLaborRate = value; }
        }

        [DefaultValue(0.0)]
        public double HelperRate
        {
            get { return m_dblHelperRate; }
            set { m_dblHelperRate = value; }
        }

        [DefaultValue(false)]
        public bool RoundFlatRate
        {
            get { return m_bRoundFlatRate; }
            set { m_bRoundFlatRate = value; }
        }

		[DefaultValue("")]
		public string PriceCode
		{
			get { return m_szPriceCode; }
			set { m_szPriceCode = value; }
		}

        [DefaultValue(0.0)]
        public double Discount
        {
            get { return m_dblDiscount; }
            set { m_dblDiscount = value; }
        }

		[DefaultValue("")]
		public string INotes
		{
			get { return m_szINotes; }
			set { m_szINotes = value; }
		}

		[DefaultValue(false)]
		public bool Piggy
		{
			get { return m_bPiggy; }
			set { m_bPiggy = value; }
		}

        [DefaultValue(false)]
        public bool GSTPSTTax
        {
            get { return m_bGSTPSTTax; }
            set { m_bGSTPSTTax = value; }
        }

		[DefaultValue(false)]
		public bool SalesModified
		{
			get { return m_bSalesModified; }
			set { m_bSalesModified = value; }
		}

		/// <summary>
		/// The setter also notifies SalesTotalWithTax and Outstanding, which are computed from it.
		/// CalculateSalesTotals writes the field directly, so it relies on RaiseTotalsChanged
		/// instead.
		/// </summary>
		[DefaultValue(0.0)]
		public double SalesTotal
		{
			get { return m_dblSalesTotal; }
			set 
			{ 
				m_dblSalesTotal = value;
				RaisePropertyChanged(() => SalesTotal);
                RaisePropertyChanged(() => SalesTotalWithTax);
                RaisePropertyChanged(() => Outstanding);
			}
		}
		
		[DefaultValue(0.0)]
		public double SalesTotalTax
		{
			get { return m_dblSalesTotalTax; }
			set 
			{ 
				m_dblSalesTotalTax = value; 
				RaisePropertyChanged(() => SalesTotalTax);
                RaisePropertyChanged(() => SalesTotalWithTax);
                RaisePropertyChanged(() => Outstanding);
			}
		}

        /// <summary>
        /// Read-only and computed, so XmlSerializer does not write it. For example, SalesTotal 100
        /// plus SalesTotalTax 8 gives 108.
        /// </summary>
        public double SalesTotalWithTax
        {
            get { return SalesTotal + SalesTotalTax; }
        }

        /// <summary>
        /// Filled only when the tax code reports SalesTax and GSTPSTTax is set. In every other case
        /// CalculateSalesTotals leaves it at 0.
        /// </summary>
        [DefaultValue(0.0)]
        public double SalesGSTTax
        {
            get { return m_dblSalesGSTTax; }
            set { m_dblSalesGSTTax = value; }
        }

        [DefaultValue(0.0)]
        public double SalesPSTTax
        {
            get { return m_dblSalesPSTTax; }
            set { m_dblSalesPSTTax = value; }
        }

		[DefaultValue(0.0)]
		public double SalesDiscountTotal
		{
			get { return m_dblSalesDiscountTotal; }
			set { m_dblSalesDiscountTotal = value; }
		}

		[DefaultValue(false)]
		public bool InvoiceReadOnly
		{
			get { return m_bInvoiceReadOnly; }
			set { m_bInvoiceReadOnly = value; }
		}

		[DefaultValue("")]
		public string InvoiceType
		{
			get { return m_szInvoiceType; }
			set { m_szInvoiceType = value; }
		}

		[DefaultValue("")]
		public string Terms
		{
			get { return m_szTerms; }
			set { m_szTerms = value; }
		}

		[DefaultValue("")]
		public string DefaultInvoiceEmail
		{
			get { return m_szDefaultInvoiceEmail; }
			set { m_szDefaultInvoiceEmail = value; }
		}

		[DefaultValue("")]
		public string PO
		{
			get { return m_szPO; }
			set { m_szPO = value; }
		}

		/// <summary>
		/// Setting either promise part also notifies PromDateTime, which is built from both.
		/// </summary>
		[DefaultValue("")]
		public string PromDate
		{
			get { return m_szPromDate; }
			set 
			{ 
				m_szPromDate = value;
				RaisePropertyChanged(() => PromDate);
                RaisePropertyChanged(() => PromDateTime);
			}
		}

		[DefaultValue("")]
		public string PromTime
		{
			get { return m_szPromTime; }
			set 
			{ 
				m_szPromTime = value;
				RaisePropertyChanged(() => PromTime);
                RaisePropertyChanged(() => PromDateTime);
			}
		}

        /// <summary>
        /// Joins the two parts with one space, the same form CompareTo parses for sorting.
        /// </summary>
        public string PromDateTime
        {
            get { return PromDate + " " + PromTime; }
        }

        [DefaultValue("")]
        public string Agreement
        {
            get { return m_szAgreement; }
            set { m_szAgreement = value; }
        }

        [DefaultValue("")]
        public string MWOrder
        {
            get { return m_szMWOrder; }
            set { m_szMWOrder = value; }
        }

        [DefaultValue("")]
        public string Notification
        {
            get { return m_szNotification; }
            set { m_szNotification = value; }
        }

        [DefaultValue(false)]
        public bool ItemsModifiedOnDevice
        {
            get { return m_bItemsModifiedOnDevice; }
            set { m_bItemsModifiedOnDevice = value; }
        }

        /// <summary>
        /// Replaces each empty payments, sales or taxes collection with null. Afterwards, the
        /// members that enumerate or add to those fields without a null check (payment lookups,
        /// AddSale, FindSale, CalculateSalesTotals, InvoiceXML, UpdateFilteredSaleItems) need the
        /// collections set again first.
        /// </summary>
        public virtual void NullEmptyCollections()
        {
            if (m_listPayments != null && m_listPayments.Count == 0)
            {
                m_listPayments = null;
            }
            if (m_listSales != null && m_listSales.Count == 0)
            {
                m_listSales = null;
            }
            if (m_listTaxes != null && m_listTaxes.Count == 0)
            {
                m_listTaxes = null;
            }
        }
        #endregion
		#region Authorization, Payments, and Sales Items
		
		/// <summary>
		/// The setter notifies Sales, the filtered lists and the authorization flags, so views
		/// whose display depends on whether the record is signed refresh together.
		/// </summary>
		[DefaultValue("")]
		public string AuthSigCap
		{
			get { return m_szAuthSigCap; }
			set 
			{ 
				m_szAuthSigCap = value;
				RaisePropertyChanged(()=>Sales);
                RaisePropertyChanged(()=>AuthorizationSignature);
                RaisePropertyChanged(()=>AcceptedSales);
                RaisePropertyChanged(()=>NotAcceptedSales);
				RaisePropertyChanged(()=>IsAuthorized);
                RaisePropertyChanged(()=>IsNotAuthorized);
			}
		}

        /// <summary>
        /// True for any non-null, non-empty capture. IsNotAuthorized is its exact negation and
        /// reads the same field.
        /// </summary>
        public bool IsAuthorized
        {
            get { return !string.IsNullOrEmpty(m_szAuthSigCap); }
        }

        public bool IsNotAuthorized
        {
            get { return string.IsNullOrEmpty(m_szAuthSigCap); }
        }

        /// <summary>
        /// Read-only alias for AuthSigCap, so it is not written by XmlSerializer.
        /// </summary>
        public string AuthorizationSignature
        {
            get { return AuthSigCap; }
        }

		public string AuthorizationSignatureContractText
        {
            get { return m_AuthorizationSignatureContractText; }
            set 
			{ 
				m_AuthorizationSignatureContractText = value;
                RaisePropertyChanged(() => AuthorizationSignatureContractText);
			}

        }

		public string AuthorizationSignatureContractLabel
        {
            get { return m_AuthorizationSignatureContractLabel; }
            set 
			{ 
				m_AuthorizationSignatureContractLabel = value;
                RaisePropertyChanged(() => AuthorizationSignatureContractLabel);
			}

        }

		public string AcceptanceSignatureContractText
        {
            get { return m_AcceptanceSignatureContractText; }
            set 
			{ 
				m_AcceptanceSignatureContractText = value;
                RaisePropertyChanged(() => AcceptanceSignatureContractText);
			}

        }

		public string AcceptanceSignatureContractLabel
        {
            get { return m_AcceptanceSignatureContractLabel; }
            set 
			{ 
				m_AcceptanceSignatureContractLabel = value;
                RaisePropertyChanged(() => AcceptanceSignatureContractLabel);
			}

        }

		/// <summary>
		/// The setter raises no notification and does not touch PaymentsTotal.
		/// </summary>
		[DefaultValue(null)]
		public ObservableCollection<PaymentEntry> Payments
		{
			get { return m_listPayments; }
			set { m_listPayments = value; }
		}

		/// <summary>
		/// Returns true as soon as any entry has a positive Amount. Zero or negative amounts, and
		/// an empty collection, give false.
		/// </summary>
		public bool IsPaymentEntered()
		{
			foreach (PaymentEntry entry in m_listPayments)
			{
                if (entry.Amount > 0)
                {
                    return true;
                }
			}

			return false;
		}

		/// <summary>
		/// Returns the first entry of the requested type. If none exists, it creates one, appends
		/// it and returns it, so the call changes the collection and later calls find the same
		/// entry.
		/// </summary>
		private PaymentEntry GetPayment(PaymentEntry.PaymentType eType)
		{
			foreach (PaymentEntry entry in m_listPayments)
			{
				if (entry.Type == eType)
				{
					return entry;
				}
			}

			PaymentEntry objNewEntry = new PaymentEntry();
			objNewEntry.Type = eType;

			m_listPayments.Add(objNewEntry);
			return objNewEntry;
		}

		public PaymentEntry GetCashPayment()
		{
			return GetPayment(PaymentEntry.PaymentType.Cash);
		}

		public PaymentEntry GetCreditPayment()
		{
			return GetPayment(PaymentEntry.PaymentType.Credit);
		}

		public PaymentEntry GetCheckPayment()
		{
			return GetPayment(PaymentEntry.PaymentType.Check);
		}

		/// <summary>
		/// Sums only the first Cash, Credit and Check entries. Entries of other types, or later
		/// duplicates, are ignored, and any missing type is added first. For example, Cash 50 and
		/// Credit 20 with no check entry gives 70 plus the new check entry's amount.
		/// </summary>
		public virtual double GetPaymentTotal()
		{
            return GetCashPayment().Amount + GetCreditPayment().Amount + GetCheckPayment().Amount;
		}

		/// <summary>
		/// No change notification. RaiseTotalsChanged announces it together with the sales totals.
		/// </summary>
		public double PaymentsTotal
		{
            get { return m_PaymentsTotal; }
			set { m_PaymentsTotal = value; }
		}

		/// <summary>
		/// For example, SalesTotal 100 plus tax 8 minus PaymentsTotal 50 gives 58. The result turns
		/// negative when payments exceed the taxed total.
		/// </summary>
		public double Outstanding
		{
			get { 
                return SalesTotalWithTax - PaymentsTotal; 
            }
		}

		/// <summary>
		/// The setter rebuilds the accepted and not-accepted lists right away, so the value must
		/// not be null: LINQ's Where throws on a null source.
		/// </summary>
		[DefaultValue(null)]
		public ObservableCollection<SaleEntry> Sales
		{
			get { return m_listSales; }
			set 
			{ 
				m_listSales = value; 
				RaisePropertyChanged(()=>Sales);
                UpdateFilteredSaleItems();
			}
		}

        public List<SaleEntry> AcceptedSales
        {
            get { return m_acceptedSales; }
        }
        public List<SaleEntry> NotAcceptedSales
        {
            get { return m_notAcceptedSales; }
        }

        /// <summary>
        /// Creates new lists on each call, so any list reference a caller held earlier keeps the
        /// old contents.
        /// </summary>
        public void UpdateFilteredSaleItems()
        {
            m_acceptedSales = m_listSales.Where(s => s.Accepted == true).ToList();
            m_notAcceptedSales = m_listSales.Where(s => s.Accepted == false).ToList();

            RaisePropertyChanged(() => AcceptedSales);
            RaisePropertyChanged(() => NotAcceptedSales);
        }

		public SaleEntry CurrentSaleEntry
		{
			get { return m_objCurrentSaleEntry; }
			set 
			{ 
				m_objCurrentSaleEntry = value; 
				RaisePropertyChanged(()=>CurrentSaleEntry);
			}
		}

		/// <summary>
		/// Only the collection's own change event fires. The filtered lists, totals and
		/// SalesModified are left as they were.
		/// </summary>
		public void AddSale(SaleEntry objEntry)
		{
			m_listSales.Add(objEntry);
		}

		/// <summary>
		/// Removes the current entry but leaves CurrentSaleEntry pointing at it. A second call
		/// finds nothing to remove.
		/// </summary>
		public void DeleteCurrentSale()
		{
			if (m_objCurrentSaleEntry == null)
			{
				return;
			}
			m_listSales.Remove(m_objCurrentSaleEntry);
		}

		/// <summary>
		/// Linear search by ListID in which the first match wins. On success it sets the current
		/// entry without raising a notification; on failure the current entry is left unchanged.
		/// </summary>
		public bool FindSale(Guid guidListID)
		{
			foreach (SaleEntry entry in m_listSales)
			{
				if (entry.ListID == guidListID)
				{
					m_objCurrentSaleEntry = entry;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the Sales property, so it stops at the first entry flagged EnteredOffline.
		/// </summary>
		public bool SaleItemEnteredOffline()
		{
			foreach (SaleEntry entry in Sales)
			{
				if (entry.EnteredOffline)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Stops at the first entry flagged NeedsAttention; an empty list gives false.
		/// </summary>
		public bool SaleItemNeedsAttention()
		{
			foreach (SaleEntry entry in Sales)
			{
				if (entry.NeedsAttention)
				{
					return true;
				}
			}
	
			return false;
		}


		/// <summary>
		/// Rebuilds the tax code and sales record from current state, taxes the accepted lines and
		/// stores rounded totals. It also writes discounted amounts back into the matching sale
		/// entries and moves the current sale entry.
		/// </summary>
		public void CalculateSalesTotals()
		{
			MobileTaxCodeBase objTaxCode = new MobileTaxCodeBase();
			objTaxCode.PiggyBacked = m_bPiggy;
            objTaxCode.GSTPSTTax = m_bGSTPSTTax;

			// Each TaxEntry becomes one tax line in collection order. Rate is narrowed from double
			// to float here.
			foreach (TaxEntry entry in m_listTaxes)
			{
				MobileTaxItemLine objTaxLine = new MobileTaxItemLine();

				objTaxLine.Agreement = entry.Agreement;
				objTaxLine.Labor = entry.Labor;
				objTaxLine.Material = entry.Material;
				objTaxLine.Other = entry.Other;
				objTaxLine.Rate = (float)entry.Rate;

				objTaxCode.Add(objTaxLine);
			}

			// Empty payment and equipment objects, set on the record only because it holds them.
			MobileTenderPaymentsBase objPayments = new MobileTenderPaymentsBase();
			MobileEquipmentBase objEquipment = new MobileEquipmentBase();
														  
			// Releases the previous run's record before replacing it.
			if (m_objInvoice != null)
			{
				m_objInvoice.Dispose();
				m_objInvoice = null;
			}

			m_objInvoice = new MobileSalesRecordBase();

			m_objInvoice.Tax = objTaxCode;
			m_objInvoice.PaymentsObject = objPayments;
			m_objInvoice.EquipmentObject = objEquipment;
			// Department, InvoiceType and Job are sent blank, and both dates use the current
			// clock, whatever this object holds in its own InvoiceType.
			m_objInvoice.Customer = m_szCustNo;
			m_objInvoice.DateEntered = DateTime.Now;
			m_objInvoice.Department = "";
			m_objInvoice.Invoice = m_szInvoice;
			m_objInvoice.InvoiceDate = DateTime.Now;
			m_objInvoice.InvoiceType = "";
			m_objInvoice.Job = "";
			m_objInvoice.LaborCost = m_dblLaborRate;
			m_objInvoice.Location = m_szLocNo;
			m_objInvoice.PriceCode = m_szPriceCode;

			//First add in the items accepted by the customer.
			foreach (SaleEntry entry in m_listSales)
			{
				if (entry.Accepted)
				{
					MobileSalesLedRecord objSalesLine = new MobileSalesLedRecord();

					objSalesLine.EntryID = entry.ListID.ToString();
					// A line with any flat-rate types is marked as flat rate. SetRepair is re-run
					// with its current repair code before the line's values are copied.
					if (entry.FRPTypes.Count > 0)
					{
						objSalesLine.IsFlatRate = true;
                        entry.SetRepair(entry.Repair);
					}
					else
					{
						objSalesLine.IsFlatRate = false;
					}
					objSalesLine.Amount = entry.Amount;
					objSalesLine.Description = entry.Description;
					objSalesLine.DiscountPercentage = entry.DiscountPercent;
					objSalesLine.Price = entry.Price;
					objSalesLine.PrintLine = false;
					objSalesLine.Product = entry.Part;
                    // Sales type "H" is sent to the record as "L"; every other type passes through
                    // unchanged.
                    objSalesLine.ProductType = entry.SalesType == "H" ? "L" : entry.SalesType;
					objSalesLine.Quantity = entry.Quan;
					objSalesLine.Repair = entry.Repair;
					objSalesLine.Serial = entry.Serial;
					objSalesLine.Taxed = entry.Taxable;
					objSalesLine.Warehouse = m_szWarehouse;
					objSalesLine.ItemType = SolveTia.Models.InventoryItemModel.ItemTypeEnum.None;

					// InvType "I", "P" and "B" map to Inventory, History and Billing. Any other
					// value keeps None.
					switch (entry.InvType)
					{
						case "I":
							objSalesLine.ItemType = SolveTia.Models.InventoryItemModel.ItemTypeEnum.Inventory;
							break;
						case "P":
							objSalesLine.ItemType = SolveTia.Models.InventoryItemModel.ItemTypeEnum.History;
							break;
						case "B":
							objSalesLine.ItemType = SolveTia.Models.InventoryItemModel.ItemTypeEnum.Billing;
							break;
					}

					objSalesLine.PartType = SolveTia.Models.InventoryItemModel.PartTypeEnum.None;

					// The match is exact and case-sensitive. Any text other than "Stock", "Serial"
					// or "Assembly" leaves PartType as None.
					switch (entry.PartType)
					{
						case "Stock":
							objSalesLine.PartType = SolveTia.Models.InventoryItemModel.PartTypeEnum.Stock;
							break;
						case "Serial":
							objSalesLine.PartType = SolveTia.Models.InventoryItemModel.PartTypeEnum.Serial;
							break;
						case "Assembly":
							objSalesLine.PartType = SolveTia.Models.InventoryItemModel.PartTypeEnum.Assembly;
							break;
					}

					// Flat-rate parts are scaled by quantity only when a repair code is set and is
					// not "None". For example, FRPLab 40 with Quan 2 gives Labor 80.
					if (!string.IsNullOrEmpty(entry.Repair) && entry.Repair != "None")
					{
						objSalesLine.Labor = entry.FRPLab * entry.Quan;
						objSalesLine.Material = entry.FRPMat * entry.Quan;
						objSalesLine.Other = entry.FRPOther * entry.Quan;
					}

					m_objInvoice.Add(objSalesLine);
				}
			}

            // Totals are added before taxing so the tax code works from current line sums. They
            // are added again afterwards so the record's totals include the tax lines.
            m_objInvoice.AddTotals();

            //...then send them to be taxed.
			m_objInvoice.Tax.CalculateTax(ref m_objInvoice, m_bRoundFlatRate);

			//We need to make sure that the total on the
			//invoice reflects any changes...
			m_objInvoice.AddTotals();

			//Update the members
			double dblTax = 0.0;
            double dblSalesGSTTax = 0.0;
            double dblSalesPSTTax = 0.0;
			// Sums all six tax columns into the total tax. With sales tax and the GST/PST split
			// both on, lines other than product type "F" put Tax2 into PST and the other five
			// columns into GST.
			for (int iLoop=0; iLoop<= m_objInvoice.Items.Count - 1; iLoop++)
			{
                 dblTax += Convert.ToDouble(m_objInvoice[iLoop].Tax1 + m_objInvoice[iLoop].Tax2 + m_objInvoice[iLoop].Tax3 + m_objInvoice[iLoop].Tax4 + m_objInvoice[iLoop].Tax5 + m_objInvoice[iLoop].Tax6);
                 if (objTaxCode.SalesTax && m_objInvoice[iLoop].ProductType != "F" && objTaxCode.GSTPSTTax)
                 {
                     dblSalesGSTTax = dblSalesGSTTax + m_objInvoice[iLoop].Tax1 + m_objInvoice[iLoop].Tax3 + m_objInvoice[iLoop].Tax4 + m_objInvoice[iLoop].Tax5 + m_objInvoice[iLoop].Tax6; // GST tax
                     dblSalesPSTTax = dblSalesPSTTax + m_objInvoice[iLoop].Tax2; // PST tax
                 }

			}		
			//Update the discounts if they exist
			foreach (MobileSalesLedRecord obj in m_objInvoice.Items)
			{
				if (obj.DiscountPercentage != 0.0)
				{
					// EntryID was set from ListID.ToString() above, so it parses back into the
					// same Guid.
					if (FindSale(new Guid(obj.EntryID)))
					{
						m_objCurrentSaleEntry.Amount = obj.Amount;
					}
				}
			}

			// Rounded to two places through FinRound. These fields are assigned without
			// notification, so views update only after RaiseTotalsChanged.
			m_dblSalesTotalTax = modMobileFinRound.FinRound(dblTax, 2);
			m_dblSalesTotal = modMobileFinRound.FinRound(m_objInvoice.Totals.SubTotal, 2);
            m_dblSalesGSTTax = modMobileFinRound.FinRound(dblSalesGSTTax, 2);
            m_dblSalesPSTTax = modMobileFinRound.FinRound(dblSalesPSTTax, 2);
			
			// Also appends any missing cash, credit or check entry as a side effect of
			// GetPaymentTotal.
			PaymentsTotal = GetPaymentTotal();

			m_bSalesModified = false;
		}

		/// <summary>
		/// Announces every value CalculateSalesTotals changes without notifying; call it after that
		/// method.
		/// </summary>
		public void RaiseTotalsChanged()
		{
			RaisePropertyChanged(()=>Sales);
			RaisePropertyChanged(()=>SalesTotal);
			RaisePropertyChanged(()=>SalesTotalTax);
            RaisePropertyChanged(() => SalesTotalWithTax);
			RaisePropertyChanged(()=>Outstanding);
			RaisePropertyChanged(()=>PaymentsTotal);
		}

		/// <summary>
		/// The setter raises no notification. CopyFrom assigns this collection by reference, so
		/// both records then share it.
		/// </summary>
		[DefaultValue(null)]
		public ObservableCollection<TaxEntry> Taxes
		{
			get { return m_listTaxes; }
			set { m_listTaxes = value; }
		}
		#endregion

		#region Email

		/// <summary>
		/// Unlike the other email fields, this setter raises no change notification.
		/// </summary>
		[DefaultValue(false)]
		public bool EmailInvoice
		{
			get { return m_bEmailInvoice; }
			set 
			{ 
				m_bEmailInvoice = value;
			}
		}

		[DefaultValue("")]
		public string InvoiceEmailAddress
		{
			get { return m_szInvoiceEmailAddress; }
			set 
			{ 
				m_szInvoiceEmailAddress = value;
				RaisePropertyChanged(()=>InvoiceEmailAddress);
			}
		}

		[DefaultValue("")]
		public string InvoiceEmailSubject
		{
			get { return m_szInvoiceEmailSubject; }
			set 
			{ 
				m_szInvoiceEmailSubject = value;
				RaisePropertyChanged(()=>InvoiceEmailSubject);
			}
		}

		[DefaultValue("")]
		public string InvoiceEmailMessage
		{
			get { return m_szInvoiceEmailMessage; }
			set 
			{ 
				m_szInvoiceEmailMessage = value;
				RaisePropertyChanged(()=>InvoiceEmailMessage);
			}
		}

		#endregion

		#region XML
        /// <summary>
        /// Wraps the header fields in an escmsg element with action AddQuoteRequest and appends
        /// InvoiceXML's output before closing it.
        /// </summary>
        [Obsolete]
		public string AddQuoteXML(string szTech)
		{
			StringBuilder objStringBuilder = new StringBuilder();			
			
			objStringBuilder.Append("<escmsg action=\"AddQuoteRequest\">");
			objStringBuilder.Append(clsXML.XMLItem("Tech", szTech, "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("CustNo", CustNo, "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("LocNo", LocNo, "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("InvoiceNo", Invoice, "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("Warehouse", Warehouse, "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("PriceCode", PriceCode, "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("Terms", Terms, "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("PONum", PO, "", false, true));
			objStringBuilder.Append(InvoiceXML());
			objStringBuilder.Append("</escmsg>");

			return objStringBuilder.ToString();
		}

        /// <summary>
        /// Writes the totals and email options, then one Part element for every sale line, accepted
        /// or not, each carrying its own Accepted flag. The InvType element carries SalesType.
        /// </summary>
        public string InvoiceXML()
        {
			StringBuilder objStringBuilder = new StringBuilder();			
			
            objStringBuilder.Append(clsXML.XMLItem("InvoiceType", InvoiceType, "", false, true));
            objStringBuilder.Append(clsXML.XMLItem("SalesTotal", SalesTotal.ToString(), "", false, true));
            objStringBuilder.Append(clsXML.XMLItem("SalesTotalTax", SalesTotalTax.ToString(), "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("SendInvoiceEmail", EmailInvoice.ToString(), "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("InvoiceEmailAddress", InvoiceEmailAddress, "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("InvoiceEmailBody", InvoiceEmailMessage, "", false, true));
			objStringBuilder.Append(clsXML.XMLItem("InvoiceEmailSubject", InvoiceEmailSubject, "", false, true));
            objStringBuilder.Append("<Invoice>");

			if (!InvoiceReadOnly)
			{
				foreach (SaleEntry entry in Sales)
				{
					objStringBuilder.Append("<Part>");
					objStringBuilder.Append(clsXML.XMLItem("ListID", entry.ListID.ToString(), "", false, true));
                    objStringBuilder.Append(clsXML.XMLItem("Part", entry.Part, "", false, true));
                    objStringBuilder.Append(clsXML.XMLItem("Desc", entry.Description, "", false, true));
					objStringBuilder.Append(clsXML.XMLItem("Repair", entry.Repair, "", false, true));
					objStringBuilder.Append(clsXML.XMLItem("Serial", entry.Serial, "", false, true));
					objStringBuilder.Append(clsXML.XMLItem("InvType", entry.SalesType, "", false, true));
					objStringBuilder.Append(clsXML.XMLItem("FRPLab", entry.FRPLab.ToString(), "", false, true));
					objStringBuilder.Append(clsXML.XMLItem("FRPMat", entry.FRPMat.ToString(), "", false, true));
					objStringBuilder.Append(clsXML.XMLItem("FRPOther", entry.FRPOther.ToString(), "", false, true));
					objStringBuilder.Append(clsXML.XMLItem("Taxable", entry.Taxable.ToString(), "", false, true));
					objStringBuilder.Append(clsXML.XMLItem("JobClass", entry.JobClass.ToString(), "", false, true));
					objStringBuilder.Append(clsXML.XMLItem("Accepted", entry.Accepted.ToString(), "", false, true));

					// A line with an EPA type sends Quan and Price 0.0 and its Usage as Amount. A
					// "D" sales line sends Quan 1.0 with DiscountPercent as Price. All others send
					// their real values.
					if (!string.IsNullOrEmpty(entry.EPAType))
					{
						objStringBuilder.Append(clsXML.XMLItem("Quan", "0.0", "", false, true));
						objStringBuilder.Append(clsXML.XMLItem("Price", "0.0", "", false, true));
						objStringBuilder.Append(clsXML.XMLItem("Amount", entry.Usage.ToString(), "", false, true));
					}
					else if (entry.SalesType == "D")
					{
						objStringBuilder.Append(clsXML.XMLItem("Quan", "1.0", "", false, true));
						objStringBuilder.Append(clsXML.XMLItem("Price", entry.DiscountPercent.ToString(), "", false, true));
						objStringBuilder.Append(clsXML.XMLItem("Amount", entry.Amount.ToString(), "", false, true));
					}
					else
					{
						objStringBuilder.Append(clsXML.XMLItem("Quan", entry.Quan.ToString(), "", false, true));
						objStringBuilder.Append(clsXML.XMLItem("Price", entry.Price.ToString(), "", false, true));
						objStringBuilder.Append(clsXML.XMLItem("Amount", entry.Amount.ToString(), "", false, true));
					}
				
					objStringBuilder.Append("</Part>");
				}
			}
			objStringBuilder.Append("</Invoice>");

            return objStringBuilder.ToString();
        }
		#endregion
		#region From Base Classes

		/// <summary>
		/// Orders records by promise date and time. A value that does not parse counts as
		/// DateTime.MaxValue, so it sorts last, and two unparsable records compare equal.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			try
			{
				// A non-matching type throws here. A null argument casts but throws on the
				// PromDate read. Both cases land in the catch and compare as equal.
				MobileInvoicingBase objCastObject = (MobileInvoicingBase)obj;

				//compare based on promise date
				string szThisDate = m_szPromDate + " " + m_szPromTime;
				string szCastDate = objCastObject.PromDate + " " + objCastObject.PromTime;
				
				DateTime objThisDate, objCastDate;
				if (!DateTime.TryParse(szThisDate, out objThisDate))
					objThisDate = DateTime.MaxValue;
				if (!DateTime.TryParse(szCastDate, out objCastDate))
					objCastDate = DateTime.MaxValue;

				return DateTime.Compare(objThisDate, objCastDate);
			}
			catch
			{
				return 0;
			}
		}
		#endregion


        /// <summary>
        /// Gives the same answer as SaleItemNeedsAttention: true at the first entry that needs
        /// attention.
        /// </summary>
        public bool HasPartsRequiringAttention()
        {
            foreach (SaleEntry entry in Sales)
            {
                if (entry.NeedsAttention == true)
                {
                    return true;
                }
            }
            return false;
        }
        

        /// <summary>
        /// Copies identity, rates, promise times and signature fields through the setters, raising
        /// their notifications. Warehouse, Terms, PO, tax flags, totals and email settings are not
        /// copied.
        /// </summary>
        public void CopyFrom(MobileInvoicingBase invoicingBase)
        {
            try
            {
                this.Invoice = invoicingBase.Invoice;
                this.CustNo = invoicingBase.CustNo;
                this.LocNo = invoicingBase.LocNo;
                this.LocName = invoicingBase.LocName;
                // Payments is first shared by reference and then replaced below with copied
                // entries. Taxes stays shared with the source.
                this.Payments = invoicingBase.Payments;
                this.Taxes = invoicingBase.Taxes;
                this.HelperRate = invoicingBase.HelperRate;
                this.LaborRate = invoicingBase.LaborRate;
                this.RoundFlatRate = invoicingBase.RoundFlatRate;
                this.PriceCode = invoicingBase.PriceCode;
                this.Discount = invoicingBase.Discount;
                this.PromDate = invoicingBase.PromDate;
                this.PromTime = invoicingBase.PromTime;
                this.AcceptanceSignatureContractLabel = invoicingBase.AcceptanceSignatureContractLabel;
                this.AcceptanceSignatureContractText = invoicingBase.AcceptanceSignatureContractText;
                this.AuthSigCap = invoicingBase.AuthSigCap;
                this.AuthorizationSignatureContractLabel = invoicingBase.AuthorizationSignatureContractLabel;
                this.AuthorizationSignatureContractText = invoicingBase.AuthorizationSignatureContractText;

                // Each source sale is copied into a new SaleEntry through its CopyFrom. A null
                // source list gives an empty one, and assigning Sales rebuilds the filtered lists.
                ObservableCollection<SaleEntry> tempSales = new ObservableCollection<SaleEntry>();
                foreach (SaleEntry entry in invoicingBase.Sales ?? new ObservableCollection<SaleEntry>())
                {
                    SaleEntry tempEntry = new SaleEntry();
                    tempEntry.CopyFrom(entry);
                    tempSales.Add(tempEntry);
                }
                this.Sales = tempSales;

                ObservableCollection<PaymentEntry> tempPayments = new ObservableCollection<PaymentEntry>();
                foreach (PaymentEntry entry in invoicingBase.Payments ?? new ObservableCollection<PaymentEntry>())
                {
                    PaymentEntry tempEntry = new PaymentEntry();
                    tempEntry.CopyFrom(entry);
                    tempPayments.Add(tempEntry);
                }
                this.Payments = tempPayments;
            }
            catch (Exception)
            {
                throw;
            }
        }
	}
}
