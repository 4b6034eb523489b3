// Stand-in for Android.Content, Content.PM, Content.Res, Android.OS and Android.Util of Mono.Android (contexts, intents, preferences in a file, resources, bundles).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android
{
	public sealed class Resource
	{
		public sealed class Id
		{
			public const int Home = 16908332;
		}

		public sealed class Layout
		{
			public const int SimpleExpandableListItem1 = 17367046;
		}
	}
}

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0,
	}

	public enum DialogButtonType
	{
		Positive = -1,
		Negative = -2,
		Neutral = -3,
	}

	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000,
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName(Context context, Type type) { PackageName = context?.PackageName; ClassName = type.FullName; }
		public string PackageName { get; }
		public string ClassName { get; }
	}

	// One context class does what Android splits over Context/ContextWrapper: every call reaches the host.
	public abstract class Context : Java.Lang.Object
	{
		public const string ActivityService = "activity";
		public const string InputMethodService = "input_method";

		public virtual Resources Resources { get { return ActivityHost.Resources; } }

		public virtual Context ApplicationContext { get { return ActivityHost.Application; } }

		public virtual string PackageName { get { return ActivityHost.PackageName; } }

		public virtual Java.IO.File FilesDir { get { return new Java.IO.File(ActivityHost.DataPath("files")); } }

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			// The mode argument is ignored in this stub, unlike Android, which uses it as the
			// creation mode of the preferences file; every name opens or creates
			// <data>/shared_prefs/<name>.xml.
			return SharedPreferences.Open(name);
		}

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			// Only the activity and input method names give a service in this stub, and each call
			// makes a new object; any other name gives null, while Android serves many more names.
			switch (name)
			{
				case ActivityService: return new ActivityManager();
				case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
				default: return null;
			}
		}

		public virtual void StartActivity(Intent intent)
		{
			ActivityHost.StartActivity(intent);
		}

		public virtual void StartActivity(Type type)
		{
			StartActivity(new Intent(this, type));
		}

		public virtual ComponentName StartService(Intent service)
		{
			// This stub starts nothing and returns null, unlike Android, which starts the named
			// service and returns its component name.
			return null;
		}
	}

	public class ContextWrapper : Context
	{
	}

	public class ContextThemeWrapper : ContextWrapper
	{
	}

	public class Intent : Java.Lang.Object
	{
		readonly Bundle extras = new Bundle();

		public Intent() { }

		public Intent(string action) { Action = action; }

		public Intent(Context packageContext, Type type)
		{
			ActivityType = type;
			Component = new ComponentName(packageContext, type);
		}

		public string Action { get; set; }
		public string Package { get; private set; }
		public ComponentName Component { get; private set; }
		public ActivityFlags Flags { get; set; }

		// Not Android: the activity class the intent names (the host creates it).
		public Type ActivityType { get; }

		public virtual Intent SetPackage(string packageName) { Package = packageName; return this; }
		public virtual Intent PutExtra(string name, string value) { extras.PutString(name, value); return this; }
		public virtual Intent PutExtra(string name, IParcelable value) { extras.PutParcelable(name, value); return this; }
		public virtual string GetStringExtra(string name) { return extras.GetString(name); }
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver() { }

		protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract void OnReceive(Context context, Intent intent);
	}

	public interface ISharedPreferences : IJavaObject
	{
		string GetString(string key, string defValue);
		bool GetBoolean(string key, bool defValue);
		int GetInt(string key, int defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutInt(string key, int value);
		bool Commit();
		void Apply();
	}

	// Preferences of one name, kept in <data>/shared_prefs/<name>.xml in Android's own format
	// (<map><string name="k">v</string><boolean name="k" value="true" /><int name="k" value="1" /></map>).
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		readonly string file;

		SharedPreferences(string file)
		{
			this.file = file;
			if (!System.IO.File.Exists(file))
				return;
			foreach (var e in XDocument.Load(file).Root.Elements())
			{
				var key = (string) e.Attribute("name");
				var value = (string) e.Attribute("value");
				switch (e.Name.LocalName)
				{
					case "string": values[key] = e.Value; break;
					case "boolean": values[key] = bool.Parse(value); break;
					case "int": values[key] = int.Parse(value); break;
				}
			}
		}

		internal static void Forget()
		{
			lock (open)
				open.Clear();
		}

		internal static SharedPreferences Open(string name)
		{
			var file = Path.Combine(ActivityHost.DataPath("shared_prefs"), name + ".xml");
			lock (open)
			{
				SharedPreferences p;
				if (!open.TryGetValue(file, out p))
					open[file] = p = new SharedPreferences(file);
				return p;
			}
		}

		T Get<T>(string key, T defValue)
		{
			lock (values)
			{
				object v;
				if (!values.TryGetValue(key, out v) || v == null)
					return defValue;
				if (!(v is T))
					throw new InvalidCastException(v.GetType().Name + " cannot be cast to " + typeof(T).Name + " (key " + key + ")");
				return (T) v;
			}
		}

		public string GetString(string key, string defValue) { return Get(key, defValue); }
		public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
		public int GetInt(string key, int defValue) { return Get(key, defValue); }
		public ISharedPreferencesEditor Edit() { return new Editor(this); }

		protected override void Dispose(bool disposing) { }

		void Write(Dictionary<string, object> changes)
		{
			lock (values)
			{
				foreach (var c in changes)
					values[c.Key] = c.Value;
				var root = new XElement("map", values.Select(v =>
					v.Value is string s ? new XElement("string", new XAttribute("name", v.Key), s)
					: new XElement(v.Value is bool ? "boolean" : "int", new XAttribute("name", v.Key), new XAttribute("value", v.Value is bool b ? (b ? "true" : "false") : v.Value.ToString()))));
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				new XDocument(new XDeclaration("1.0", "utf-8", "yes"), root).Save(file);
			}
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences owner;
			readonly Dictionary<string, object> changes = new Dictionary<string, object>();

			public Editor(SharedPreferences owner) { this.owner = owner; }

			public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
			public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }
			public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }
			/// <summary>
			/// In this stub a failed write throws from Write, so Commit never returns false as
			/// Android's does when it cannot write.
			/// </summary>
			public bool Commit() { owner.Write(changes); changes.Clear(); return true; }
			/// <summary>
			/// Android's Apply changes the values in memory at once and writes the file later, off
			/// the calling thread; this stub writes the file before returning, just as Commit does.
			/// </summary>
			public void Apply() { Commit(); }
		}
	}
}

namespace Android.Content.PM
{
	public enum ConfigChanges
	{
		Orientation = 128,
		ScreenSize = 1024,
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Portrait = 1,
	}
}

namespace Android.Content.Res
{
	public enum Orientation
	{
		Portrait = 1,
		Landscape = 2,
	}

	[Flags]
	public enum ScreenLayout
	{
		SizeNormal = 2,
		SizeLarge = 3,
		SizeXlarge = 4,
		SizeMask = 15,
	}

	public class Configuration : Java.Lang.Object
	{
		/// <summary>
		/// Orientation and screen size are fixed values in this stub until set, while Android's
		/// configuration reports the device.
		/// </summary>
		public Orientation Orientation { get; set; } = Orientation.Portrait;
		public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal;
	}

	// The app's resources: ids are resolved by name through the registered Resource classes and read
	// from the resources folder (layout/, menu/, raw/, values/).
	public class Resources : Java.Lang.Object
	{
		public virtual Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

		public virtual Configuration Configuration { get; } = new Configuration();

		public virtual Stream OpenRawResource(int id)
		{
			var file = ActivityHost.ResourceFile("raw", ActivityHost.ResourceName("Raw", id));
			if (file == null)
				throw new NotFoundException("raw resource " + id + " (" + ActivityHost.ResourceName("Raw", id) + ")");
			return System.IO.File.OpenRead(file);
		}

		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message) { }
		}
	}
}

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Lollipop = 21,
		M = 23,
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>
			/// The level is fixed at 23 in this stub, while Android reports the level of the device
			/// it runs on, so code that checks for newer levels always takes the older branch here.
			/// </summary>
			public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.M; } }
		}
	}

	public interface IBinder : IJavaObject
	{
	}

	public interface IParcelable : IJavaObject
	{
	}

	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		T Get<T>(string key) { object v; return values.TryGetValue(key, out v) && v is T t ? t : default(T); }

		public bool ContainsKey(string key) { return values.ContainsKey(key); }
		public void PutString(string key, string value) { values[key] = value; }
		public void PutInt(string key, int value) { values[key] = value; }
		public void PutBoolean(string key, bool value) { values[key] = value; }
		public void PutIntArray(string key, int[] value) { values[key] = value; }
		public void PutParcelable(string key, IParcelable value) { values[key] = value; }
		public void PutStringArrayList(string key, IList<string> value) { values[key] = value; }
		public string GetString(string key) { return Get<string>(key); }
		public int GetInt(string key) { return Get<int>(key); }
		public bool GetBoolean(string key) { return Get<bool>(key); }
		public int[] GetIntArray(string key) { return Get<int[]>(key); }
		public Java.Lang.Object GetParcelable(string key) { return Get<Java.Lang.Object>(key); }
		public IList<string> GetStringArrayList(string key) { return Get<IList<string>>(key); }
	}

	public static class Environment
	{
		public static string DirectoryDownloads { get { return "Download"; } }

		// External storage is the folder "external" under the app's data folder.
		public static Java.IO.File GetExternalStoragePublicDirectory(string type)
		{
			return new Java.IO.File(ActivityHost.DataPath(Path.Combine("external", type)));
		}
	}

}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		/// <summary>
		/// Density and pixel sizes are fixed in this stub, while Android reports the real screen.
		/// </summary>
		public float Density { get; set; } = 2f;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
	}

	public interface IAttributeSet : IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName(int index);
		string GetAttributeValue(int index);
		string GetAttributeValue(string namespaceUri, string name);
	}

	public static class Log
	{
		public static int Info(string tag, string msg)
		{
			// The message goes to the host's writer, if any, and 0 is returned, while Android
			// writes to the system log and returns the number of bytes written.
			ActivityHost.LogWriter?.WriteLine("I/" + tag + ": " + msg);
			return 0;
		}
	}
}
