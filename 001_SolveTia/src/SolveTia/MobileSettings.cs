/*
 * Holds one set of configuration values as plain properties: permission switches, company name and
 * address strings, invoice layout options, the chosen credit card service with its keys, the
 * accounting package, signature contract texts, and lists of status codes, technicians, priorities
 * and tasks. There is no logic. Some members are auto-properties and some sit over private backing
 * fields, and that choice decides whether a new instance reads null or "" for a string.
 * DefaultValue attributes are metadata for serializers and designers only. They never assign a
 * value themselves.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SolveTia
{
	public class MobileSettings
	{
		public MobileSettings()
		{
		} //placeholder constructor for objectfactory

		/// <summary>
		/// Members carry explicit numbers, so a stored or transmitted number keeps mapping to the
		/// same service even if members are reordered or new ones are added.
		/// </summary>
		public enum CreditCardServiceEnum
		{
			None = 0,
			Intuit = 1,
			MerchantWarehouse = 2,
			Clearent = 3
		}

		/// <summary>
		/// Numbering is explicit and skips 1 and 2. A number with no member, such as 1, can still
		/// be cast to this type without error and is simply held as that number.
		/// </summary>
		public enum AccountingSystem
		{
			None = 0,
			Navision = 3,
			Quickbooks = 4,
			Peachtree = 5,
			ESC = 6
		}

		/// <summary>
		/// As with every auto-property here, the attribute sets nothing. A new instance starts with
		/// false, null strings and zero ints whatever DefaultValue says, so InvoiceCopies and
		/// ExPriceDec read 0 until assigned.
		/// </summary>
		[DefaultValue(false)]
		public bool AllowEmailInvoice { get; set; }

		[DefaultValue(false)]
		public bool AllowAddDispatch { get; set; }

		[DefaultValue(false)]
		public bool AllowAddCustomer { get; set; }

		[DefaultValue(false)]
		public bool AllowEditStatusTime { get; set; }

		[DefaultValue(false)]
		public bool AllowMobileManagement { get; set; }

		[DefaultValue(false)]
		public bool AllowEditContacts { get; set; }

		[DefaultValue(false)]
		public bool AllowAddAttachedDocuments { get; set; }

		[DefaultValue(false)]
		public bool AllowViewAttachedDocuments { get; set; }

		[DefaultValue(false)]
		public bool AllowViewDispatchHistory { get; set; }

		[DefaultValue(false)]
		public bool AllowViewInvoiceHistory { get; set; }

		[DefaultValue(false)]
		public bool AllowViewQuoteHistory { get; set; }

		[DefaultValue(false)]
		public bool AllowViewCreditMemoHistory { get; set; }

		[DefaultValue(false)]
		public bool AllowViewHistoryEntries { get; set; }

		[DefaultValue(false)]
		public bool ShowPrices { get; set; }

		[DefaultValue(false)]
		public bool AllowMaps { get; set; }

		[DefaultValue(false)]
		public bool IsExtendedPriceDecimals { get; set; }

		/// <summary>
		/// Auto-implemented strings like this one start as null, unlike the credit card strings
		/// below, whose backing fields start as "".
		/// </summary>
		[DefaultValue("")]
		public string CompanyName { get; set; }

		[DefaultValue("")]
		public string CompanyAddress1 { get; set; }

		[DefaultValue("")]
		public string CompanyAddress2 { get; set; }

		[DefaultValue("")]
		public string CompanyCity { get; set; }

		[DefaultValue("")]
		public string CompanyState { get; set; }

		[DefaultValue("")]
		public string CompanyZip { get; set; }

		[DefaultValue("")]
		public string CompanyPhone { get; set; }

		[DefaultValue("")]
		public string CompanyFax { get; set; }

		[DefaultValue(1)]
		public int InvoiceCopies { get; set; }

		[DefaultValue(false)]
		public bool InvEquipInBody { get; set; }

		[DefaultValue(false)]
		public bool CombineFlatRateTax { get; set; }

		[DefaultValue(2)]
		public int ExPriceDec { get; set; }

		[DefaultValue(false)]
		public bool InvPrintEquipBool { get; set; }

		[DefaultValue("")]
		public string InvoiceDisclaimer { get; set; }

		[DefaultValue(false)]
		public bool PrintInvoiceAsWorkAcknowledged { get; set; }


		// Credit card settings
		private bool m_bAllowAuthorizeCreditCard;
		[DefaultValue(false)]
		public bool AllowAuthorizeCreditCard
		{
			get { return m_bAllowAuthorizeCreditCard; }
			set { m_bAllowAuthorizeCreditCard = value; }
		}

		/// <summary>
		/// Starts at None, matching its DefaultValue, so no service is selected until one is
		/// assigned.
		/// </summary>
		private CreditCardServiceEnum m_eCreditCardService = CreditCardServiceEnum.None;
		[DefaultValue(CreditCardServiceEnum.None)]
		public CreditCardServiceEnum CreditCardService
		{
			get { return m_eCreditCardService; }
			set { m_eCreditCardService = value; }
		}

		/// <summary>
		/// String backing fields in this block start as "", so a fresh instance returns empty
		/// strings rather than null. The setters add no checks, so assigning null still stores
		/// null.
		/// </summary>
		private string m_szMWSiteID = "";
		[DefaultValue("")]
		public string MWSiteID
		{
			get { return m_szMWSiteID; }
			set { m_szMWSiteID = value; }
		}

		private string m_szMWKEy = "";
		[DefaultValue("")]
		public string MWKey
		{
			get { return m_szMWKEy; }
			set { m_szMWKEy = value; }
		}

		private string m_szMWName = "";
		[DefaultValue("")]
		public string MWName
		{
			get { return m_szMWName; }
			set { m_szMWName = value; }
		}
		private string m_ClearentApiKey = "";
		[DefaultValue("")]
		public string ClearentApiKey
		{
			get { return m_ClearentApiKey; }
			set { m_ClearentApiKey = value; }
		}
		private string m_ClearentHppPublicKey = "";
		[DefaultValue("")]
		public string ClearentHppPublicKey
		{
			get { return m_ClearentHppPublicKey; }
			set { m_ClearentHppPublicKey = value; }
		}

		private AccountingSystem m_eAccountingSystem = AccountingSystem.None;
		/// <summary>
		/// DefaultValue(0) here is the number of AccountingSystem.None, which the backing field
		/// also starts at.
		/// </summary>
		[DefaultValue(0)]
		public AccountingSystem AccountingPackage
		{
			get { return m_eAccountingSystem; }
			set { m_eAccountingSystem = value; }
		}

		private bool m_ClearentEnableAddressVerify;

		[DefaultValue(false)]
		public bool ClearentEnableAddressVerify
		{
			get { return m_ClearentEnableAddressVerify; }
			set { m_ClearentEnableAddressVerify = value; }
		}

		// End of credit card settings

		private List<StatusCode> m_objStatusCodes = new List<StatusCode>();
		/// <summary>
		/// Get-only and created with the object, so this list is never null. Callers fill it in
		/// place, and every read returns the same list instance. The same holds for Technicians.
		/// </summary>
		public List<StatusCode> StatusCodes
		{
			get { return m_objStatusCodes; }
		}

		private List<Tech> m_objTechnicians = new List<Tech>();
		public List<Tech> Technicians
		{
			get { return m_objTechnicians; }
		}

		private List<SolveTia.Models.DispatchPriorityModel> m_objPriorities = new List<SolveTia.Models.DispatchPriorityModel>();
		/// <summary>
		/// Unlike StatusCodes and Technicians, this list and Tasks can be replaced wholesale. A
		/// caller may set them to null or to a list that is also held elsewhere.
		/// </summary>
		public List<SolveTia.Models.DispatchPriorityModel> Priorities
		{
			get { return m_objPriorities; }
			set { m_objPriorities = value; }
		}

		private List<SolveTia.Models.TaskModel> m_objTasks = new List<SolveTia.Models.TaskModel>();
		public List<SolveTia.Models.TaskModel> Tasks
		{
			get { return m_objTasks; }
			set { m_objTasks = value; }
		}

		[DefaultValue("")]
		public string AuthorizationSignatureContractText { get; set; }

		[DefaultValue("")]
		public string AuthorizationSignatureContractLabel { get; set; }

		[DefaultValue("")]
		public string AcceptanceSignatureContractText { get; set; }

		[DefaultValue("")]
		public string AcceptanceSignatureContractLabel { get; set; }

		[DefaultValue(false)]
		public bool AllowDeluxeFeatures { get; set; }
	}
}
