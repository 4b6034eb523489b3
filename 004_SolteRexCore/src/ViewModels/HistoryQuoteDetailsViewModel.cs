using LanvaVex.ViewModels;

namespace SolteRex.Core.ViewModels
{
	public class HistoryQuoteDetailsViewModel : HistoryQuoteDetailsViewModelBase
	{
		#region	Base class overrides.

		public override void NavigateIntoDocumentDownloadViewModel(string id)
		{
			ShowViewModel<DocumentDownloadViewModel>(new { Type = DocumentDownloadViewModelBase.DocumentType.Quote, ID = id });
		}

		/// <summary>
		/// Navigates into quote edit details view model.
		/// </summary>
		/// <param name="quoteID">Quote identifier.</param>
		public override void NavigateIntoQuoteEditDetailsViewModel(string quoteID)
		{
		}

		/// <summary>
		/// Navigates into quote email view model.
		/// </summary>
		/// <param name="quoteID">Quote identifier.</param>
		public override void NavigateIntoQuoteEmailViewModel(string quoteID)
		{
			ShowViewModel<QuoteEmailViewModel>(new { dispatchID = string.Empty, quoteID = quoteID });
		}

		#endregion
	}
}
