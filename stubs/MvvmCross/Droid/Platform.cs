// Stands in for MvvmCross.Droid (and FullFragging): the Android setup, splash screen, view presenter and dispatcher, and the activity and fragment bases that carry a view model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Droid.FullFragging.Views;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.UI;
using MvvmCross.Plugins.Visibility;

namespace MvvmCross.Droid.Platform
{
	// MvxSetup's order, plus: Android visibility and colour values (before the plugins), and where the view dispatcher is
	// made, the value converters of ValueConverterAssemblies and the presenter of CreateViewPresenter.
	public abstract class MvxAndroidSetup : MvxSetup
	{
		private static readonly object Gate = new object();

		protected MvxAndroidSetup(Context applicationContext)
		{
			ApplicationContext = applicationContext;
		}

		protected Context ApplicationContext { get; private set; }

		// The setup's own assembly.
		protected virtual IEnumerable<Assembly> ValueConverterAssemblies
		{
			get { return new[] { GetType().Assembly }; }
		}

		// Registers the setup itself last: a container that resolves MvxAndroidSetup is set up (Mvx.ClearAll forgets it).
		public override void Initialize()
		{
			base.Initialize();
			Mvx.RegisterSingleton(this);
		}

		protected override void InitializeIoC()
		{
			base.InitializeIoC();
			Mvx.RegisterSingleton<IMvxNativeVisibility>(new MvxAndroidVisibility());
			Mvx.RegisterSingleton<IMvxNativeColor>(new MvxAndroidColor());
		}

		protected virtual IMvxAndroidViewPresenter CreateViewPresenter()
		{
			return new MvxAndroidViewPresenter();
		}

		protected override IMvxViewDispatcher CreateViewDispatcher()
		{
			MvxValueConverterRegistry.RegisterAll(ValueConverterAssemblies);
			var presenter = CreateViewPresenter();
			Mvx.RegisterSingleton(presenter);
			Mvx.RegisterSingleton<IMvxViewPresenter>(presenter);
			return new MvxAndroidViewDispatcher(presenter);
		}

		// Runs the app's setup (the MvxAndroidSetup subclass in the assembly) unless the container is set up already.
		internal static void EnsureInitialized(Assembly assembly, Context applicationContext)
		{
			lock (Gate)
			{
				if (Mvx.CanResolve<MvxAndroidSetup>())
				{
					return;
				}
				var type = assembly.GetTypes().FirstOrDefault(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract);
				if (type == null)
				{
					throw new InvalidOperationException("Mvx: no MvxAndroidSetup class in " + assembly.GetName().Name);
				}
				var constructor = type.GetConstructor(new[] { typeof(Context) });
				MvxAndroidSetup setup;
				try
				{
					setup = (MvxAndroidSetup)constructor.Invoke(new object[] { applicationContext });
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					throw;
				}
				setup.Initialize();
			}
		}
	}

	// Runs actions on the host's main thread: at once when called there, else queued to it.
	internal sealed class MvxAndroidViewDispatcher : MvxViewDispatcher
	{
		public MvxAndroidViewDispatcher(IMvxViewPresenter presenter) : base(presenter)
		{
		}

		public override bool RequestMainThreadAction(Action action)
		{
			if (ActivityHost.IsMainThread)
			{
				action();
			}
			else
			{
				ActivityHost.Post(action);
			}
			return true;
		}
	}

	internal sealed class MvxAndroidVisibility : IMvxNativeVisibility
	{
		public object ToNative(MvxVisibility visibility)
		{
			return visibility == MvxVisibility.Visible ? ViewStates.Visible : visibility == MvxVisibility.Hidden ? ViewStates.Invisible : ViewStates.Gone;
		}
	}

	internal sealed class MvxAndroidColor : IMvxNativeColor
	{
		public object ToNative(MvxColor mvxColor)
		{
			return new Color((byte)mvxColor.R, (byte)mvxColor.G, (byte)mvxColor.B, (byte)mvxColor.A);
		}
	}
}

namespace MvvmCross.Droid.Views
{
	using MvvmCross.Droid.Platform;

	public interface IMvxAndroidViewPresenter : IMvxViewPresenter
	{
	}

	// Show starts the view model's activity with the request (kept here, its key in the intent); a close hint finishes
	// the activity showing that view model. A view model without a view is an error.
	public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
	{
		private const string RequestExtra = "MvxViewModelRequest";
		private static readonly Dictionary<string, MvxViewModelRequest> Requests = new Dictionary<string, MvxViewModelRequest>();
		private static int _lastRequest;

		public virtual void Show(MvxViewModelRequest request)
		{
			var viewType = MvxViewTypes.ViewFor(request.ViewModelType);
			if (viewType == null)
			{
				throw new KeyNotFoundException("Mvx: no view for " + request.ViewModelType.FullName);
			}
			var key = Interlocked.Increment(ref _lastRequest).ToString();
			lock (Requests)
			{
				Requests[key] = request;
			}
			var intent = new Intent(Application.Context, viewType);
			intent.PutExtra(RequestExtra, key);
			Application.Context.StartActivity(intent);
		}

		// After the main thread's current work: a view model may close itself while its activity is still being created.
		public virtual void ChangePresentation(MvxPresentationHint hint)
		{
			var close = hint as MvxClosePresentationHint;
			if (close == null)
			{
				MvxTrace.Trace("Mvx: presentation hint " + hint?.GetType().Name + " ignored");
				return;
			}
			ActivityHost.Post(() =>
			{
				var activity = ActivityHost.Activities.OfType<MvxActivity>().LastOrDefault(a => a.ViewModel == close.ViewModelToClose && !a.IsFinishing);
				if (activity == null)
				{
					MvxTrace.Trace("Mvx: no activity shows the view model to close, " + close.ViewModelToClose?.GetType().Name);
					return;
				}
				activity.Finish();
			});
		}

		// The activity's request (from its intent), else a request without parameters for its view model type.
		internal static MvxViewModelRequest TakeRequest(Activity activity)
		{
			var key = activity.Intent?.GetStringExtra(RequestExtra);
			MvxViewModelRequest request;
			lock (Requests)
			{
				if (key != null && Requests.TryGetValue(key, out request))
				{
					Requests.Remove(key);
					return request;
				}
			}
			var viewModelType = MvxViewTypes.ViewModelFor(activity.GetType());
			return viewModelType == null ? null : new MvxViewModelRequest(viewModelType, null, null);
		}
	}

	// View model type <-> activity type, among the loaded assemblies: an activity whose own ViewModel property has the
	// view model's type, else by name (XxxView shows XxxViewModel).
	internal static class MvxViewTypes
	{
		private static Type[] _views = new Type[0];
		private static Type[] _viewModels = new Type[0];
		private static int _assemblies;

		public static Type ViewFor(Type viewModelType)
		{
			Scan();
			return _views.FirstOrDefault(v => DeclaredViewModelType(v) == viewModelType) ?? _views.FirstOrDefault(v => v.Name + "Model" == viewModelType.Name);
		}

		public static Type ViewModelFor(Type viewType)
		{
			Scan();
			return DeclaredViewModelType(viewType) ?? _viewModels.FirstOrDefault(m => m.Name == viewType.Name + "Model");
		}

		private static Type DeclaredViewModelType(Type viewType)
		{
			var property = viewType.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			return property != null && typeof(IMvxViewModel).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(IMvxViewModel) ? property.PropertyType : null;
		}

		// Again whenever more assemblies are loaded.
		private static void Scan()
		{
			var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();
			lock (typeof(MvxViewTypes))
			{
				if (assemblies.Length == _assemblies)
				{
					return;
				}
				var types = assemblies.SelectMany(a =>
				{
					try
					{
						return a.GetTypes();
					}
					catch (ReflectionTypeLoadException e)
					{
						return e.Types.Where(t => t != null).ToArray();
					}
				}).Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters).ToArray();
				_views = types.Where(t => typeof(MvxActivity).IsAssignableFrom(t)).ToArray();
				_viewModels = types.Where(t => typeof(IMvxViewModel).IsAssignableFrom(t)).ToArray();
				_assemblies = assemblies.Length;
			}
		}
	}

	// Shows its layout, runs the app's setup off the main thread once (the host waits for it), then the app start.
	public abstract class MvxSplashScreenActivity : Activity
	{
		private readonly int _resourceId;
		private bool _started;

		protected MvxSplashScreenActivity(int resourceId = 0)
		{
			_resourceId = resourceId;
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			if (_resourceId != 0)
			{
				SetContentView(_resourceId);
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			if (_started)
			{
				return;
			}
			_started = true;
			var work = ActivityHost.BeginWork();
			var assembly = GetType().Assembly;
			var applicationContext = ApplicationContext;
			new Thread(() =>
			{
				try
				{
					MvxAndroidSetup.EnsureInitialized(assembly, applicationContext);
					ActivityHost.Post(() => Mvx.Resolve<IMvxAppStart>().Start());
				}
				catch (Exception e)
				{
					var error = ExceptionDispatchInfo.Capture(e);
					ActivityHost.Post(error.Throw);
				}
				finally
				{
					work.Dispose();
				}
			}) { IsBackground = true, Name = "MvxSetup" }.Start();
		}
	}
}

namespace MvvmCross.Droid.FullFragging.Views
{
	// The view model comes from the intent's request through IMvxViewModelLoader in OnCreate (unless set before);
	// SetContentView(int) inflates with bindings to it.
	public class MvxActivity : Activity, IMvxBindingContextOwner
	{
		public MvxActivity()
		{
			BindingContext = new MvxBindingContext();
		}

		public IMvxBindingContext BindingContext { get; set; }

		public IMvxViewModel ViewModel
		{
			get { return BindingContext.DataContext as IMvxViewModel; }
			set { BindingContext.DataContext = value; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			if (ViewModel == null)
			{
				var request = MvxAndroidViewPresenter.TakeRequest(this);
				ViewModel = request == null ? null : Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null);
			}
			base.OnCreate(bundle);
		}

		public override void SetContentView(int layoutResID)
		{
			SetContentView(this.BindingInflate(layoutResID, null));
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			BindingContext.ClearAllBindings();
		}
	}
}

namespace MvvmCross.Droid.FullFragging.Fragments
{
	// Its view model is set by the host activity; BindingInflate binds the fragment's layout to it.
	public class MvxFragment : Fragment, IMvxBindingContextOwner
	{
		public MvxFragment()
		{
			BindingContext = new MvxBindingContext();
		}

		public IMvxBindingContext BindingContext { get; set; }

		public IMvxViewModel ViewModel
		{
			get { return BindingContext.DataContext as IMvxViewModel; }
			set { BindingContext.DataContext = value; }
		}

		public override void OnDestroyView()
		{
			BindingContext.ClearAllBindings();
			base.OnDestroyView();
		}
	}
}
