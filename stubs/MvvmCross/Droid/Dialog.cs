// Stands in for the Android part of the dESCO.MvvmCross Dialog plugin: a confirm is an AlertDialog on the top activity, answered by its buttons.
using System.Threading.Tasks;
using Android.App;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Plugins;

namespace dESCO.MvvmCross.Plugins.Dialog
{
	// True when the first (OK) button is tapped, false for the second.
	public class UserInteraction : IUserInteraction
	{
		public Task<bool> ConfirmAsync(string message, string title, string okButton, string cancelButton)
		{
			var answer = new TaskCompletionSource<bool>();
			Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(() => new AlertDialog.Builder(ActivityHost.Current).SetTitle(title).SetMessage(message)
				.SetPositiveButton(okButton, (s, e) => answer.TrySetResult(true)).SetNegativeButton(cancelButton, (s, e) => answer.TrySetResult(false)).Create().Show());
			return ActivityHost.Asking(answer.Task);
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IUserInteraction, UserInteraction>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}
