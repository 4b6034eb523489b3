#pragma warning disable 1591

// Resource ids of the welcome, setup-account and dispatch board screens.
namespace SolteRex.Android {
	
	public partial class Resource {
		
		public partial class Id {
			
			public const int Main_PreviousDay = 2131558912;
			
			public const int Main_NextDay = 2131558913;
			
			public const int Main_Today = 2131558914;
			
			public const int Main_TechGroup = 2131558915;
			
			public const int Main_Busy = 2131558916;
			
			public const int Main_Error = 2131558917;
			
			public const int Main_PreviousGroup = 2131558918;
			
			public const int Main_NextGroup = 2131558919;
			
			public const int Main_GetMore = 2131558920;
			
			public const int Main_Customers = 2131558921;
			
			public const int Main_DispatchNo = 2131558922;
			
			public const int Main_CustomerName = 2131558923;
			
			public const int Main_Task = 2131558924;
			
			public const int Main_Tech = 2131558925;
			
			public const int Main_Status = 2131558926;
			
			public const int Main_Date = 2131558927;
			
			public const int Main_Time = 2131558928;
			
			public const int Main_Duration = 2131558929;
			
			public const int Main_Agreement = 2131558930;
			
			public const int Main_Notes = 2131558931;
			
			public const int Main_StatusText = 2131558932;
			
			public const int Main_Edit = 2131558933;
			
			public const int Main_CustomerDetails = 2131558934;
			
			public const int Main_History = 2131558935;
			
			public const int Main_Equipment = 2131558936;
			
			public const int Main_Agreements = 2131558937;
			
			public const int Main_Documents = 2131558938;
			
			public const int Main_BackToBoard = 2131558939;
			
			public const int Main_Map = 2131558940;
			
			public const int Main_GeocodeError = 2131558941;
		}
	}
}
