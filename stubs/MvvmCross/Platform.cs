// Stands in for MvvmCross.Platform: the Mvx IoC container, IoC registration extensions, main-thread dispatching, trace, plugin loading, value converters and UI colour/visibility types.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace MvvmCross.Platform
{
	public static class Mvx
	{
		private static readonly Dictionary<Type, Func<object>> Resolvers = new Dictionary<Type, Func<object>>();

		public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
		{
			Register(typeof(TInterface), () => instance);
		}

		public static void RegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
		{
			Register(typeof(TInterface), Once(() => constructor()));
		}

		public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
		{
			Register(typeof(TInterface), Once(() => IocConstruct(typeof(TType))));
		}

		public static TService Resolve<TService>() where TService : class
		{
			return (TService)Resolve(typeof(TService));
		}

		public static object Resolve(Type type)
		{
			object resolved;
			if (!TryResolve(type, out resolved))
			{
				// This stub throws InvalidOperationException for an unregistered type, whereas the
				// MvvmCross container throws MvxIoCResolveException.
				throw new InvalidOperationException("Mvx: no registration for " + type.FullName);
			}
			return resolved;
		}

		public static bool CanResolve<TService>() where TService : class
		{
			return CanResolve(typeof(TService));
		}

		public static bool CanResolve(Type type)
		{
			lock (Resolvers)
			{
				return Resolvers.ContainsKey(type);
			}
		}

		public static bool TryResolve<TService>(out TService resolved) where TService : class
		{
			object value;
			var found = TryResolve(typeof(TService), out value);
			resolved = (TService)value;
			return found;
		}

		public static bool TryResolve(Type type, out object resolved)
		{
			Func<object> resolver;
			lock (Resolvers)
			{
				Resolvers.TryGetValue(type, out resolver);
			}
			resolved = resolver?.Invoke();
			return resolver != null;
		}

		public static T IocConstruct<T>() where T : class
		{
			return (T)IocConstruct(typeof(T));
		}

		// Greedy constructor injection: the public constructor with most parameters, each resolved from the container.
		public static object IocConstruct(Type type)
		{
			var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
			if (constructor == null)
			{
				throw new InvalidOperationException("Mvx: no public constructor on " + type.FullName);
			}
			var args = constructor.GetParameters().Select(p => ResolveParameter(type, p)).ToArray();
			return Invoke(constructor, null, args);
		}

		// Empties the container (for tests); plugins register again on their next EnsureLoaded.
		public static void ClearAll()
		{
			lock (Resolvers)
			{
				Resolvers.Clear();
			}
		}

		internal static void Register(Type type, Func<object> resolver)
		{
			lock (Resolvers)
			{
				Resolvers[type] = resolver;
			}
		}

		internal static Func<object> Once(Func<object> create)
		{
			var gate = new object();
			object value = null;
			var made = false;
			return () =>
			{
				lock (gate)
				{
					if (!made)
					{
						value = create();
						made = true;
					}
					return value;
				}
			};
		}

		// Reflection call that rethrows the callee's own exception instead of TargetInvocationException.
		internal static object Invoke(MethodBase method, object target, object[] args)
		{
			try
			{
				return method is ConstructorInfo constructor ? constructor.Invoke(args) : method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		private static object ResolveParameter(Type owner, ParameterInfo parameter)
		{
			object value;
			if (TryResolve(parameter.ParameterType, out value))
			{
				return value;
			}
			if (parameter.HasDefaultValue)
			{
				return parameter.DefaultValue;
			}
			throw new InvalidOperationException("Mvx: cannot construct " + owner.FullName + ", no registration for parameter " + parameter.Name + " of " + parameter.ParameterType.FullName);
		}
	}
}

namespace MvvmCross.Platform.IoC
{
	public class ServiceTypeAndImplementationTypePair
	{
		public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
		{
			ServiceTypes = serviceTypes;
			ImplementationType = implementationType;
		}

		public List<Type> ServiceTypes { get; private set; }

		public Type ImplementationType { get; private set; }
	}

	public static class MvxTypeExtensions
	{
		public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
		{
			return types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));
		}

		public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
		{
			return types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));
		}

		// One lazily built instance per implementation, shared by all its interfaces.
		public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
		{
			foreach (var pair in pairs.ToList())
			{
				var implementation = pair.ImplementationType;
				var once = Mvx.Once(() => Mvx.IocConstruct(implementation));
				foreach (var service in pair.ServiceTypes)
				{
					Mvx.Register(service, once);
				}
			}
		}
	}
}

namespace MvvmCross.Platform.Core
{
	public interface IMvxMainThreadDispatcher
	{
		bool RequestMainThreadAction(Action action);
	}

	public abstract class MvxMainThreadDispatchingObject
	{
		// Through the registered main-thread dispatcher when there is one, else inline.
		protected void InvokeOnMainThread(Action action)
		{
			IMvxMainThreadDispatcher dispatcher;
			if (Mvx.TryResolve(out dispatcher))
			{
				dispatcher.RequestMainThreadAction(action);
			}
			else
			{
				action();
			}
		}
	}
}

namespace MvvmCross.Platform.Platform
{
	public enum MvxTraceLevel
	{
		Diagnostic,
		Warning,
		Error
	}

	public interface IMvxTrace
	{
		void Trace(MvxTraceLevel level, string tag, string message);
	}

	public static class MvxTrace
	{
		public static void Trace(string message)
		{
			IMvxTrace trace;
			if (Mvx.TryResolve(out trace))
			{
				trace.Trace(MvxTraceLevel.Diagnostic, "mvx", message);
			}
			else
			{
				Debug.WriteLine(message);
			}
		}
	}

	// Stand-in only: what the device tasks (browser, e-mail, phone, SMS, picture, document, dialog, permissions) were asked to do.
	public static class MvxTaskLog
	{
		public static readonly List<string> Entries = new List<string>();

		public static void Record(string entry)
		{
			lock (Entries)
			{
				Entries.Add(entry);
			}
			MvxTrace.Trace(entry);
		}
	}

	public interface IMvxResourceLoader
	{
		bool ResourceExists(string resourcePath);

		string GetTextResource(string resourcePath);

		void GetResourceStream(string resourcePath, Action<System.IO.Stream> streamAction);
	}
}

namespace MvvmCross.Platform.Plugins
{
	public interface IMvxPluginLoader
	{
		void EnsureLoaded();
	}

	public interface IMvxPluginManager
	{
		void EnsurePluginLoaded<TType>() where TType : IMvxPluginLoader;
	}

	public class MvxPluginManager : IMvxPluginManager
	{
		public void EnsurePluginLoaded<TType>() where TType : IMvxPluginLoader
		{
			var instance = typeof(TType).GetField("Instance", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
			((IMvxPluginLoader)(instance ?? Activator.CreateInstance(typeof(TType)))).EnsureLoaded();
		}
	}

	// A plugin loader that registers its implementation unless the host registered one first (e.g. a native colour on Android).
	public abstract class MvxSingletonPluginLoader<TInterface, TImplementation> : IMvxPluginLoader where TInterface : class where TImplementation : TInterface, new()
	{
		public void EnsureLoaded()
		{
			if (!Mvx.CanResolve<TInterface>())
			{
				Mvx.RegisterSingleton<TInterface>(new TImplementation());
			}
		}
	}

	public interface IMvxBootstrapAction
	{
		void Run();
	}

	public class MvxPluginBootstrapAction<TPluginLoader> : IMvxBootstrapAction where TPluginLoader : IMvxPluginLoader
	{
		public virtual void Run()
		{
			IMvxPluginManager manager;
			(Mvx.TryResolve(out manager) ? manager : new MvxPluginManager()).EnsurePluginLoaded<TPluginLoader>();
		}
	}
}

namespace MvvmCross.Platform.Converters
{
	public interface IMvxValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);

		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}

	// The defaults hand the value through unchanged.
	public abstract class MvxValueConverter : IMvxValueConverter
	{
		public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}

		public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}

	public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is TFrom || value == null && default(TFrom) == null ? (object)Convert((TFrom)value, targetType, parameter, culture) : value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is TTo || value == null && default(TTo) == null ? (object)ConvertBack((TTo)value, targetType, parameter, culture) : value;
		}

		protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException(GetType().Name + " has no Convert");
		}

		protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException(GetType().Name + " has no ConvertBack");
		}
	}

	public abstract class MvxValueConverter<TFrom> : MvxValueConverter<TFrom, object>
	{
	}
}

namespace MvvmCross.Platform.UI
{
	public enum MvxVisibility
	{
		Visible,
		Collapsed,
		Hidden
	}

	public class MvxColor
	{
		public MvxColor(int red, int green, int blue, int alpha = 255)
		{
			R = red;
			G = green;
			B = blue;
			A = alpha;
		}

		public int R { get; private set; }

		public int G { get; private set; }

		public int B { get; private set; }

		public int A { get; private set; }

		public int ARGB
		{
			get { return A << 24 | R << 16 | G << 8 | B; }
		}
	}

	/// <summary>
	/// Only two named colours here, unlike MvvmCross's MvxColors, which carries a long list of
	/// named colours.
	/// </summary>
	public static class MvxColors
	{
		public static readonly MvxColor Black = new MvxColor(0, 0, 0);

		public static readonly MvxColor Red = new MvxColor(255, 0, 0);
	}

	public interface IMvxNativeColor
	{
		object ToNative(MvxColor mvxColor);
	}
}
