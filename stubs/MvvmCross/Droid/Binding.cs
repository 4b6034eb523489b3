// Stands in for MvvmCross.Binding: binding modes, the value-converter registry, binding contexts, the fluent binding set and the binding engine (Swiss "MvxBind" text, dotted source paths, INotifyPropertyChanged, commands).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.UI;

namespace MvvmCross.Binding
{
	public enum MvxBindingMode
	{
		Default = 0,
		TwoWay = 1,
		OneWay = 2,
		OneTime = 3,
		OneWayToSource = 4
	}

	// The value converters that bindings name (Converter=Name); the Android setup fills it from its ValueConverterAssemblies.
	public static class MvxValueConverterRegistry
	{
		private static readonly Dictionary<string, IMvxValueConverter> Converters = new Dictionary<string, IMvxValueConverter>();

		public static void Register(string name, IMvxValueConverter converter)
		{
			lock (Converters)
			{
				Converters[name] = converter;
			}
		}

		public static IMvxValueConverter Find(string name)
		{
			IMvxValueConverter converter;
			lock (Converters)
			{
				return name != null && Converters.TryGetValue(name, out converter) ? converter : null;
			}
		}

		// Each converter class with a public parameterless constructor, named without "ValueConverter" or "Converter";
		// a leading "Mvx" may be left off too (MvxVisibilityValueConverter is "MvxVisibility" and "Visibility").
		public static void RegisterAll(IEnumerable<Assembly> assemblies)
		{
			foreach (var type in assemblies.Distinct().SelectMany(a => a.GetTypes()).Where(t => typeof(IMvxValueConverter).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null))
			{
				var name = type.Name.EndsWith("ValueConverter") ? type.Name.Substring(0, type.Name.Length - 14) : type.Name.EndsWith("Converter") ? type.Name.Substring(0, type.Name.Length - 9) : type.Name;
				var converter = (IMvxValueConverter)Activator.CreateInstance(type);
				Register(name, converter);
				if (name.StartsWith("Mvx") && name.Length > 3 && Find(name.Substring(3)) == null)
				{
					Register(name.Substring(3), converter);
				}
			}
		}
	}
}

namespace MvvmCross.Binding.BindingContext
{
	public interface IMvxBindingContext
	{
		object DataContext { get; set; }

		void Bind(object target, MvxBindingDescription description);

		void ClearAllBindings();
	}

	public interface IMvxBindingContextOwner
	{
		IMvxBindingContext BindingContext { get; set; }
	}

	// One binding: the target's property (or Click, ItemClick, Visible, Hidden, ItemsSource of a plain list), the source path on the data context, how values flow.
	public class MvxBindingDescription
	{
		public string TargetName { get; set; }

		public string SourcePath { get; set; }

		public MvxBindingMode Mode { get; set; }

		public IMvxValueConverter Converter { get; set; }

		public object ConverterParameter { get; set; }

		public object FallbackValue { get; set; }

		// Swiss syntax: "Target Path[, Converter=Name][, ConverterParameter=Value][, FallbackValue=Value][, Mode=TwoWay]; ...".
		// An empty path or "." is the data context itself; values are 'text', "text", true/false, numbers or plain words.
		public static IEnumerable<MvxBindingDescription> Parse(string text)
		{
			foreach (var clause in Split(text ?? string.Empty, ';'))
			{
				var parts = Split(clause, ',');
				var head = parts[0].Trim();
				if (head.Length == 0)
				{
					continue;
				}
				var space = head.IndexOfAny(new[] { ' ', '\t', '\r', '\n' });
				var description = new MvxBindingDescription { TargetName = space < 0 ? head : head.Substring(0, space), SourcePath = space < 0 ? string.Empty : head.Substring(space).Trim() };
				foreach (var part in parts.Skip(1))
				{
					var equals = part.IndexOf('=');
					var key = (equals < 0 ? part : part.Substring(0, equals)).Trim();
					var value = equals < 0 ? null : Literal(part.Substring(equals + 1).Trim());
					switch (key)
					{
						case "Converter":
							description.Converter = MvxValueConverterRegistry.Find(value as string);
							if (description.Converter == null)
							{
								MvxTrace.Trace("Mvx: no value converter named " + value);
							}
							break;
						case "ConverterParameter":
							description.ConverterParameter = value;
							break;
						case "FallbackValue":
							description.FallbackValue = value;
							break;
						case "Mode":
							description.Mode = (MvxBindingMode)Enum.Parse(typeof(MvxBindingMode), value as string, true);
							break;
						default:
							MvxTrace.Trace("Mvx: binding option " + key + " not understood in '" + clause + "'");
							break;
					}
				}
				yield return description;
			}
		}

		// Splits at the separator where it stands outside quotes.
		private static List<string> Split(string text, char separator)
		{
			var parts = new List<string>();
			var start = 0;
			var quote = '\0';
			for (var i = 0; i < text.Length; i++)
			{
				var c = text[i];
				if (quote != '\0')
				{
					quote = c == quote ? '\0' : quote;
				}
				else if (c == '\'' || c == '"')
				{
					quote = c;
				}
				else if (c == separator)
				{
					parts.Add(text.Substring(start, i - start));
					start = i + 1;
				}
			}
			parts.Add(text.Substring(start));
			return parts;
		}

		private static object Literal(string text)
		{
			if (text.Length >= 2 && (text[0] == '\'' || text[0] == '"') && text[text.Length - 1] == text[0])
			{
				return text.Substring(1, text.Length - 2);
			}
			bool flag;
			long number;
			double real;
			if (bool.TryParse(text, out flag))
			{
				return flag;
			}
			if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
			{
				return number;
			}
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
			{
				return real;
			}
			return text == "null" ? null : text;
		}
	}

	// The bindings of one view (an activity, a fragment, a list item); a new DataContext rebinds them all to it.
	public class MvxBindingContext : IMvxBindingContext
	{
		private readonly List<MvxBinding> _bindings = new List<MvxBinding>();
		private object _dataContext;

		public MvxBindingContext(object dataContext = null)
		{
			_dataContext = dataContext;
		}

		public object DataContext
		{
			get { return _dataContext; }
			set
			{
				_dataContext = value;
				foreach (var binding in _bindings.ToList())
				{
					binding.SetSource(value);
				}
			}
		}

		public void Bind(object target, MvxBindingDescription description)
		{
			var binding = new MvxBinding(target, description);
			_bindings.Add(binding);
			binding.SetSource(_dataContext);
		}

		public void ClearAllBindings()
		{
			foreach (var binding in _bindings)
			{
				binding.Dispose();
			}
			_bindings.Clear();
		}
	}

	public static class MvxBindingContextOwnerExtensions
	{
		public static MvxFluentBindingDescriptionSet<TTarget, TSource> CreateBindingSet<TTarget, TSource>(this TTarget target) where TTarget : class, IMvxBindingContextOwner
		{
			return new MvxFluentBindingDescriptionSet<TTarget, TSource>(target);
		}
	}

	public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource> where TOwningTarget : class, IMvxBindingContextOwner
	{
		private readonly TOwningTarget _owner;
		private readonly List<KeyValuePair<object, MvxBindingDescription>> _bindings = new List<KeyValuePair<object, MvxBindingDescription>>();

		public MvxFluentBindingDescriptionSet(TOwningTarget owner)
		{
			_owner = owner;
		}

		public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget target) where TChildTarget : class
		{
			var description = new MvxBindingDescription();
			_bindings.Add(new KeyValuePair<object, MvxBindingDescription>(target, description));
			return new MvxFluentBindingDescription<TChildTarget, TSource>(description);
		}

		// Binds each description in the owner's binding context; a null target or a missing For is reported and skipped.
		public void Apply()
		{
			foreach (var binding in _bindings)
			{
				// Skips a binding with no For; MvvmCross instead binds the target's default
				// property, such as Text of a TextView.
				if (binding.Key == null || binding.Value.TargetName == null)
				{
					MvxTrace.Trace("Mvx: skipping binding of " + (binding.Value.SourcePath ?? "?") + ": no target " + (binding.Key == null ? "object" : "property"));
					continue;
				}
				_owner.BindingContext.Bind(binding.Key, binding.Value);
			}
			_bindings.Clear();
		}
	}

	public class MvxFluentBindingDescription<TTarget, TSource> where TTarget : class
	{
		private readonly MvxBindingDescription _description;

		internal MvxFluentBindingDescription(MvxBindingDescription description)
		{
			_description = description;
		}

		public MvxFluentBindingDescription<TTarget, TSource> For(string targetName)
		{
			_description.TargetName = targetName;
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty)
		{
			return For(PathOf(targetProperty));
		}

		public MvxFluentBindingDescription<TTarget, TSource> To(string sourcePath)
		{
			_description.SourcePath = sourcePath;
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
		{
			return To(PathOf(sourceProperty));
		}

		public MvxFluentBindingDescription<TTarget, TSource> Mode(MvxBindingMode mode)
		{
			_description.Mode = mode;
			return this;
		}

		public MvxFluentBindingDescription<TTarget, TSource> OneWay()
		{
			return Mode(MvxBindingMode.OneWay);
		}

		public MvxFluentBindingDescription<TTarget, TSource> TwoWay()
		{
			return Mode(MvxBindingMode.TwoWay);
		}

		public MvxFluentBindingDescription<TTarget, TSource> OneTime()
		{
			return Mode(MvxBindingMode.OneTime);
		}

		// x => x.A.B is "A.B".
		private static string PathOf(LambdaExpression expression)
		{
			var names = new List<string>();
			var body = expression.Body;
			while (body is UnaryExpression)
			{
				body = ((UnaryExpression)body).Operand;
			}
			for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression)
			{
				names.Insert(0, member.Member.Name);
			}
			return string.Join(".", names);
		}
	}

	// Moves values between a source path on the data context and a target property, as the mode says.
	// Default mode: TwoWay for EditText Text, CompoundButton Checked and SelectedItem, else OneWay. TwoWay and
	// OneWayToSource listen to the target's "<Name>Changed" or "<Name>Change" event.
	internal sealed class MvxBinding : IDisposable
	{
		private readonly object _target;
		private readonly MvxBindingDescription _description;
		private readonly string[] _path;
		private readonly MvxBindingMode _mode;
		private readonly PropertyInfo _targetProperty;
		private readonly List<Action> _targetHooks = new List<Action>();
		private readonly List<Action> _sourceHooks = new List<Action>();
		private object _source;
		private ICommand _command;
		private bool _settingTarget;

		public MvxBinding(object target, MvxBindingDescription description)
		{
			_target = target;
			_description = description;
			_path = (description.SourcePath ?? string.Empty).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
			_targetProperty = FindProperty(target.GetType(), description.TargetName);
			_mode = description.Mode != MvxBindingMode.Default ? description.Mode : target is EditText && description.TargetName == "Text" || target is CompoundButton && description.TargetName == "Checked" || description.TargetName == "SelectedItem" ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay;
			var view = target as View;
			var list = target as AdapterView;
			if (_targetProperty == null && description.TargetName == "Click" && view != null)
			{
				// Only runs the command here; MvvmCross also keeps the view's Enabled in step with
				// the command's CanExecute.
				EventHandler click = (s, e) => Execute(null);
				view.Click += click;
				_targetHooks.Add(() => view.Click -= click);
			}
			else if (_targetProperty == null && description.TargetName == "ItemClick" && list != null)
			{
				EventHandler<AdapterView.ItemClickEventArgs> click = (s, e) => Execute((FindProperty(list.GetType(), "Adapter")?.GetValue(list) as IMvxAdapter)?.GetRawItem(e.Position));
				list.ItemClick += click;
				_targetHooks.Add(() => list.ItemClick -= click);
			}
			else if (_mode == MvxBindingMode.TwoWay || _mode == MvxBindingMode.OneWayToSource)
			{
				var changed = target.GetType().GetEvent(description.TargetName + "Changed") ?? target.GetType().GetEvent(description.TargetName + "Change");
				if (changed != null)
				{
					var handler = Delegate.CreateDelegate(changed.EventHandlerType, this, typeof(MvxBinding).GetMethod("OnTargetChanged", BindingFlags.NonPublic | BindingFlags.Instance));
					changed.AddEventHandler(target, handler);
					_targetHooks.Add(() => changed.RemoveEventHandler(target, handler));
				}
			}
		}

		public void SetSource(object source)
		{
			Unhook(_sourceHooks);
			_source = source;
			if (source == null)
			{
				return;
			}
			if (_mode == MvxBindingMode.OneWayToSource)
			{
				UpdateSource();
				return;
			}
			if (_mode != MvxBindingMode.OneTime)
			{
				HookSource();
			}
			UpdateTarget();
		}

		public void Dispose()
		{
			Unhook(_targetHooks);
			Unhook(_sourceHooks);
			_source = null;
			_command = null;
		}

		// Public instance property by name, the most derived first (a "new" property hides the base one).
		internal static PropertyInfo FindProperty(Type type, string name)
		{
			for (var t = type; t != null && !string.IsNullOrEmpty(name); t = t.BaseType)
			{
				var property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (property != null && property.GetIndexParameters().Length == 0)
				{
					return property;
				}
			}
			return null;
		}

		private static void Unhook(List<Action> hooks)
		{
			foreach (var unhook in hooks)
			{
				unhook();
			}
			hooks.Clear();
		}

		// Listens to every object along the path; any change there re-reads the whole path.
		private void HookSource()
		{
			var owner = _source;
			foreach (var name in _path)
			{
				var notifier = owner as INotifyPropertyChanged;
				if (notifier != null)
				{
					PropertyChangedEventHandler handler = (s, e) =>
					{
						if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
						{
							OnSourceChanged();
						}
					};
					// The handler is held strongly until unhooked, so the source keeps this
					// binding and its target alive until then; MvvmCross subscribes to
					// PropertyChanged weakly.
					notifier.PropertyChanged += handler;
					_sourceHooks.Add(() => notifier.PropertyChanged -= handler);
				}
				owner = owner == null ? null : GetValue(owner, name);
				if (owner == null)
				{
					break;
				}
			}
		}

		private void OnSourceChanged()
		{
			if (_source == null)
			{
				return;
			}
			Unhook(_sourceHooks);
			HookSource();
			UpdateTarget();
		}

		private static object GetValue(object owner, string name)
		{
			var property = FindProperty(owner.GetType(), name);
			if (property == null)
			{
				MvxTrace.Trace("Mvx: " + owner.GetType().Name + " has no property " + name);
				return null;
			}
			return Unwrap(() => property.GetValue(owner));
		}

		private bool TryGetSourceValue(out object value)
		{
			value = _source;
			foreach (var name in _path)
			{
				if (value == null)
				{
					return false;
				}
				value = GetValue(value, name);
			}
			return true;
		}

		// An unreadable path (a null on the way) gives the fallback value.
		private void UpdateTarget()
		{
			object value;
			if (!TryGetSourceValue(out value))
			{
				value = _description.FallbackValue;
			}
			else if (_description.Converter != null)
			{
				value = _description.Converter.Convert(value, _targetProperty?.PropertyType ?? typeof(object), _description.ConverterParameter, CultureInfo.CurrentUICulture);
			}
			_settingTarget = true;
			try
			{
				SetTarget(value);
			}
			finally
			{
				_settingTarget = false;
			}
		}

		private void SetTarget(object value)
		{
			object converted;
			if (_targetProperty != null)
			{
				if (_targetProperty.GetSetMethod() == null)
				{
					MvxTrace.Trace("Mvx: " + _target.GetType().Name + "." + _targetProperty.Name + " cannot be set");
				}
				else if (TryCoerce(value, _targetProperty.PropertyType, out converted))
				{
					// as MvvmCross does, a target that throws is traced and the binding goes on
					try
					{
						_targetProperty.SetValue(_target, converted);
					}
					catch (TargetInvocationException e)
					{
						MvxTrace.Trace("Mvx: problem seen during binding execution for " + _target.GetType().Name + "." + _targetProperty.Name + ": " + e.InnerException.Message);
					}
				}
				return;
			}
			var view = _target as View;
			var list = _target as AdapterView<IListAdapter>;
			switch (_description.TargetName)
			{
				case "Click":
				case "ItemClick":
					_command = value as ICommand;
					break;
				case "Visible":
				case "Hidden":
					if (view != null)
					{
						view.Visibility = IsTrue(value) == (_description.TargetName == "Visible") ? ViewStates.Visible : ViewStates.Gone;
					}
					break;
				case "ItemsSource":
					if (list != null)
					{
						list.Adapter = new MvxAdapter(list.Context) { ItemTemplateId = MvxAdapter.ItemTemplateOf(list.Attributes), ItemsSource = value as IEnumerable };
					}
					break;
				default:
					MvxTrace.Trace("Mvx: " + _target.GetType().Name + " has no bindable " + _description.TargetName);
					break;
			}
		}

		private void OnTargetChanged(object sender, EventArgs e)
		{
			if (!_settingTarget)
			{
				UpdateSource();
			}
		}

		// Writes the target's value (converted back) to the last property of the path, if it can be set and the value fits its type.
		private void UpdateSource()
		{
			if (_source == null || _path.Length == 0 || _targetProperty == null)
			{
				return;
			}
			var value = Unwrap(() => _targetProperty.GetValue(_target));
			var owner = _source;
			foreach (var name in _path.Take(_path.Length - 1))
			{
				owner = GetValue(owner, name);
				if (owner == null)
				{
					return;
				}
			}
			var property = FindProperty(owner.GetType(), _path[_path.Length - 1]);
			if (property == null || property.GetSetMethod() == null)
			{
				MvxTrace.Trace("Mvx: " + owner.GetType().Name + "." + _path[_path.Length - 1] + " cannot be set");
				return;
			}
			if (_description.Converter != null)
			{
				value = _description.Converter.ConvertBack(value, property.PropertyType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
			}
			object converted;
			if (TryCoerce(value, property.PropertyType, out converted))
			{
				Unwrap(() =>
				{
					property.SetValue(owner, converted);
					return null;
				});
			}
		}

		private void Execute(object parameter)
		{
			var command = _command;
			if (command != null && command.CanExecute(parameter))
			{
				command.Execute(parameter);
			}
		}

		private static bool IsTrue(object value)
		{
			return value is bool ? (bool)value : value != null;
		}

		// Fits a value to a type: as it is, bool/MvxVisibility to ViewStates, anything to string, else Convert.ChangeType.
		private static bool TryCoerce(object value, Type type, out object result)
		{
			var underlying = Nullable.GetUnderlyingType(type) ?? type;
			result = value;
			if (value == null)
			{
				result = type.IsValueType && underlying == type ? Activator.CreateInstance(type) : null;
			}
			else if (type.IsInstanceOfType(value))
			{
				return true;
			}
			else if (underlying == typeof(ViewStates))
			{
				result = value is MvxVisibility ? ((MvxVisibility)value == MvxVisibility.Visible ? ViewStates.Visible : (MvxVisibility)value == MvxVisibility.Hidden ? ViewStates.Invisible : ViewStates.Gone) : IsTrue(value) ? ViewStates.Visible : ViewStates.Gone;
			}
			else if (underlying == typeof(string))
			{
				result = Convert.ToString(value, CultureInfo.CurrentCulture);
			}
			else
			{
				try
				{
					result = underlying.IsEnum ? Enum.Parse(underlying, value.ToString(), true) : Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
				}
				catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
				{
					MvxTrace.Trace("Mvx: cannot bind '" + value + "' as " + underlying.Name);
					return false;
				}
			}
			return true;
		}

		// Reflection calls throw the callee's own exception.
		private static object Unwrap(Func<object> call)
		{
			try
			{
				return call();
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}
}
