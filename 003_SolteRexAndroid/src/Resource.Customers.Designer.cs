#pragma warning disable 1591

// Resource ids of the customer screens (customer search and select, details, add customer, contacts, agreements, equipment, documents).
namespace SolteRex.Android {
	
	public partial class Resource {
		
		public partial class Id {
			
			// aapt resource value: 0x7f0d0400
			public const int AddCustomer_Address1 = 2131559424;
			
			// aapt resource value: 0x7f0d0401
			public const int AddCustomer_Address2 = 2131559425;
			
			// aapt resource value: 0x7f0d0402
			public const int AddCustomer_City = 2131559426;
			
			// aapt resource value: 0x7f0d0403
			public const int AddCustomer_Create = 2131559427;
			
			// aapt resource value: 0x7f0d0404
			public const int AddCustomer_FirstName = 2131559428;
			
			// aapt resource value: 0x7f0d0405
			public const int AddCustomer_LastName = 2131559429;
			
			// aapt resource value: 0x7f0d0406
			public const int AddCustomer_State = 2131559430;
			
			// aapt resource value: 0x7f0d0407
			public const int CustomerAgreement_Amount = 2131559431;
			
			// aapt resource value: 0x7f0d0408
			public const int CustomerAgreement_Close = 2131559432;
			
			// aapt resource value: 0x7f0d0409
			public const int CustomerAgreement_Error = 2131559433;
			
			// aapt resource value: 0x7f0d040a
			public const int CustomerAgreement_List = 2131559434;
			
			// aapt resource value: 0x7f0d040b
			public const int CustomerAgreement_Notes = 2131559435;
			
			// aapt resource value: 0x7f0d040c
			public const int CustomerAgreement_Type = 2131559436;
			
			// aapt resource value: 0x7f0d040d
			public const int CustomerContact_Name = 2131559437;
			
			// aapt resource value: 0x7f0d040e
			public const int CustomerContact_Save = 2131559438;
			
			// aapt resource value: 0x7f0d040f
			public const int CustomerDetail_AddContact = 2131559439;
			
			// aapt resource value: 0x7f0d0410
			public const int CustomerDetail_AddDispatch = 2131559440;
			
			// aapt resource value: 0x7f0d0411
			public const int CustomerDetail_AddQuote = 2131559441;
			
			// aapt resource value: 0x7f0d0412
			public const int CustomerDetail_Address = 2131559442;
			
			// aapt resource value: 0x7f0d0413
			public const int CustomerDetail_Agreement = 2131559443;
			
			// aapt resource value: 0x7f0d0414
			public const int CustomerDetail_Agreements = 2131559444;
			
			// aapt resource value: 0x7f0d0415
			public const int CustomerDetail_AllContacts = 2131559445;
			
			// aapt resource value: 0x7f0d0416
			public const int CustomerDetail_BillingAddress = 2131559446;
			
			// aapt resource value: 0x7f0d0417
			public const int CustomerDetail_Contacts = 2131559447;
			
			// aapt resource value: 0x7f0d0418
			public const int CustomerDetail_Documents = 2131559448;
			
			// aapt resource value: 0x7f0d0419
			public const int CustomerDetail_DoneContacts = 2131559449;
			
			// aapt resource value: 0x7f0d041a
			public const int CustomerDetail_EditContacts = 2131559450;
			
			// aapt resource value: 0x7f0d041b
			public const int CustomerDetail_Equipment = 2131559451;
			
			// aapt resource value: 0x7f0d041c
			public const int CustomerDetail_History = 2131559452;
			
			// aapt resource value: 0x7f0d041d
			public const int CustomerDetail_Location = 2131559453;
			
			// aapt resource value: 0x7f0d041e
			public const int CustomerDetail_NavigateBilling = 2131559454;
			
			// aapt resource value: 0x7f0d041f
			public const int CustomerDetail_Status = 2131559455;
			
			// aapt resource value: 0x7f0d0420
			public const int CustomerDocuments_Error = 2131559456;
			
			// aapt resource value: 0x7f0d0421
			public const int CustomerDocuments_List = 2131559457;
			
			// aapt resource value: 0x7f0d0422
			public const int CustomerDocuments_Status = 2131559458;
			
			// aapt resource value: 0x7f0d0423
			public const int CustomerEquipment_Close = 2131559459;
			
			// aapt resource value: 0x7f0d0424
			public const int CustomerEquipment_Error = 2131559460;
			
			// aapt resource value: 0x7f0d0425
			public const int CustomerEquipment_List = 2131559461;
			
			// aapt resource value: 0x7f0d0426
			public const int CustomerEquipment_Location = 2131559462;
			
			// aapt resource value: 0x7f0d0427
			public const int CustomerEquipment_Name = 2131559463;
			
			// aapt resource value: 0x7f0d0428
			public const int CustomerEquipment_Serial = 2131559464;
			
			// aapt resource value: 0x7f0d0429
			public const int CustomerEquipment_Type = 2131559465;
			
			// aapt resource value: 0x7f0d042a
			public const int CustomerSearch_Add = 2131559466;
			
			// aapt resource value: 0x7f0d042b
			public const int CustomerSearch_Busy = 2131559467;
			
			// aapt resource value: 0x7f0d042c
			public const int CustomerSearch_Error = 2131559468;
			
			// aapt resource value: 0x7f0d042d
			public const int CustomerSelect_Add = 2131559469;
			
			// aapt resource value: 0x7f0d042e
			public const int CustomerSelect_BackToList = 2131559470;
			
			// aapt resource value: 0x7f0d042f
			public const int CustomerSelect_Error = 2131559471;
			
			// aapt resource value: 0x7f0d0430
			public const int CustomerSelect_Refresh = 2131559472;
			
			// aapt resource value: 0x7f0d0431
			public const int CustomerSelect_Select = 2131559473;
		}
	}
}
#pragma warning restore 1591
