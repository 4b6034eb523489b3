// Stand-in for the Android OS side (not an Android API): the activity stack, the main-thread queue, the app's resources and what the screen shows (dialogs, toasts, popup menus).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	// The launcher (or a test) wires the app in with Init, starts the launcher activity with Start,
	// then drives it: RunPending drains the main-thread queue, Current/CurrentDialog/CurrentPopup/Toasts
	// tell what is on screen, and Back/SelectMenuItem/views' PerformClick act as the user.
	public static class ActivityHost
	{
		static readonly List<Activity> stack = new List<Activity>();
		static readonly List<Dialog> dialogs = new List<Dialog>();
		static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
		static readonly AutoResetEvent posted = new AutoResetEvent(false);
		static readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
		static Thread mainThread;
		static Application application;
		static Resources resources;
		static int nextId = 0x7f990000;
		static int busy;
		static int asked;
		static MainThreadContext context = new MainThreadContext();

		// The app's Resource classes (generated designer classes: nested Layout, Id, Menu, Raw, String, ...).
		public static readonly List<Type> ResourceClasses = new List<Type>();

		// The app's Resources folder (layout/*.axml, menu/*.xml, raw/*, values/*.xml).
		public static string ResourcesFolder { get; set; }

		// Holds files/, shared_prefs/ and external/ (external storage).
		public static string DataFolder { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "data");

		public static string PackageName { get; set; } = "app";

		// Where Android.Util.Log writes (null: nowhere).
		public static TextWriter LogWriter { get; set; }

		public static readonly List<string> Toasts = new List<string>();

		public static PopupMenu CurrentPopup { get; internal set; }

		public static void Init(string resourcesFolder, string dataFolder, params Type[] resourceClasses)
		{
			Reset();
			ResourcesFolder = resourcesFolder;
			DataFolder = dataFolder;
			ResourceClasses.AddRange(resourceClasses);
			if (resourceClasses.Length > 0)
				PackageName = resourceClasses[0].Namespace;
		}

		// Forgets every activity, dialog, toast, queued action and resource lookup (a fresh device for the next test).
		public static void Reset()
		{
			Action a;
			while (queue.TryDequeue(out a)) { }
			stack.Clear();
			lock (dialogs) dialogs.Clear();
			lock (Toasts) Toasts.Clear();
			lock (ids) ids.Clear();
			lock (strings) strings.Clear();
			ResourceClasses.Clear();
			CurrentPopup = null;
			application = null;
			resources = null;
			busy = 0;
			asked = 0;
			context = new MainThreadContext();
			SharedPreferences.Forget();
		}

		public static Application Application
		{
			get { return application ?? (application = new Application()); }
			set { application = value; }
		}

		internal static Resources Resources { get { return resources ?? (resources = new Resources()); } }

		public static IReadOnlyList<Activity> Activities { get { return stack.ToList(); } }

		public static Activity Current { get { return stack.LastOrDefault(); } }

		// The top dialog of the current activity (another activity's dialogs stay behind with it).
		public static Dialog CurrentDialog { get { lock (dialogs) return dialogs.LastOrDefault(d => !(d.Context is Activity) || d.Context == Current); } }

		internal static string DataPath(string sub)
		{
			var path = Path.Combine(DataFolder, sub);
			Directory.CreateDirectory(path);
			return path;
		}

		#region main thread

		public static bool IsMainThread { get { return mainThread == null || mainThread == Thread.CurrentThread; } }

		public static void Post(Action action)
		{
			queue.Enqueue(action);
			posted.Set();
		}

		// Runs what was posted to the main thread, on the calling thread (which becomes the main thread),
		// until no work is running (see BeginWork) but what awaits the user (see Asking) and nothing new has been posted for settleMilliseconds.
		public static void RunPending(int settleMilliseconds = 200)
		{
			mainThread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext(context);
			do
			{
				Action a;
				while (queue.TryDequeue(out a))
					a();
			}
			while (posted.WaitOne(settleMilliseconds) || Volatile.Read(ref busy) > 0 || context.Running > Volatile.Read(ref asked));
		}

		// Marks an answer that the app's running work awaits from the user (a dialog's button): RunPending does not wait for it.
		public static Task<T> Asking<T>(Task<T> answer)
		{
			Interlocked.Increment(ref asked);
			answer.ContinueWith(t => Interlocked.Decrement(ref asked), TaskContinuationOptions.ExecuteSynchronously);
			return answer;
		}

		// Marks work the app runs off the main thread and that will post back (e.g. a splash screen's
		// setup); RunPending waits until it is disposed.
		public static IDisposable BeginWork()
		{
			Interlocked.Increment(ref busy);
			return new Work();
		}

		// The main thread's SynchronizationContext, as Android's main looper gives one: async void work started
		// on it, and all that work goes on to, counts as running work; continuations run on the thread pool.
		sealed class MainThreadContext : SynchronizationContext
		{
			int running;

			public int Running { get { return Volatile.Read(ref running); } }

			public override void OperationStarted() { Interlocked.Increment(ref running); }

			public override void OperationCompleted()
			{
				Interlocked.Decrement(ref running);
				posted.Set();
			}

			public override void Post(SendOrPostCallback d, object state)
			{
				ThreadPool.QueueUserWorkItem(_ =>
				{
					SetSynchronizationContext(this);
					try { d(state); }
					finally { SetSynchronizationContext(null); }
				});
			}

			public override SynchronizationContext CreateCopy() { return this; }
		}

		sealed class Work : IDisposable
		{
			int done;

			public void Dispose()
			{
				if (Interlocked.Exchange(ref done, 1) == 0)
				{
					Interlocked.Decrement(ref busy);
					posted.Set();
				}
			}
		}

		#endregion

		#region activities

		// Starts the activity class (e.g. the one marked MainLauncher) and runs the queue.
		public static Activity Start(Type activityType)
		{
			StartActivity(new Intent(Application, activityType));
			RunPending();
			return Current;
		}

		public static Type FindMainLauncher(Assembly assembly)
		{
			return assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
		}

		internal static void StartActivity(Intent intent)
		{
			if (intent.ActivityType == null)
				return;
			Post(() => DoStart(intent));
		}

		static void DoStart(Intent intent)
		{
			var prev = Current;
			prev?.PerformPause();
			var act = (Activity) Activator.CreateInstance(intent.ActivityType);
			act.Intent = intent;
			stack.Add(act);
			act.PerformCreate();
			if (prev != null && stack.Contains(prev))
			{
				if (prev.Attribute?.NoHistory == true)
					prev.Finish();
				else
					prev.PerformStop(true);
			}
		}

		internal static void Finish(Activity act)
		{
			Post(() =>
			{
				int i = stack.IndexOf(act);
				if (i < 0)
					return;
				bool top = i == stack.Count - 1;
				act.PerformPause();
				stack.RemoveAt(i);
				act.PerformStop(false);
				act.PerformDestroy();
				if (top && stack.Count > 0)
					Current.PerformRestart();
			});
		}

		// The back key: closes the popup menu or the top dialog, else goes to the top activity.
		public static void Back()
		{
			if (CurrentPopup != null)
				CurrentPopup.Dismiss();
			else if (CurrentDialog != null)
				CurrentDialog.Cancel();
			else
				Current?.OnBackPressed();
			RunPending();
		}

		// Picks a menu item: in the open popup menu, else in the top activity's options menu (Android.Resource.Id.Home is the action bar's up button).
		public static bool SelectMenuItem(int id)
		{
			bool done;
			if (CurrentPopup != null)
				done = CurrentPopup.Menu.PerformIdentifierAction(id, 0);
			else if (Current == null)
				done = false;
			else if (Current.OptionsMenu.FindItem(id) != null)
				done = Current.OptionsMenu.PerformIdentifierAction(id, 0);
			else
				done = id == Android.Resource.Id.Home && Current.OnOptionsItemSelected(new MenuItem(id, "home"));
			RunPending();
			return done;
		}

		#endregion

		#region screen

		internal static void Show(Dialog dialog)
		{
			lock (dialogs)
				if (!dialogs.Contains(dialog))
					dialogs.Add(dialog);
		}

		internal static void Dismiss(Dialog dialog)
		{
			lock (dialogs)
				dialogs.Remove(dialog);
		}

		// A destroyed activity takes its dialogs with it.
		internal static void DismissDialogsOf(Context context)
		{
			List<Dialog> of;
			lock (dialogs)
				of = dialogs.Where(d => d.Context == context).ToList();
			foreach (var d in of)
				d.Dismiss();
		}

		internal static void Toast(string text)
		{
			lock (Toasts)
				Toasts.Add(text);
		}

		#endregion

		#region resources

		static Dictionary<string, int> Names(string kind)
		{
			lock (ids)
			{
				Dictionary<string, int> map;
				if (!ids.TryGetValue(kind, out map))
				{
					map = new Dictionary<string, int>();
					foreach (var rc in ResourceClasses)
					{
						var nested = rc.GetNestedType(kind);
						if (nested == null)
							continue;
						foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
							if (!map.ContainsKey(f.Name))
								map[f.Name] = (int) f.GetValue(null);
					}
					ids[kind] = map;
				}
				return map;
			}
		}

		// The name of a resource id in the registered Resource classes (kind = Layout, Id, Menu, Raw, Drawable, String, ...).
		public static string ResourceName(string kind, int id)
		{
			lock (ids)
				return Names(kind).FirstOrDefault(p => p.Value == id).Key;
		}

		// The id of a named resource; an unknown Id name gets a new id of its own (as "@+id/name" does).
		public static int ResourceId(string kind, string name)
		{
			lock (ids)
			{
				var map = Names(kind);
				int id;
				if (map.TryGetValue(name, out id))
					return id;
				if (kind != "Id")
					return 0;
				return map[name] = nextId++;
			}
		}

		// "@+id/name", "@id/name", "@android:id/name" or a plain name to an id.
		public static int IdOf(string reference)
		{
			var name = reference.Substring(reference.IndexOf('/') + 1);
			if (reference.StartsWith("@android:") && name == "home")
				return Android.Resource.Id.Home;
			return ResourceId("Id", name);
		}

		public static string IdName(int id)
		{
			return id == Android.Resource.Id.Home ? "home" : ResourceName("Id", id);
		}

		// The file of a resource in a folder of ResourcesFolder, by name with any extension, ignoring case.
		public static string ResourceFile(string folder, string name)
		{
			var dir = ResourcesFolder == null || name == null ? null : Path.Combine(ResourcesFolder, folder);
			if (dir == null || !Directory.Exists(dir))
				return null;
			return Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
		}

		internal static XElement ResourceXml(string folder, string kind, int id)
		{
			var name = ResourceName(kind, id);
			var file = ResourceFile(folder, name);
			if (file == null)
				throw new Resources.NotFoundException(folder + " resource " + id + " (" + (name ?? "unknown id") + ") not found in " + ResourcesFolder);
			return XDocument.Load(file).Root;
		}

		// Resolves "@string/name" from values/*.xml; any other text is returned as it is.
		public static string Text(string value)
		{
			if (value == null || !value.StartsWith("@string/"))
				return value;
			lock (strings)
			{
				if (strings.Count == 0 && ResourcesFolder != null && Directory.Exists(Path.Combine(ResourcesFolder, "values")))
					foreach (var f in Directory.GetFiles(Path.Combine(ResourcesFolder, "values"), "*.xml"))
						foreach (var s in XDocument.Load(f).Root.Elements("string"))
							strings[(string) s.Attribute("name")] = s.Value;
				string text;
				return strings.TryGetValue(value.Substring(8), out text) ? text : null;
			}
		}

		#endregion
	}
}
