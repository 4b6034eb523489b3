/*
 * Feedback screen; all of its behaviour comes unchanged from FeedbackViewModelBase.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using GarviLio.Core;
using PritaBex.Models;
using SolveTia;
using LanvaVex.ViewModels;

namespace SolteRex.Core.ViewModels
{
	public class FeedbackViewModel : FeedbackViewModelBase
	{
	}
}
