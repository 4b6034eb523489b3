/*
 * Dispatch task history screen; all behaviour comes unchanged from
 * HistoryDispatchTaskViewModelBase.
 */
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;

using LanvaVex.ViewModels;
using SolveTia.Models;
using LanvaVex.Models;

namespace SolteRex.Core.ViewModels
{
	public class HistoryDispatchTaskViewModel : HistoryDispatchTaskViewModelBase
	{
	}
}
