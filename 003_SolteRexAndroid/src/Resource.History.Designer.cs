#pragma warning disable 1591

// Resource ids of the history, quote, document and picture screens.
namespace SolteRex.Android {
	
	public partial class Resource {
		
		public partial class Id {
			
			public const int History_List = 2131559680;
			
			public const int History_ShowMore = 2131559681;
			
			public const int History_Refresh = 2131559682;
			
			public const int History_Busy = 2131559683;
			
			public const int History_Error = 2131559684;
			
			public const int HistoryEntries_List = 2131559685;
			
			public const int HistoryDispatch_Title = 2131559686;
			
			public const int HistoryDispatch_Customer = 2131559687;
			
			public const int HistoryDispatch_Address = 2131559688;
			
			public const int HistoryDispatch_Invoice = 2131559689;
			
			public const int HistoryDispatch_Notes = 2131559690;
			
			public const int HistoryDispatch_Tasks = 2131559691;
			
			public const int HistoryDispatch_OpenCustomer = 2131559692;
			
			public const int HistoryDispatch_OpenInvoice = 2131559693;
			
			public const int HistoryDispatch_Navigate = 2131559694;
			
			public const int HistoryDispatch_Close = 2131559695;
			
			public const int HistoryDispatch_Error = 2131559696;
			
			public const int HistoryTask_Task = 2131559697;
			
			public const int HistoryTask_Tech = 2131559698;
			
			public const int HistoryTask_Status = 2131559699;
			
			public const int HistoryTask_Scheduled = 2131559700;
			
			public const int HistoryInvoice_No = 2131559701;
			
			public const int HistoryInvoice_Location = 2131559702;
			
			public const int HistoryInvoice_Date = 2131559703;
			
			public const int HistoryInvoice_Sales = 2131559704;
			
			public const int HistoryInvoice_Total = 2131559705;
			
			public const int HistoryInvoice_Tax = 2131559706;
			
			public const int HistoryInvoice_TotalWithTax = 2131559707;
			
			public const int HistoryInvoice_Payments = 2131559708;
			
			public const int HistoryInvoice_Outstanding = 2131559709;
			
			public const int HistoryQuote_No = 2131559710;
			
			public const int HistoryQuote_Location = 2131559711;
			
			public const int HistoryQuote_Date = 2131559712;
			
			public const int HistoryQuote_Sales = 2131559713;
			
			public const int HistoryQuote_Total = 2131559714;
			
			public const int HistoryQuote_Tax = 2131559715;
			
			public const int HistoryQuote_TotalWithTax = 2131559716;
			
			public const int HistoryQuote_Download = 2131559717;
			
			public const int HistoryQuote_Email = 2131559718;
			
			public const int HistoryQuote_Edit = 2131559719;
			
			public const int QuoteEmail_To = 2131559720;
			
			public const int QuoteEmail_Subject = 2131559721;
			
			public const int QuoteEmail_Message = 2131559722;
			
			public const int QuoteEmail_Send = 2131559723;
			
			public const int QuoteEmail_Status = 2131559724;
			
			public const int DocumentDownload_Status = 2131559725;
			
			public const int Documents_List = 2131559726;
			
			public const int Documents_TakePicture = 2131559727;
			
			public const int Documents_ChoosePicture = 2131559728;
			
			public const int Documents_Status = 2131559729;
			
			public const int PicturePreview_Name = 2131559730;
			
			public const int PicturePreview_Upload = 2131559731;
		}
		
		public partial class Layout {
			
			public const int listitem_historytask = 2130903680;
			
			public const int PicturePreviewView = 2130903681;
		}
	}
}
#pragma warning restore 1591
