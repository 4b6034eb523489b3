#pragma warning disable 1591

// Resource ids of the dispatch screens (dispatch details, add and edit dispatch, generic picker, schedule and tech maps).
namespace SolteRex.Android {
	
	public partial class Resource {
		
		public partial class Id {
			
			// aapt resource value: 0x7f0d0300
			public const int AddDispatch_Busy = 2131559168;
			
			// aapt resource value: 0x7f0d0301
			public const int AddDispatch_Create = 2131559169;
			
			// aapt resource value: 0x7f0d0302
			public const int AddDispatch_CreateManagement = 2131559170;
			
			// aapt resource value: 0x7f0d0303
			public const int AddDispatch_Customer = 2131559171;
			
			// aapt resource value: 0x7f0d0304
			public const int AddDispatch_Duration = 2131559172;
			
			// aapt resource value: 0x7f0d0305
			public const int AddDispatch_Notes = 2131559173;
			
			// aapt resource value: 0x7f0d0306
			public const int AddDispatch_PO = 2131559174;
			
			// aapt resource value: 0x7f0d0307
			public const int AddDispatch_Priority = 2131559175;
			
			// aapt resource value: 0x7f0d0308
			public const int AddDispatch_ScheduleUsingMap = 2131559176;
			
			// aapt resource value: 0x7f0d0309
			public const int AddDispatch_StatusText = 2131559177;
			
			// aapt resource value: 0x7f0d030a
			public const int AddDispatch_Task = 2131559178;
			
			// aapt resource value: 0x7f0d030b
			public const int AddDispatch_Tech = 2131559179;
			
			// aapt resource value: 0x7f0d030c
			public const int DispatchDetails_Agreement = 2131559180;
			
			// aapt resource value: 0x7f0d030d
			public const int DispatchDetails_Agreements = 2131559181;
			
			// aapt resource value: 0x7f0d030e
			public const int DispatchDetails_Back = 2131559182;
			
			// aapt resource value: 0x7f0d030f
			public const int DispatchDetails_Customer = 2131559183;
			
			// aapt resource value: 0x7f0d0310
			public const int DispatchDetails_Date = 2131559184;
			
			// aapt resource value: 0x7f0d0311
			public const int DispatchDetails_Documents = 2131559185;
			
			// aapt resource value: 0x7f0d0312
			public const int DispatchDetails_Duration = 2131559186;
			
			// aapt resource value: 0x7f0d0313
			public const int DispatchDetails_Edit = 2131559187;
			
			// aapt resource value: 0x7f0d0314
			public const int DispatchDetails_Equipment = 2131559188;
			
			// aapt resource value: 0x7f0d0315
			public const int DispatchDetails_GeocodeError = 2131559189;
			
			// aapt resource value: 0x7f0d0316
			public const int DispatchDetails_History = 2131559190;
			
			// aapt resource value: 0x7f0d0317
			public const int DispatchDetails_Locations = 2131559191;
			
			// aapt resource value: 0x7f0d0318
			public const int DispatchDetails_Map = 2131559192;
			
			// aapt resource value: 0x7f0d0319
			public const int DispatchDetails_Notes = 2131559193;
			
			// aapt resource value: 0x7f0d031a
			public const int DispatchDetails_Status = 2131559194;
			
			// aapt resource value: 0x7f0d031b
			public const int DispatchDetails_StatusText = 2131559195;
			
			// aapt resource value: 0x7f0d031c
			public const int DispatchDetails_Task = 2131559196;
			
			// aapt resource value: 0x7f0d031d
			public const int DispatchDetails_Tech = 2131559197;
			
			// aapt resource value: 0x7f0d031e
			public const int DispatchDetails_Time = 2131559198;
			
			// aapt resource value: 0x7f0d031f
			public const int EditDispatch_Cancel = 2131559199;
			
			// aapt resource value: 0x7f0d0320
			public const int EditDispatch_Hours = 2131559200;
			
			// aapt resource value: 0x7f0d0321
			public const int EditDispatch_Notes = 2131559201;
			
			// aapt resource value: 0x7f0d0322
			public const int EditDispatch_Tech = 2131559202;
			
			// aapt resource value: 0x7f0d0323
			public const int EditDispatch_Update = 2131559203;
			
			// aapt resource value: 0x7f0d0324
			public const int GenericPicker_Cancel = 2131559204;
			
			// aapt resource value: 0x7f0d0325
			public const int GenericPicker_Items = 2131559205;
			
			// aapt resource value: 0x7f0d0326
			public const int GenericPicker_Title = 2131559206;
			
			// aapt resource value: 0x7f0d0327
			public const int ScheduleMap_Busy = 2131559207;
			
			// aapt resource value: 0x7f0d0328
			public const int ScheduleMap_GeocodeError = 2131559208;
			
			// aapt resource value: 0x7f0d0329
			public const int ScheduleMap_Locations = 2131559209;
			
			// aapt resource value: 0x7f0d032a
			public const int TechMap_Busy = 2131559210;
			
			// aapt resource value: 0x7f0d032b
			public const int TechMap_ErrorText = 2131559211;
			
			// aapt resource value: 0x7f0d032c
			public const int TechMap_Markers = 2131559212;
			
			// aapt resource value: 0x7f0d032d
			public const int TechMap_StatusText = 2131559213;
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030180
			public const int GenericPickerView = 2130903424;
			
			// aapt resource value: 0x7f030181
			public const int listitem_maplocation = 2130903425;
		}
	}
}
#pragma warning restore 1591
