// Stands in for MvvmCross.Core (ViewModels, Views, Platform): INPC base, view models and their lifecycle, bundles, commands, navigation requests, the view dispatcher/presenter, the application, app start and setup.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Core.ViewModels
{
	// Carries no public state, so XmlSerializer sees only the subclass's members.
	public abstract class MvxNotifyPropertyChanged : MvxMainThreadDispatchingObject, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public void RaisePropertyChanged<T>(Expression<Func<T>> property)
		{
			var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
			RaisePropertyChanged(((MemberExpression)body).Member.Name);
		}

		public void RaisePropertyChanged([CallerMemberName] string whichProperty = "")
		{
			RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));
		}

		public virtual void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
		{
			InvokeOnMainThread(() => PropertyChanged?.Invoke(this, changedArgs));
		}

		public void RaiseAllPropertiesChanged()
		{
			RaisePropertyChanged(new PropertyChangedEventArgs(string.Empty));
		}

		protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(storage, value))
			{
				return false;
			}
			storage = value;
			RaisePropertyChanged(propertyName);
			return true;
		}
	}

	public interface IMvxBundle
	{
		IDictionary<string, string> Data { get; }

		void Write(object toStore);

		object Read(Type type);

		T Read<T>() where T : new();
	}

	public class MvxBundle : IMvxBundle
	{
		public MvxBundle(IDictionary<string, string> data = null)
		{
			Data = data == null ? new Dictionary<string, string>() : new Dictionary<string, string>(data);
		}

		public IDictionary<string, string> Data { get; private set; }

		// The object's public readable properties of simple types, as strings (ToString).
		public void Write(object toStore)
		{
			if (toStore == null)
			{
				return;
			}
			foreach (var property in toStore.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType)))
			{
				Data[property.Name] = property.GetValue(toStore)?.ToString();
			}
		}

		// A new instance whose writable simple properties are filled by name, ignoring case.
		public object Read(Type type)
		{
			var result = Activator.CreateInstance(type);
			foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType)))
			{
				string text;
				if (TryGetValue(property.Name, out text))
				{
					property.SetValue(result, Parse(text, property.PropertyType));
				}
			}
			return result;
		}

		public T Read<T>() where T : new()
		{
			return (T)Read(typeof(T));
		}

		internal bool TryGetValue(string name, out string value)
		{
			if (Data.TryGetValue(name, out value))
			{
				return true;
			}
			var match = Data.FirstOrDefault(kv => string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase));
			value = match.Value;
			return match.Key != null;
		}

		internal static bool IsSimple(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid);
		}

		// Missing or unreadable text gives null for reference and nullable types and the 0-valued default otherwise.
		internal static object Parse(string text, Type type)
		{
			var underlying = Nullable.GetUnderlyingType(type) ?? type;
			if (underlying == typeof(string))
			{
				return text;
			}
			var fallback = type.IsValueType && underlying == type ? Activator.CreateInstance(type) : null;
			if (text == null)
			{
				return fallback;
			}
			try
			{
				if (underlying.IsEnum)
				{
					return Enum.Parse(underlying, text, true);
				}
				return underlying == typeof(Guid) ? Guid.Parse(text) : Convert.ChangeType(text, underlying, CultureInfo.CurrentCulture);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException || e is InvalidCastException)
			{
				MvxTrace.Trace("Mvx: cannot read '" + text + "' as " + underlying.Name);
				return fallback;
			}
		}
	}

	public interface IMvxViewModel
	{
		void Init(IMvxBundle parameters);

		void ReloadState(IMvxBundle state);

		void Start();

		void SaveState(IMvxBundle state);
	}

	public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
	{
		protected bool ShowViewModel<TViewModel>() where TViewModel : IMvxViewModel
		{
			return ShowViewModel<TViewModel>(null);
		}

		// Anonymous or typed parameter objects become the request's string parameters (see MvxBundle.Write).
		protected bool ShowViewModel<TViewModel>(object parameterValuesObject) where TViewModel : IMvxViewModel
		{
			var parameters = new MvxBundle();
			parameters.Write(parameterValuesObject);
			return Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(TViewModel), parameters.Data, null));
		}

		protected bool ChangePresentation(MvxPresentationHint hint)
		{
			return Mvx.Resolve<IMvxViewDispatcher>().ChangePresentation(hint);
		}

		protected bool Close(IMvxViewModel viewModel)
		{
			return ChangePresentation(new MvxClosePresentationHint(viewModel));
		}
	}

	public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
	{
		public void Init(IMvxBundle parameters)
		{
			InitFromBundle(parameters);
		}

		public void ReloadState(IMvxBundle state)
		{
			ReloadFromBundle(state);
		}

		public virtual void Start()
		{
		}

		// Also writes the result of any public parameterless typed SaveState() (read back by a typed ReloadState(T)).
		public void SaveState(IMvxBundle state)
		{
			SaveStateToBundle(state);
			foreach (var method in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "SaveState" && m.GetParameters().Length == 0 && m.ReturnType != typeof(void)))
			{
				state.Write(Mvx.Invoke(method, this, null));
			}
		}

		protected virtual void InitFromBundle(IMvxBundle parameters)
		{
		}

		protected virtual void ReloadFromBundle(IMvxBundle state)
		{
		}

		protected virtual void SaveStateToBundle(IMvxBundle bundle)
		{
		}
	}

	public class MvxViewModelRequest
	{
		public MvxViewModelRequest(Type viewModelType, IDictionary<string, string> parameterValues, IDictionary<string, string> presentationValues)
		{
			ViewModelType = viewModelType;
			ParameterValues = parameterValues ?? new Dictionary<string, string>();
			PresentationValues = presentationValues ?? new Dictionary<string, string>();
		}

		public Type ViewModelType { get; set; }

		public IDictionary<string, string> ParameterValues { get; set; }

		public IDictionary<string, string> PresentationValues { get; set; }
	}

	public abstract class MvxPresentationHint
	{
	}

	public class MvxClosePresentationHint : MvxPresentationHint
	{
		public MvxClosePresentationHint(IMvxViewModel viewModelToClose)
		{
			ViewModelToClose = viewModelToClose;
		}

		public IMvxViewModel ViewModelToClose { get; private set; }
	}

	public interface IMvxViewModelLoader
	{
		IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState);
	}

	// Builds a view model as a view would: IoC construction, every public Init, ReloadState (with saved state), Start.
	public class MvxViewModelLoader : IMvxViewModelLoader
	{
		public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState)
		{
			var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
			CallBundleMethods(viewModel, "Init", new MvxBundle(request.ParameterValues));
			if (savedState != null)
			{
				CallBundleMethods(viewModel, "ReloadState", savedState);
			}
			viewModel.Start();
			return viewModel;
		}

		// Parameters: an IMvxBundle gets the bundle; a lone non-simple parameter is bundle.Read(type); else each by name, ignoring case.
		private static void CallBundleMethods(object viewModel, string methodName, IMvxBundle bundle)
		{
			var methods = viewModel.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == methodName && !m.IsAbstract && !m.ContainsGenericParameters);
			foreach (var method in methods.OrderBy(m => m.GetParameters().Any(p => p.ParameterType == typeof(IMvxBundle)) ? 0 : 1))
			{
				var parameters = method.GetParameters();
				object[] args;
				if (parameters.Length == 1 && parameters[0].ParameterType == typeof(IMvxBundle))
				{
					args = new object[] { bundle };
				}
				else if (parameters.Length == 1 && !MvxBundle.IsSimple(parameters[0].ParameterType))
				{
					args = new[] { bundle.Read(parameters[0].ParameterType) };
				}
				else
				{
					args = parameters.Select(p => MvxBundle.Parse(ReadText(bundle, p.Name), p.ParameterType)).ToArray();
				}
				Mvx.Invoke(method, viewModel, args);
			}
		}

		private static string ReadText(IMvxBundle bundle, string name)
		{
			string text;
			var mvxBundle = bundle as MvxBundle ?? new MvxBundle(bundle.Data);
			return mvxBundle.TryGetValue(name, out text) ? text : null;
		}
	}

	public interface IMvxCommand : ICommand
	{
		void Execute();

		bool CanExecute();

		void RaiseCanExecuteChanged();
	}

	public class MvxCommand : IMvxCommand
	{
		private readonly Action _execute;
		private readonly Func<bool> _canExecute;

		public MvxCommand(Action execute, Func<bool> canExecute = null)
		{
			_execute = execute;
			_canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute()
		{
			return _canExecute == null || _canExecute();
		}

		public bool CanExecute(object parameter)
		{
			return CanExecute();
		}

		public void Execute()
		{
			if (CanExecute())
			{
				_execute();
			}
		}

		public void Execute(object parameter)
		{
			Execute();
		}

		public void RaiseCanExecuteChanged()
		{
			// In this stub the handlers run at once on the calling thread, while MvvmCross's
			// MvxCommand can instead raise CanExecuteChanged through the main-thread dispatcher.
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public class MvxCommand<T> : IMvxCommand
	{
		private readonly Action<T> _execute;
		private readonly Func<T, bool> _canExecute;

		public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
		{
			_execute = execute;
			_canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute()
		{
			return CanExecute(null);
		}

		public bool CanExecute(object parameter)
		{
			return _canExecute == null || _canExecute(parameter == null ? default(T) : (T)parameter);
		}

		public void Execute()
		{
			Execute(null);
		}

		public void Execute(object parameter)
		{
			Execute(parameter == null ? default(T) : (T)parameter);
		}

		public void Execute(T parameter)
		{
			if (_canExecute == null || _canExecute(parameter))
			{
				_execute(parameter);
			}
		}

		public void RaiseCanExecuteChanged()
		{
			// As in the non-generic MvxCommand, this stub runs the handlers on the calling thread,
			// while MvvmCross can route this event through the main-thread dispatcher.
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public interface IMvxApplication
	{
		void Initialize();
	}

	public abstract class MvxApplication : IMvxApplication
	{
		public virtual void Initialize()
		{
		}

		protected virtual IEnumerable<Type> CreatableTypes()
		{
			return CreatableTypes(GetType().Assembly);
		}

		protected virtual IEnumerable<Type> CreatableTypes(Assembly assembly)
		{
			return assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructors().Any());
		}

		protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
		{
			Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
		}
	}

	public interface IMvxAppStart
	{
		void Start(object hint = null);
	}

	public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
	{
		public void Start(object hint = null)
		{
			Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(TViewModel), null, null));
		}
	}
}

namespace MvvmCross.Core.Views
{
	using MvvmCross.Core.ViewModels;

	// What the platform shows: the Android layer's presenter, or a test's recorder.
	public interface IMvxViewPresenter
	{
		void Show(MvxViewModelRequest request);

		void ChangePresentation(MvxPresentationHint hint);
	}

	public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
	{
		bool ShowViewModel(MvxViewModelRequest request);

		bool ChangePresentation(MvxPresentationHint hint);
	}

	// Hands requests to the presenter on the "main thread": inline here; a host may override RequestMainThreadAction.
	public class MvxViewDispatcher : IMvxViewDispatcher
	{
		private readonly IMvxViewPresenter _presenter;

		public MvxViewDispatcher(IMvxViewPresenter presenter)
		{
			_presenter = presenter;
		}

		public virtual bool RequestMainThreadAction(Action action)
		{
			action();
			return true;
		}

		public bool ShowViewModel(MvxViewModelRequest request)
		{
			return RequestMainThreadAction(() => _presenter.Show(request));
		}

		public bool ChangePresentation(MvxPresentationHint hint)
		{
			return RequestMainThreadAction(() => _presenter.ChangePresentation(hint));
		}
	}
}

namespace MvvmCross.Core.Platform
{
	using MvvmCross.Core.ViewModels;

	// Start-up order: IoC, first chance, trace, plugins, App.Initialize, view dispatcher, bootstrap actions of the setup's assembly, last chance.
	public abstract class MvxSetup
	{
		public virtual void Initialize()
		{
			InitializeIoC();
			InitializeFirstChance();
			var trace = CreateDebugTrace();
			if (trace != null)
			{
				Mvx.RegisterSingleton(trace);
			}
			var pluginManager = new MvxPluginManager();
			Mvx.RegisterSingleton<IMvxPluginManager>(pluginManager);
			LoadPlugins(pluginManager);
			var app = CreateApp();
			Mvx.RegisterSingleton(app);
			app.Initialize();
			var dispatcher = CreateViewDispatcher();
			Mvx.RegisterSingleton(dispatcher);
			Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
			foreach (var type in GetType().Assembly.GetTypes().Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters))
			{
				((IMvxBootstrapAction)Activator.CreateInstance(type)).Run();
			}
			InitializeLastChance();
		}

		protected virtual void InitializeIoC()
		{
			Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
		}

		protected virtual void InitializeFirstChance()
		{
		}

		protected virtual IMvxTrace CreateDebugTrace()
		{
			return null;
		}

		public virtual void LoadPlugins(IMvxPluginManager pluginManager)
		{
		}

		protected abstract IMvxApplication CreateApp();

		protected abstract IMvxViewDispatcher CreateViewDispatcher();

		protected virtual void InitializeLastChance()
		{
		}
	}
}

namespace MvvmCross.Core.Navigation
{
	// Named by a using in the app code; nothing in it is used.
	internal static class NamespaceAnchor
	{
	}
}
