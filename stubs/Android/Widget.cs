// Stand-in for Android.Widget of Mono.Android: widgets keep their state and raise their events; adapters make item views; toasts and popup menus go to the host.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	public enum ScrollState
	{
		Idle = 0,
		TouchScroll = 1,
	}

	// Wraps a managed value where Android wants a Java object.
	sealed class ObjectWrapper : Java.Lang.Object
	{
		public ObjectWrapper(object value) { Value = value; }
		public object Value { get; }
		public override string ToString() { return Value?.ToString(); }
	}

	public class TextView : View
	{
		string text;

		public TextView(Context context) : base(context) { }

		public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			var t = attrs?.GetAttributeValue(AndroidNs, "text");
			text = ActivityHost.Text(t) ?? t;
			var h = attrs?.GetAttributeValue(AndroidNs, "hint");
			Hint = ActivityHost.Text(h) ?? h;
		}

		// Setting the text raises TextChanged (typing does the same).
		public string Text
		{
			get { return text; }
			set
			{
				// Setting the same text raises nothing here; Android's setText notifies its text
				// watchers even when the text is unchanged.
				if (text == value)
					return;
				text = value;
				TextChanged?.Invoke(this, new TextChangedEventArgs(value));
			}
		}

		public string Hint { get; set; }

		public virtual ImeAction ImeOptions { get; set; }

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public event EventHandler<EditorActionEventArgs> EditorAction;

		// The keyboard's action key (e.g. ImeAction.Search) on this field.
		public virtual void OnEditorAction(ImeAction actionCode)
		{
			EditorAction?.Invoke(this, new EditorActionEventArgs(actionCode));
		}

		public class TextChangedEventArgs : EventArgs
		{
			public TextChangedEventArgs(string text) { Text = text; }
			public string Text { get; }
		}

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs(ImeAction actionId) { ActionId = actionId; }
			public ImeAction ActionId { get; }
			public bool Handled { get; set; }
		}
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }
		public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
		public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public abstract class CompoundButton : Button
	{
		bool isChecked;

		protected CompoundButton(Context context) : base(context) { }

		protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			isChecked = attrs?.GetAttributeValue(AndroidNs, "checked") == "true";
		}

		public virtual bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
			}
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		// A tap toggles the button, then reports the click.
		public override bool PerformClick()
		{
			Checked = !Checked;
			return base.PerformClick();
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ToggleButton : CompoundButton
	{
		public ToggleButton(Context context) : base(context) { }
		public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }
		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		/// <summary>
		/// Not Android: the bitmap last given to SetImageBitmap.
		/// </summary>
		public Bitmap Bitmap { get; private set; }

		public virtual void SetImageBitmap(Bitmap bm) { Bitmap = bm; }
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { }
		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }
		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
		public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		/// <summary>
		/// Jumps at once and does not clamp to the content; Android's ScrollView animates and stays
		/// within its child's bounds.
		/// </summary>
		public void SmoothScrollTo(int x, int y) { ScrollTo(x, y); }
	}

	#region adapters and lists

	public interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public interface ISpinnerAdapter : IAdapter
	{
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);
		/// <summary>
		/// Does nothing here; in Android it tells the attached views to refresh.
		/// </summary>
		public virtual void NotifyDataSetChanged() { }
	}

	// Items shown as text views of their ToString().
	public class ArrayAdapter<T> : BaseAdapter
	{
		readonly Context context;
		readonly List<T> items;

		public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, 0, new List<T>()) { }

		public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects)
		{
			this.context = context;
			// Copies the list, so later changes to the caller's list are not seen; Android's
			// ArrayAdapter keeps the list it is given.
			items = new List<T>(objects);
		}

		public override int Count { get { return items.Count; } }
		public override Java.Lang.Object GetItem(int position) { return new ObjectWrapper(items[position]); }
		public override long GetItemId(int position) { return position; }
		/// <summary>
		/// Ignores convertView and the layout resource ids; Android inflates the given resource and
		/// reuses convertView.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent) { return new TextView(context) { Text = items[position]?.ToString() }; }
		public void Add(T item) { items.Add(item); }
	}

	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView(Context context) : base(context) { }
		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public event EventHandler<ItemClickEventArgs> ItemClick;

		// A tap on the item at the position.
		public virtual bool PerformItemClick(View view, int position, long id)
		{
			var handler = ItemClick;
			handler?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
			return handler != null;
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		protected AdapterView(Context context) : base(context) { }
		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public virtual T Adapter { get; set; }
	}

	public abstract class AbsListView : AdapterView<IListAdapter>
	{
		protected AbsListView(Context context) : base(context) { }
		protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		/// <summary>
		/// Never raised here, since nothing scrolls.
		/// </summary>
		public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

		public class ScrollStateChangedEventArgs : EventArgs
		{
			public ScrollStateChangedEventArgs(ScrollState scrollState) { ScrollState = scrollState; }
			public ScrollState ScrollState { get; }
		}
	}

	/// <summary>
	/// Makes no child views from its Adapter; Android's ListView fills itself from the adapter
	/// during layout.
	/// </summary>
	public class ListView : AbsListView
	{
		public ListView(Context context) : base(context) { }
		public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	#endregion

	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast(string text) { this.text = text; }

		/// <summary>
		/// The context and duration are ignored.
		/// </summary>
		public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text); }

		public virtual void Show() { ActivityHost.Toast(text); }
	}

	// Shown: the host's CurrentPopup until an item is picked (ActivityHost.SelectMenuItem) or it is dismissed.
	public class PopupMenu : Java.Lang.Object
	{
		readonly Context context;
		IOnMenuItemClickListener listener;

		public PopupMenu(Context context, View anchor)
		{
			this.context = context;
			Menu = new Views.Menu(Picked);
		}

		public virtual IMenu Menu { get; }

		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

		public interface IOnMenuItemClickListener : IJavaObject
		{
			bool OnMenuItemClick(IMenuItem item);
		}

		public virtual void Inflate(int menuRes) { new MenuInflater(context).Inflate(menuRes, Menu); }
		public virtual void SetOnMenuItemClickListener(IOnMenuItemClickListener listener) { this.listener = listener; }
		public virtual void Show() { ActivityHost.CurrentPopup = this; }

		public virtual void Dismiss()
		{
			if (ActivityHost.CurrentPopup == this)
				ActivityHost.CurrentPopup = null;
		}

		bool Picked(IMenuItem item)
		{
			Dismiss();
			var args = new MenuItemClickEventArgs(item);
			if (MenuItemClick != null)
			{
				MenuItemClick(this, args);
				return args.Handled;
			}
			return listener != null && listener.OnMenuItemClick(item);
		}

		public class MenuItemClickEventArgs : EventArgs
		{
			public MenuItemClickEventArgs(IMenuItem item) { Item = item; Handled = true; }
			public IMenuItem Item { get; }
			public bool Handled { get; set; }
		}
	}
}
