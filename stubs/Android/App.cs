// Stand-in for Android.App of Mono.Android: activities with their lifecycle, the application, action bar, fragments and dialogs (shown to the host, drawn nowhere).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	public enum ActionBarNavigationMode
	{
		Standard = 0,
		List = 1,
	}

	public enum FragmentTransit
	{
		None = 0,
		FragmentOpen = 4097,
		FragmentFade = 4099,
	}

	[Flags]
	public enum PendingIntentFlags
	{
	}

	public class Application : ContextWrapper
	{
		public static Context Context { get { return ActivityHost.Application; } }
	}

	public class Activity : ContextThemeWrapper
	{
		View content;
		ActionBar actionBar;
		bool actionBarMade, created, started, resumed;
		FragmentManager fragments;
		IMenu optionsMenu;
		readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog>();

		public virtual Intent Intent { get; set; }

		string title;

		// The label of the [Activity] attribute until set.
		public string Title { get { return title ?? Attribute?.Label; } set { title = value; } }

		public bool IsFinishing { get; private set; }

		internal ActivityAttribute Attribute { get { return GetType().GetCustomAttribute<ActivityAttribute>(); } }

		// Not Android: the content view set by SetContentView (the root of what the screen shows).
		public View ContentView { get { return content; } }

		public virtual ActionBar ActionBar
		{
			get
			{
				if (!actionBarMade)
				{
					actionBarMade = true;
					var theme = Attribute?.Theme ?? "";
					if (theme.IndexOf("NoActionBar", StringComparison.OrdinalIgnoreCase) < 0)
						actionBar = new ActionBar(this);
				}
				return actionBar;
			}
		}

		public virtual FragmentManager FragmentManager { get { return fragments ?? (fragments = new FragmentManager(this)); } }

		public virtual LayoutInflater LayoutInflater { get { return new LayoutInflater(this); } }

		public virtual MenuInflater MenuInflater { get { return new MenuInflater(this); } }

		public virtual IWindowManager WindowManager { get { return new WindowManager(); } }

		/// <summary>
		/// This stub returns the root content view, unlike Android, which returns the view that has
		/// focus (or null).
		/// </summary>
		public virtual View CurrentFocus { get { return content; } }

		// Not Android: the options menu, made from OnCreateOptionsMenu (and the fragments') when first asked for.
		public IMenu OptionsMenu
		{
			get
			{
				if (optionsMenu == null)
				{
					var menu = new Menu(PerformOptionsItemSelected);
					// The return value is ignored, so the menu is kept even when
					// OnCreateOptionsMenu returns false, unlike Android, which then shows no menu.
					OnCreateOptionsMenu(menu);
					foreach (var f in FragmentManager.Added.Where(f => f.HasOptionsMenu))
						f.OnCreateOptionsMenu(menu, MenuInflater);
					optionsMenu = menu;
				}
				return optionsMenu;
			}
		}

		public virtual void InvalidateOptionsMenu() { optionsMenu = null; }

		bool PerformOptionsItemSelected(IMenuItem item)
		{
			return OnOptionsItemSelected(item) || FragmentManager.Added.Any(f => f.HasOptionsMenu && f.OnOptionsItemSelected(item));
		}

		public virtual void SetContentView(int layoutResID)
		{
			SetContentView(LayoutInflater.Inflate(layoutResID, null));
		}

		public virtual void SetContentView(View view)
		{
			content = view;
		}

		public virtual View FindViewById(int id)
		{
			return content?.FindViewById(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T) FindViewById(id);
		}

		public virtual void Finish()
		{
			IsFinishing = true;
			ActivityHost.Finish(this);
		}

		public void ShowDialog(int id)
		{
			Dialog d;
			if (!managedDialogs.TryGetValue(id, out d))
				managedDialogs[id] = d = OnCreateDialog(id);
			if (d == null)
				return;
			OnPrepareDialog(id, d);
			d.Show();
		}

		public virtual void OverridePendingTransition(int enterAnim, int exitAnim) { }

		#region lifecycle (called by the host)

		internal void PerformCreate()
		{
			// OnCreate always gets null here, and no lifecycle method in this stub calls
			// OnRestoreInstanceState. On Android, a recreated activity gets back the state its
			// OnSaveInstanceState saved.
			OnCreate(null);
			created = true;
			PerformStart();
		}

		internal void PerformStart()
		{
			if (!created || started || IsDestroyed || IsFinishing)
				return;
			FragmentManager.ExecutePendingTransactions();
			OnStart();
			started = true;
			FragmentManager.MoveAll(FragmentState.Started);
			OnResume();
			resumed = true;
			FragmentManager.MoveAll(FragmentState.Resumed);
		}

		internal void PerformRestart()
		{
			if (started || !created)
				return;
			OnRestart();
			PerformStart();
		}

		internal void PerformPause()
		{
			if (!resumed)
				return;
			FragmentManager.MoveAll(FragmentState.Started);
			OnPause();
			resumed = false;
		}

		internal void PerformStop(bool saveState)
		{
			PerformPause();
			if (!started)
				return;
			if (saveState)
				OnSaveInstanceState(new Bundle());
			FragmentManager.MoveAll(FragmentState.Created);
			OnStop();
			started = false;
		}

		internal void PerformDestroy()
		{
			PerformStop(false);
			FragmentManager.MoveAll(FragmentState.None);
			ActivityHost.DismissDialogsOf(this);
			IsDestroyed = true;
			OnDestroy();
		}

		public bool IsDestroyed { get; private set; }

		internal bool IsResumed { get { return resumed; } }

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnRestart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }
		protected virtual void OnSaveInstanceState(Bundle outState) { }
		protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
		public virtual void OnConfigurationChanged(Configuration newConfig) { }
		public virtual void OnBackPressed() { Finish(); }
		public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }
		public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
		protected virtual Dialog OnCreateDialog(int id) { return null; }
		protected virtual void OnPrepareDialog(int id, Dialog dialog) { }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

		#endregion
	}

	public class ActionBar : Java.Lang.Object
	{
		readonly Activity activity;
		ISpinnerAdapter navigationAdapter;
		IOnNavigationListener navigationListener;

		internal ActionBar(Activity activity) { this.activity = activity; }

		public interface IOnNavigationListener : IJavaObject
		{
			bool OnNavigationItemSelected(int itemPosition, long itemId);
		}

		public virtual ActionBarNavigationMode NavigationMode { get; set; }
		public virtual Context ThemedContext { get { return activity; } }
		public virtual int SelectedNavigationIndex { get; private set; } = -1;

		// Not Android: the adapter of the list navigation (what the spinner shows).
		public ISpinnerAdapter NavigationAdapter { get { return navigationAdapter; } }

		/// <summary>
		/// These display switches have no effect in this stub, while on Android they change the
		/// action bar.
		/// </summary>
		public virtual void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
		public virtual void SetDisplayShowHomeEnabled(bool showHome) { }
		public virtual void SetDisplayShowTitleEnabled(bool showTitle) { }
		public virtual void SetDisplayUseLogoEnabled(bool useLogo) { }
		public virtual void SetHomeButtonEnabled(bool enabled) { }

		public virtual void SetListNavigationCallbacks(ISpinnerAdapter adapter, IOnNavigationListener callback)
		{
			navigationAdapter = adapter;
			navigationListener = callback;
			SelectedNavigationIndex = adapter != null && adapter.Count > 0 ? 0 : -1;
		}

		// Selecting an item reports it to the navigation listener, as the spinner does.
		public virtual void SetSelectedNavigationItem(int position)
		{
			SelectedNavigationIndex = position;
			if (navigationAdapter != null && position >= 0 && position < navigationAdapter.Count)
				navigationListener?.OnNavigationItemSelected(position, navigationAdapter.GetItemId(position));
		}
	}

	public class ActivityManager : Java.Lang.Object
	{
		// One task holds the whole activity stack; finishing it finishes them all.
		public virtual IList<AppTask> AppTasks { get { return new List<AppTask> { new AppTask() }; } }

		public class AppTask : Java.Lang.Object
		{
			public virtual void FinishAndRemoveTask()
			{
				foreach (var a in ActivityHost.Activities)
					a.Finish();
			}
		}
	}

	public sealed class PendingIntent : Java.Lang.Object, IParcelable
	{
		public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			// All arguments are ignored and the result holds no intent, unlike Android, whose
			// pending intent sends the given broadcast.
			return new PendingIntent();
		}
	}

	#region dialogs

	public class Dialog : Java.Lang.Object
	{
		View content;

		public Dialog(Context context) { Context = context; }

		public Context Context { get; }

		// Not Android: what the dialog shows (title, content view, whether back cancels it).
		public string Title { get; private set; }
		public View ContentView { get { return content; } }
		public bool Cancelable { get; private set; } = true;

		public bool IsShowing { get; private set; }

		public event EventHandler DismissEvent;

		public void SetTitle(string title) { Title = title; }
		public virtual void SetCancelable(bool flag) { Cancelable = flag; }
		public virtual void SetContentView(int layoutResID) { content = new LayoutInflater(Context).Inflate(layoutResID, null); }
		public virtual void SetContentView(View view) { content = view; }
		public virtual View FindViewById(int id) { return content?.FindViewById(id); }
		public T FindViewById<T>(int id) where T : View { return (T) FindViewById(id); }

		public virtual void Show()
		{
			IsShowing = true;
			ActivityHost.Show(this);
		}

		public virtual void Dismiss()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			ActivityHost.Dismiss(this);
			DismissEvent?.Invoke(this, EventArgs.Empty);
		}

		public virtual void Cancel()
		{
			// This stub does nothing when the dialog is not cancelable. On Android, SetCancelable
			// only governs the back key, and Cancel always closes the dialog.
			if (Cancelable)
				Dismiss();
		}
	}

	public class AlertDialog : Dialog
	{
		readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();

		protected AlertDialog(Context context) : base(context) { }

		// Not Android: the message text.
		public string Message { get; protected set; }

		public Button GetButton(int whichButton)
		{
			Button b;
			return buttons.TryGetValue(whichButton, out b) ? b : null;
		}

		// A button that reports the click to its handler and closes the dialog.
		protected void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var b = new Button(Context) { Text = text };
			b.Click += (s, e) =>
			{
				handler?.Invoke(this, new DialogClickEventArgs((int) which));
				Dismiss();
			};
			buttons[(int) which] = b;
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;

			public Builder(Context context) { dialog = new AlertDialog(context); }

			public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
			public Builder SetMessage(string message) { dialog.Message = message; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(DialogButtonType.Positive, text, handler); return this; }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(DialogButtonType.Negative, text, handler); return this; }
			/// <summary>
			/// Each call returns the same dialog instance, while Android's Create builds a new
			/// dialog each time.
			/// </summary>
			public virtual AlertDialog Create() { return dialog; }
		}
	}

	// The picked date is the one given or set by UpdateDate; the positive button reports it.
	public class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
		{
			UpdateDate(year, monthOfYear, dayOfMonth);
			SetButton(DialogButtonType.Positive, "OK", (s, e) => callBack?.Invoke(this, new DateSetEventArgs(Date)));
			SetButton(DialogButtonType.Negative, "Cancel", null);
		}

		// Not Android: the date the picker shows.
		public DateTime Date { get; private set; }

		public void UpdateDate(int year, int monthOfYear, int dayOfMonth) { UpdateDate(new DateTime(year, monthOfYear + 1, dayOfMonth)); }

		public void UpdateDate(DateTime date)
		{
			Date = date.Date;
			Message = Date.ToString("yyyy-MM-dd");
		}

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs(DateTime date) { Date = date; }
			public DateTime Date { get; }
			public int Year { get { return Date.Year; } }
			public int MonthOfYear { get { return Date.Month - 1; } }
			public int DayOfMonth { get { return Date.Day; } }
		}
	}

	public class TimePickerDialog : AlertDialog
	{
		int hour, minute;

		public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
		{
			UpdateTime(hourOfDay, minute);
			// is24HourView is ignored, and the message is always in 24-hour HH:mm form.
			SetButton(DialogButtonType.Positive, "OK", (s, e) => callBack?.Invoke(this, new TimeSetEventArgs(hour, this.minute)));
			SetButton(DialogButtonType.Negative, "Cancel", null);
		}

		public void UpdateTime(int hourOfDay, int minuteOfHour)
		{
			hour = hourOfDay;
			minute = minuteOfHour;
			Message = hour.ToString("00") + ":" + minute.ToString("00");
		}

		public class TimeSetEventArgs : EventArgs
		{
			public TimeSetEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
			public int HourOfDay { get; }
			public int Minute { get; }
		}
	}

	#endregion

	#region fragments

	internal enum FragmentState { None, Created, Started, Resumed }

	public class Fragment : Java.Lang.Object
	{
		internal FragmentState State;
		internal int ContainerId;

		public Fragment() { }

		protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Activity Activity { get; internal set; }
		public View View { get; internal set; }
		public string Tag { get; internal set; }
		public bool RetainInstance { get; set; }
		internal bool HasOptionsMenu { get; private set; }

		public virtual void SetHasOptionsMenu(bool hasMenu)
		{
			HasOptionsMenu = hasMenu;
			Activity?.InvalidateOptionsMenu();
		}

		// Brings the fragment to the state (adding: created, view made, activity created; then started, resumed; or back down).
		internal void MoveTo(FragmentState target)
		{
			if (State == FragmentState.None && target > FragmentState.None)
			{
				OnCreate(null);
				// When the container id is not found, the view is made but attached nowhere.
				// Android instead throws because no view is found for that id.
				var container = ContainerId == 0 ? null : Activity.FindViewById(ContainerId) as ViewGroup;
				View = OnCreateView(Activity.LayoutInflater, container, null);
				if (View != null)
				{
					container?.AddView(View);
					OnViewCreated(View, null);
				}
				OnActivityCreated(null);
				State = FragmentState.Created;
			}
			if (State == FragmentState.Created && target >= FragmentState.Started) { OnStart(); State = FragmentState.Started; }
			if (State == FragmentState.Started && target == FragmentState.Resumed) { OnResume(); State = FragmentState.Resumed; }
			if (State == FragmentState.Resumed && target < FragmentState.Resumed) { OnPause(); State = FragmentState.Started; }
			if (State == FragmentState.Started && target < FragmentState.Started) { OnStop(); State = FragmentState.Created; }
			if (State == FragmentState.Created && target == FragmentState.None)
			{
				(View?.Parent as ViewGroup)?.RemoveView(View);
				OnDestroyView();
				OnDestroy();
				State = FragmentState.None;
			}
		}

		public virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
		public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
		public virtual void OnActivityCreated(Bundle savedInstanceState) { }
		public virtual void OnStart() { }
		public virtual void OnResume() { }
		public virtual void OnPause() { }
		public virtual void OnStop() { }
		public virtual void OnDestroyView() { }
		public virtual void OnDestroy() { }
		public virtual void OnSaveInstanceState(Bundle outState) { }
		public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
		public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
	}

	public class DialogFragment : Fragment
	{
		public DialogFragment() { }

		protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Dialog Dialog { get; private set; }

		public virtual Dialog OnCreateDialog(Bundle savedInstanceState) { return new Dialog(Activity); }

		// Adds the fragment to the activity and shows its dialog; closing the dialog removes the fragment.
		public virtual void Show(FragmentManager manager, string tag)
		{
			manager.BeginTransaction().Add(0, this, tag).Commit();
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			// The dialog is made and shown as soon as the activity is created, not at the
			// fragment's OnStart as on Android.
			Dialog = OnCreateDialog(savedInstanceState);
			Dialog.DismissEvent += (s, e) =>
			{
				if (Dialog != null)
					Activity?.FragmentManager.Remove(this);
			};
			Dialog.Show();
		}

		public override void OnDestroy()
		{
			var d = Dialog;
			Dialog = null;
			d?.Dismiss();
			base.OnDestroy();
		}

		public virtual void Dismiss() { Dialog?.Dismiss(); }
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly Activity activity;
		internal readonly List<Fragment> Added = new List<Fragment>();
		readonly List<Action> pending = new List<Action>();

		internal FragmentManager(Activity activity) { this.activity = activity; }

		// Committed transactions run later on the main thread, or when the activity starts, or now.
		internal void Enqueue(Action transaction)
		{
			pending.Add(transaction);
			ActivityHost.Post(() => ExecutePendingTransactions());
		}

		public virtual bool ExecutePendingTransactions()
		{
			bool any = pending.Count > 0;
			while (pending.Count > 0)
			{
				var t = pending[0];
				pending.RemoveAt(0);
				t();
			}
			return any;
		}

		public virtual FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

		public virtual Fragment FindFragmentByTag(string tag) { return Added.LastOrDefault(f => f.Tag == tag); }

		public T FindFragmentByTag<T>(string tag) where T : Fragment { return (T) FindFragmentByTag(tag); }

		FragmentState ActivityState { get { return activity.IsDestroyed ? FragmentState.None : activity.IsResumed ? FragmentState.Resumed : FragmentState.Created; } }

		internal void Add(int containerId, Fragment fragment, string tag)
		{
			fragment.Activity = activity;
			fragment.ContainerId = containerId;
			fragment.Tag = tag ?? fragment.Tag;
			Added.Add(fragment);
			fragment.MoveTo(ActivityState);
			activity.InvalidateOptionsMenu();
		}

		internal void Remove(Fragment fragment)
		{
			if (!Added.Remove(fragment))
				return;
			fragment.MoveTo(FragmentState.None);
			activity.InvalidateOptionsMenu();
		}

		internal void Replace(int containerId, Fragment fragment, string tag)
		{
			foreach (var f in Added.Where(f => f.ContainerId == containerId).ToList())
				Remove(f);
			Add(containerId, fragment, tag);
		}

		internal void MoveAll(FragmentState state)
		{
			foreach (var f in Added.ToList())
				f.MoveTo(state);
		}
	}

	// Runs its operations after it is committed (see FragmentManager.Enqueue).
	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<Action> ops = new List<Action>();

		internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

		public virtual FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { ops.Add(() => manager.Add(containerViewId, fragment, tag)); return this; }
		public virtual FragmentTransaction Replace(int containerViewId, Fragment fragment) { ops.Add(() => manager.Replace(containerViewId, fragment, null)); return this; }
		public virtual FragmentTransaction Remove(Fragment fragment) { ops.Add(() => manager.Remove(fragment)); return this; }
		/// <summary>
		/// The transition is ignored in this stub, so no animation is recorded.
		/// </summary>
		public virtual FragmentTransaction SetTransition(FragmentTransit transit) { return this; }

		public virtual int Commit()
		{
			manager.Enqueue(() => ops.ForEach(op => op()));
			// This always returns 0, while Android returns the back-stack entry id, or a negative
			// number when the transaction was not added to the back stack.
			return 0;
		}
	}

	#endregion
}
