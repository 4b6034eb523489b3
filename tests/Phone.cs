// Test helper: a device running the app from its launcher activity against the stand-in servers, driven as the launcher drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Widget;
using Launcher;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;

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

		// Waits (running the main thread's pending work) until done; fails with the screen after 20 seconds.
		public static void Until(Func<bool> done, string what)
		{
			for (var stop = DateTime.Now.AddSeconds(20); !done(); Thread.Sleep(100))
			{
				if (DateTime.Now > stop)
					throw new TimeoutException("no " + what + " on screen:\n" + Device.Describe());
				ActivityHost.RunPending();
			}
		}

		// The item texts of the list on screen, as the launcher shows them.
		public static List<string> Rows(string id)
		{
			var lines = Device.Describe().Split('\n');
			int at = Array.FindIndex(lines, l => l.Contains("[" + id + "]"));
			return at < 0 ? new List<string>() : lines.Skip(at + 1).Select(l => Regex.Match(l, @"^\s+\d+: (.*)$")).TakeWhile(m => m.Success).Select(m => m.Groups[1].Value.Trim()).ToList();
		}

		// The last device task the app asked for.
		public static string LastTask()
		{
			lock (MvxTaskLog.Entries)
				return MvxTaskLog.Entries.LastOrDefault();
		}
	}
}
