// The launcher's device: starts the app as Android does and shows what is on screen; each command is a touch or a key.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Launcher
{
	/// <summary>
	/// All screen state lives in ActivityHost, so Boot must run before Describe, Find or Do. Do
	/// changes the screen, and Describe reads it back as text.
	/// </summary>
	public static class Device
	{
		// Android's part: the application context over a data folder (on a phone's screen, or a tablet's), then the activity marked MainLauncher.
		public static void Boot(string dataFolder, bool tablet = false)
		{
			// The resource classes of both app assemblies are handed to the host, so ids and
			// layouts from either can be resolved.
			ActivityHost.Init(ResourcesFolder(), dataFolder, typeof(SolteRex.Android.Resource), typeof(MiriZa.Android.Resource));
			if (tablet)
			{
				// The tablet screen is set up before the main activity starts, so layouts and code
				// in its OnCreate already see the large screen. Drawn also sizes its canvas from
				// these pixels.
				var screen = Application.Context.Resources;
				screen.Configuration.ScreenLayout = Android.Content.Res.ScreenLayout.SizeXlarge;
				screen.DisplayMetrics.WidthPixels = 1600;
				screen.DisplayMetrics.HeightPixels = 2560;
			}
			// The file store is pointed at the files subfolder before Start, so any file the app
			// reads during startup comes from this device's data folder.
			MvvmCross.Plugins.File.MvxFileStore.DataFolder = Path.Combine(dataFolder, "files");
			ActivityHost.Start(ActivityHost.FindMainLauncher(typeof(SolteRex.Android.Resource).Assembly));
		}

		// The app's resources, copied beside the launcher by its build.
		static string ResourcesFolder()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
		}

		/// <summary>
		/// The activity line comes first, then the navigation items, views, map markers, menus, the
		/// open dialog and the toasts.
		/// </summary>
		public static string Describe()
		{
			var text = new StringBuilder();
			var activity = ActivityHost.Current;
			if (activity == null)
				return "(no activity)\n";
			text.AppendLine("== " + activity.GetType().Name + (string.IsNullOrEmpty(activity.Title) ? "" : " \"" + activity.Title + "\""));
			var navigation = activity.ActionBar?.NavigationAdapter;
			for (int i = 0; navigation != null && i < navigation.Count; i++)
				text.AppendLine("  nav " + i + ": " + Texts(navigation.GetView(i, null, null)));
			if (activity.ContentView != null)
				Views(activity.ContentView, "  ", text);
			// Map() is looked up again on each pass, so a map fragment that is missing gives no
			// marker lines.
			for (int i = 0; Map() != null && i < Map().Markers.Count; i++)
				text.AppendLine("  marker " + i + ": " + string.Join(" | ", new[] { Map().Markers[i].Title, Map().Markers[i].Snippet }.Where(t => !string.IsNullOrEmpty(t))));
			Menu("menu", activity.OptionsMenu, text);
			if (ActivityHost.CurrentPopup != null)
				Menu("popup", ActivityHost.CurrentPopup.Menu, text);
			var dialog = ActivityHost.CurrentDialog;
			if (dialog != null)
			{
				text.AppendLine("  dialog \"" + dialog.Title + "\": " + (dialog as AlertDialog)?.Message);
				if (dialog.ContentView != null)
					Views(dialog.ContentView, "    ", text);
			}
			foreach (var toast in ActivityHost.Toasts)
				text.AppendLine("  toast: " + toast);
			// Clearing the toasts means each one is printed by only one Describe.
			ActivityHost.Toasts.Clear();
			return text.ToString();
		}

		static void Views(View view, string indent, StringBuilder text)
		{
			// A view that is not visible hides its whole subtree, because nothing below it is
			// visited.
			if (view.Visibility != ViewStates.Visible)
				return;
			var name = ActivityHost.IdName(view.Id);
			var line = (name == null ? "" : "[" + name + "] ") + view.GetType().Name;
			if (view is TextView textView && !string.IsNullOrEmpty(textView.Text))
				line += " \"" + textView.Text + "\"";
			if (view is CompoundButton button)
				line += button.Checked ? " (on)" : " (off)";
			if (view is ImageView image && image.Bitmap != null)
				line += " (image " + image.Bitmap.Width + "x" + image.Bitmap.Height + ")";
			if (view is MvvmCross.Binding.Droid.Views.MvxSpinner spinner)
				line += " \"" + spinner.SelectedItem + "\"";
			if (!view.Enabled)
				line += " (disabled)";
			// Layout containers with no id are not printed. Their children are still visited at
			// the same indent, so the output keeps only the named or text-bearing views.
			if (name != null || view is TextView || view is AdapterView)
				text.AppendLine(indent + line);
			// Only views with an id that override OnDraw are drawn, and every text they drew is
			// listed with its position rounded toward zero.
			if (name != null && Drawn(view) is Android.Graphics.Canvas canvas)
				foreach (var t in canvas.Texts)
					text.AppendLine(indent + "  \"" + t.Text + "\" at " + (int)t.X + "," + (int)t.Y);
			// An adapter view is listed by its adapter's rows, not by its children, and its
			// children are not visited.
			if (view is AdapterView list && Adapter(list) != null)
				for (int i = 0; i < Adapter(list).Count; i++)
					text.AppendLine(indent + "  " + i + ": " + Texts(Adapter(list).GetView(i, null, list)));
			else if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					Views(group.GetChildAt(i), name == null ? indent : indent + "  ", text);
		}

		/// <summary>
		/// This flattens a row to its visible texts. A row holding TextViews "A" and "B" and a
		/// hidden one gives "A | B", and a switch adds " (on)" or " (off)".
		/// </summary>
		static string Texts(View view)
		{
			if (view.Visibility != ViewStates.Visible)
				return "";
			if (view is TextView textView)
				return textView.Text + (view is CompoundButton button ? button.Checked ? " (on)" : " (off)" : "");
			var group = view as ViewGroup;
			return group == null ? "" : string.Join(" | ", Enumerable.Range(0, group.ChildCount).Select(i => Texts(group.GetChildAt(i))).Where(t => !string.IsNullOrEmpty(t)));
		}

		static void Menu(string label, IMenu menu, StringBuilder text)
		{
			for (int i = 0; menu != null && i < menu.Size(); i++)
			{
				var item = menu.GetItem(i);
				if (item.IsVisible)
					text.AppendLine("  " + label + " [" + ActivityHost.IdName(item.ItemId) + "] " + item.Title);
			}
		}

		// The map of the screen's map fragment (tag MAP_FRAG), if any.
		static Google.Android.M4b.Maps.GoogleMap Map()
		{
			return (ActivityHost.Current?.FragmentManager.FindFragmentByTag("MAP_FRAG") as Google.Android.M4b.Maps.MapFragment)?.Map;
		}

		// The adapter of a list or a spinner.
		static IAdapter Adapter(AdapterView view)
		{
			// The list-adapter view is tried first, then the spinner one. This gives null for any
			// other adapter view.
			return (view as AdapterView<IListAdapter>)?.Adapter ?? (IAdapter)(view as AdapterView<ISpinnerAdapter>)?.Adapter;
		}

		// A view that draws itself, drawn on a canvas of the screen's size (null for the others).
		static Android.Graphics.Canvas Drawn(View view)
		{
			var onDraw = view.GetType().GetMethod("OnDraw", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			// If OnDraw is declared in the library's own assembly, the view does not override it
			// and there is nothing of its own to draw.
			if (onDraw.DeclaringType.Assembly == typeof(View).Assembly)
				return null;
			var metrics = view.Context.Resources.DisplayMetrics;
			var canvas = new Android.Graphics.Canvas(Android.Graphics.Bitmap.CreateBitmap(metrics.WidthPixels, metrics.HeightPixels, Android.Graphics.Bitmap.Config.Argb8888));
			view.Draw(canvas);
			return canvas;
		}

		// The view with this id on screen: in the open dialog first, then in the activity.
		public static View Find(string id)
		{
			int number = ActivityHost.IdOf(id);
			// If neither the dialog nor the activity has the id, or the view found is hidden, the
			// command fails with an ArgumentException.
			var found = ActivityHost.CurrentDialog?.ContentView?.FindViewById(number) ?? ActivityHost.Current?.ContentView?.FindViewById(number);
			if (found == null || found.Visibility != ViewStates.Visible)
				throw new ArgumentException("no view " + id + " on screen");
			return found;
		}

		// One command: tap ID, type ID TEXT, item ID N [VIEWID], touch ID X Y, marker N, menu ID, nav N, date YYYY-MM-DD, time HH:MM, dialog ok|yes|no, back.
		public static void Do(string line)
		{
			// The line is split into at most three words, so the last one keeps its spaces. For
			// example, "type name Hello world" gives words[2] = "Hello world", and "item list 3
			// ok" gives words[2] = "3 ok".
			var words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			string argument = words.Length > 1 ? words[1] : null;
			switch (words[0])
			{
				case "tap":
					var view = Find(argument);
					if (!view.Enabled)
						throw new ArgumentException(argument + " is disabled");
					view.PerformClick();
					break;
				case "type":
					var edit = (TextView)Find(argument);
					// Typing with no text clears the field.
					edit.Text = words.Length > 2 ? words[2] : "";
					break;
				case "search":
					((TextView)Find(argument)).OnEditorAction(Android.Views.InputMethods.ImeAction.Search);
					break;
				case "item":
					var list = (AdapterView)Find(argument);
					var rest = words[2].Split(' ');
					int position = int.Parse(rest[0]);
					var row = Adapter(list).GetView(position, null, list);
					// With a view id after the position, that child of the row is clicked. Without
					// one, the whole row is reported as an item click.
					if (rest.Length > 1)
						row.FindViewById(ActivityHost.IdOf(rest[1])).PerformClick();
					else
						list.PerformItemClick(row, position, Adapter(list).GetItemId(position));
					break;
				case "marker":
					Map().Tap(Map().Markers[int.Parse(argument)]);
					break;
				case "touch":
					var drawn = Find(argument);
					// The view is drawn once first and the canvas is thrown away, so whatever its
					// OnDraw computes is in place before the touch.
					Drawn(drawn);
					var point = words[2].Split(' ').Select(float.Parse).ToArray();
					// The down and the up come at the same point with zero times, which makes a
					// tap at X, Y.
					drawn.OnTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, point[0], point[1], 0));
					drawn.OnTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, point[0], point[1], 0));
					break;
				case "menu":
					if (!ActivityHost.SelectMenuItem(ActivityHost.IdOf(argument)))
						throw new ArgumentException("no menu item " + argument);
					break;
				case "nav":
					ActivityHost.Current.ActionBar.SetSelectedNavigationItem(int.Parse(argument));
					break;
				case "date":
					((DatePickerDialog)ActivityHost.CurrentDialog).UpdateDate(DateTime.Parse(argument));
					// -1 is Android's positive button. Pressing it after setting the date makes
					// the picker report that date to its callback.
					Answer(-1);
					break;
				case "time":
					var time = TimeSpan.Parse(argument);
					((TimePickerDialog)ActivityHost.CurrentDialog).UpdateTime(time.Hours, time.Minutes);
					Answer(-1);
					break;
				case "dialog":
					// Any argument other than "no" presses the positive button, so "ok" and "yes"
					// do the same. "no" presses -2, the negative button.
					Answer(argument == "no" ? -2 : -1);
					break;
				case "back":
					ActivityHost.Back();
					break;
				default:
					throw new ArgumentException("unknown command " + words[0]);
			}
			// Work posted during the command, such as committed fragment transactions, runs here,
			// so the following Describe shows its result.
			ActivityHost.RunPending();
		}

		static void Answer(int button)
		{
			// Only an AlertDialog has buttons to press. For any other dialog, or none, the command
			// fails.
			var dialog = ActivityHost.CurrentDialog as AlertDialog ?? throw new ArgumentException("no dialog open");
			dialog.GetButton(button).PerformClick();
		}
	}
}
