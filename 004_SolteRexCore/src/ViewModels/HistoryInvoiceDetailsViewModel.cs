/*
 * Invoice history details screen that inherits everything unchanged from its base class.
 */
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;

using LanvaVex.ViewModels;
using SolveTia.Models;

namespace SolteRex.Core.ViewModels
{
	public class HistoryInvoiceDetailsViewModel : HistoryInvoiceDetailsViewModelBase
	{
	}
}
