// Test helper: a device running the app from its launcher activity against the stand-in servers, driven as the launcher drives it.
using System;
using System.IO;
using Android.App;
using Android.Widget;
using Launcher;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Tests
{
	public static class Phone
	{
		public static string Folder { get; private set; }

		// A new device (or, with the folder of an earlier one, the same device switched on again); a phone unless tablet.
		public static void Start(string folder = null, bool tablet = false)
		{
			var url = StandIn.Url;
			Folder = folder ?? Path.Combine(Path.GetTempPath(), "solphone-" + Guid.NewGuid().ToString("N"));
			Mvx.ClearAll();
			Device.Boot(Folder, tablet);
		}

		public static string Screen => ActivityHost.Current?.GetType().Name;

		public static T ViewModel<T>() where T : IMvxViewModel => (T)((MvvmCross.Droid.FullFragging.Views.MvxActivity)ActivityHost.Current).ViewModel;

		public static void Do(params string[] commands)
		{
			foreach (var command in commands)
				Device.Do(command);
		}

		public static string Text(string id) => ((TextView)Device.Find(id)).Text;

		public static string Dialog => (ActivityHost.CurrentDialog as AlertDialog)?.Message;

		// Logs in as jsmith through Set up account; the board opens.
		public static void LogIn(string password = "secret")
		{
			Do("tap LoginScreen_SetupAccount", "type SetupAccount_ServerID " + StandIn.ServerID, "type SetupAccount_UserName jsmith", "type SetupAccount_Password " + password, "tap SetupAccount_Login");
		}
	}
}
