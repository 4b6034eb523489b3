#pragma warning disable 1591

// Resource ids of the equipment, agreement, tech group, settings and feedback screens.
namespace SolteRex.Android {
	
	public partial class Resource {
		
		public partial class Id {
			
			// aapt resource value: 0x7f0d0600
			public const int EquipmentList_Attached = 2131559936;
			
			// aapt resource value: 0x7f0d0601
			public const int EquipmentList_Other = 2131559937;
			
			// aapt resource value: 0x7f0d0602
			public const int EquipmentList_GetAll = 2131559938;
			
			// aapt resource value: 0x7f0d0603
			public const int EquipmentList_Add = 2131559939;
			
			// aapt resource value: 0x7f0d0604
			public const int EquipmentDetails_Mfg = 2131559940;
			
			// aapt resource value: 0x7f0d0605
			public const int EquipmentDetails_Model = 2131559941;
			
			// aapt resource value: 0x7f0d0606
			public const int EquipmentDetails_Serial = 2131559942;
			
			// aapt resource value: 0x7f0d0607
			public const int EquipmentDetails_Install = 2131559943;
			
			// aapt resource value: 0x7f0d0608
			public const int EquipmentDetails_Warranty = 2131559944;
			
			// aapt resource value: 0x7f0d0609
			public const int EquipmentDetails_Agreement = 2131559945;
			
			// aapt resource value: 0x7f0d060a
			public const int EquipmentDetails_Edit = 2131559946;
			
			// aapt resource value: 0x7f0d060b
			public const int EquipmentEdit_Mfg = 2131559947;
			
			// aapt resource value: 0x7f0d060c
			public const int EquipmentEdit_Model = 2131559948;
			
			// aapt resource value: 0x7f0d060d
			public const int EquipmentEdit_Serial = 2131559949;
			
			// aapt resource value: 0x7f0d060e
			public const int EquipmentEdit_Agreement = 2131559950;
			
			// aapt resource value: 0x7f0d060f
			public const int EquipmentEdit_SelectAgreement = 2131559951;
			
			// aapt resource value: 0x7f0d0610
			public const int EquipmentEdit_Save = 2131559952;
			
			// aapt resource value: 0x7f0d0611
			public const int EquipmentEdit_Cancel = 2131559953;
			
			// aapt resource value: 0x7f0d0612
			public const int AgreementList_List = 2131559954;
			
			// aapt resource value: 0x7f0d0613
			public const int AgreementList_Empty = 2131559955;
			
			// aapt resource value: 0x7f0d0614
			public const int AgreementDetails_Number = 2131559956;
			
			// aapt resource value: 0x7f0d0615
			public const int AgreementDetails_Type = 2131559957;
			
			// aapt resource value: 0x7f0d0616
			public const int AgreementDetails_ExpireDate = 2131559958;
			
			// aapt resource value: 0x7f0d0617
			public const int AgreementDetails_Notes = 2131559959;
			
			// aapt resource value: 0x7f0d0618
			public const int AgreementDetails_Close = 2131559960;
			
			// aapt resource value: 0x7f0d0619
			public const int TechGroupList_Selected = 2131559961;
			
			// aapt resource value: 0x7f0d061a
			public const int TechGroupList_List = 2131559962;
			
			// aapt resource value: 0x7f0d061b
			public const int TechGroupList_EditMode = 2131559963;
			
			// aapt resource value: 0x7f0d061c
			public const int TechGroupList_Add = 2131559964;
			
			// aapt resource value: 0x7f0d061d
			public const int TechGroupDetails_Name = 2131559965;
			
			// aapt resource value: 0x7f0d061e
			public const int TechGroupDetails_Techs = 2131559966;
			
			// aapt resource value: 0x7f0d061f
			public const int TechGroupDetails_Save = 2131559967;
			
			// aapt resource value: 0x7f0d0620
			public const int Settings_ServerID = 2131559968;
			
			// aapt resource value: 0x7f0d0621
			public const int Settings_UserName = 2131559969;
			
			// aapt resource value: 0x7f0d0622
			public const int Settings_AcquireLocation = 2131559970;
			
			// aapt resource value: 0x7f0d0623
			public const int Settings_PushNotifications = 2131559971;
			
			// aapt resource value: 0x7f0d0624
			public const int Settings_Save = 2131559972;
			
			// aapt resource value: 0x7f0d0625
			public const int Settings_Cancel = 2131559973;
			
			// aapt resource value: 0x7f0d0626
			public const int Settings_Logout = 2131559974;
			
			// aapt resource value: 0x7f0d0627
			public const int Feedback_Email = 2131559975;
			
			// aapt resource value: 0x7f0d0628
			public const int Feedback_Type = 2131559976;
			
			// aapt resource value: 0x7f0d0629
			public const int Feedback_Text = 2131559977;
			
			// aapt resource value: 0x7f0d062a
			public const int Feedback_Submit = 2131559978;
		}
	}
}
#pragma warning restore 1591
