// Test helper: a headless host that starts SolteRex.Core.App the way Setup does and shows each view model as a view would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LanvaVex.ApplicationObjects;
using MvvmCross.Core.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.File;
using PritaBex.Models;
using SolveTia.Models;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Acts as both the MvvmCross setup and the view presenter: Show&lt;T&gt; sends a request
	/// through MvxViewDispatcher, which calls back into Show(request), where the view model is
	/// loaded and pushed onto Screens.
	/// </summary>
	public class CoreHost : MvxSetup, IMvxViewPresenter
	{
		/// <summary>
		/// The navigation stack of shown view models; the last one is the screen on top.
		/// </summary>
		public readonly List<IMvxViewModel> Screens = new List<IMvxViewModel>();
		public readonly MemorySettings Settings = new MemorySettings();
		private readonly Queue<Action> _pending = new Queue<Action>();
		/// <summary>
		/// True while Run is draining _pending, so navigation asked for inside an action is queued
		/// rather than run nested.
		/// </summary>
		private bool _running;

		public static CoreHost Start()
		{
			// Drops the previous test's IoC registrations, and the new data folder keeps one
			// test's stored files from another's.
			Mvx.ClearAll();
			MvxFileStore.DataFolder = Path.Combine(Path.GetTempPath(), "soltest-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(MvxFileStore.DataFolder);
			var host = new CoreHost();
			// Initialize runs the setup steps overridden below, including InitializeIoC,
			// LoadPlugins, CreateApp and CreateViewDispatcher.
			host.Initialize();
			return host;
		}

		/// <summary>
		/// Null when no screen has been shown.
		/// </summary>
		public IMvxViewModel Top => Screens.LastOrDefault();

		public T Show<T>(object parameters = null) where T : IMvxViewModel
		{
			var bundle = new MvxBundle();
			bundle.Write(parameters);
			Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(T), bundle.Data, null));
			// Relies on the show having run at once; called from inside a running Run, the request
			// is only queued and Top is still the earlier screen.
			return (T)Top;
		}

		protected override void InitializeIoC()
		{
			base.InitializeIoC();
			// Registered after the base container exists, so view models that resolve
			// ISettingsProvider get the in-memory Settings.
			Mvx.RegisterSingleton<ISettingsProvider>(Settings);
		}

		public override void LoadPlugins(IMvxPluginManager pluginManager)
		{
			// Only the Messenger plugin is loaded.
			pluginManager.EnsurePluginLoaded<MvvmCross.Plugins.Messenger.PluginLoader>();
		}

		protected override IMvxApplication CreateApp() => new SolteRex.Core.App();

		protected override IMvxViewDispatcher CreateViewDispatcher() => new MvxViewDispatcher(this);

		public void Show(MvxViewModelRequest request) => Run(() =>
		{
			// Loaded with no saved state; after it is pushed, a view model implementing
			// IViewLifecycle gets Appear as a view would.
			var viewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null);
			Screens.Add(viewModel);
			(viewModel as IViewLifecycle)?.Appear();
		});

		public void ChangePresentation(MvxPresentationHint hint) => Run(() =>
		{
			// Only a close for a view model actually in the stack counts; the screen then on top
			// gets Appear again.
			if (hint is MvxClosePresentationHint close && Screens.Remove(close.ViewModelToClose))
				(Top as IViewLifecycle)?.Appear();
		});

		// Navigation asked for while a screen is being built waits until it is shown, as on a device.
		private void Run(Action action)
		{
			// The first caller drains the queue in order, including actions queued while it runs;
			// a nested caller only enqueues and returns.
			_pending.Enqueue(action);
			if (_running)
				return;
			_running = true;
			try
			{
				while (_pending.Count > 0)
					_pending.Dequeue()();
			}
			finally
			{
				// Reset even when an action throws, so a later Run still drains what remains
				// queued.
				_running = false;
			}
		}
	}

	// Test helper: ISettingsProvider kept in memory (the app's own one lives on Android's SharedPreferences).
	public class MemorySettings : ISettingsProvider
	{
		/// <summary>
		/// Load methods return these fields and Save methods replace them, so tests can preset or
		/// inspect them directly.
		/// </summary>
		public CredentialsModel Credentials = new CredentialsModel();
		public PreferencesModel Preferences = new PreferencesModel();

		public CredentialsModel LoadCredentials() => Credentials;

		public Task SaveCredentailsAsync(CredentialsModel m)
		{
			Credentials = m;
			return Task.CompletedTask;
		}

		public PreferencesModel LoadSettings() => Preferences;

		public Task SaveSettingsAsync(PreferencesModel settingsModel)
		{
			Preferences = settingsModel;
			return Task.CompletedTask;
		}
	}
}
