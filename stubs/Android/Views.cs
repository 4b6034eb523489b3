// Stand-in for Android.Views (views, layout inflation from the app's layout XML, menus), Views.Animations and Views.InputMethods of Mono.Android; nothing is measured or drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648,
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}

	public enum SoftInput
	{
		StateAlwaysVisible = 5,
	}

	public enum MenuPerformFlags
	{
		None = 0,
	}

	public interface IViewParent : Android.Runtime.IJavaObject
	{
		IViewParent Parent { get; }
	}

	public class View : Java.Lang.Object
	{
		public const string AndroidNs = "http://schemas.android.com/apk/res/android";

		public View(Context context) { Context = context; }

		// Takes id, visibility, enabled, clickable and tag from the layout attributes.
		public View(Context context, IAttributeSet attrs) : this(context)
		{
			Attributes = attrs;
			var id = attrs?.GetAttributeValue(AndroidNs, "id");
			if (id != null)
				Id = ActivityHost.IdOf(id);
			var vis = attrs?.GetAttributeValue(AndroidNs, "visibility");
			if (vis != null)
				Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			Enabled = attrs?.GetAttributeValue(AndroidNs, "enabled") != "false";
			Clickable = attrs?.GetAttributeValue(AndroidNs, "clickable") == "true";
			var tag = attrs?.GetAttributeValue(AndroidNs, "tag");
			if (tag != null)
				Tag = new Widget.ObjectWrapper(ActivityHost.Text(tag) ?? tag);
		}

		public Context Context { get; }

		// Not Android: the attributes of the layout element the view was inflated from (null if made in code).
		public IAttributeSet Attributes { get; }

		public virtual int Id { get; set; }
		public virtual ViewStates Visibility { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public virtual bool Clickable { get; set; }
		public virtual Java.Lang.Object Tag { get; set; }
		public virtual IViewParent Parent { get; internal set; }
		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
		/// <summary>
		/// Width and Height are never assigned here, so they stay 0; in Android, layout sets them.
		/// </summary>
		public int Width { get; private set; }
		public int Height { get; private set; }
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int ScrollX { get; set; }
		public int ScrollY { get; set; }
		/// <summary>
		/// Always null here; Android gives an attached view its window's token.
		/// </summary>
		public virtual IBinder WindowToken { get { return null; } }

		public event EventHandler Click;

		// Raises Click (a tap on the view).
		public virtual bool PerformClick()
		{
			var handler = Click;
			handler?.Invoke(this, EventArgs.Empty);
			return handler != null;
		}

		public View FindViewById(int id) { return FindViewTraversal(id); }

		public T FindViewById<T>(int id) where T : View { return (T) FindViewById(id); }

		protected internal virtual View FindViewTraversal(int id) { return id == Id ? this : null; }

		public virtual bool Post(Java.Lang.IRunnable action) { ActivityHost.Post(action.Run); return true; }
		public bool Post(Action action) { ActivityHost.Post(action); return true; }

		public virtual void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }
		/// <summary>
		/// Invalidate, RequestLayout, BringToFront and StartAnimation do nothing here; Android
		/// redraws, lays out, moves the view last among its siblings, and runs the animation.
		/// </summary>
		public virtual void Invalidate() { }
		public virtual void RequestLayout() { }
		public virtual void BringToFront() { }
		public virtual void StartAnimation(Animation animation) { }
		/// <summary>
		/// Gives the whole display here; Android leaves out the status bar and any area the
		/// keyboard covers.
		/// </summary>
		public virtual void GetWindowVisibleDisplayFrame(Rect outRect) { outRect.Set(0, 0, Context.Resources.DisplayMetrics.WidthPixels, Context.Resources.DisplayMetrics.HeightPixels); }

		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
		/// <summary>
		/// Takes the spec size for every mode; Android's default uses the suggested minimum size
		/// for Unspecified.
		/// </summary>
		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec)); }
		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
		protected virtual void OnDraw(Canvas canvas) { }
		public virtual void Draw(Canvas canvas) { OnDraw(canvas); }
		/// <summary>
		/// Always false here and never clicks; Android's default returns true for a clickable view
		/// and clicks it on a tap.
		/// </summary>
		public virtual bool OnTouchEvent(MotionEvent e) { return false; }

		public static class MeasureSpec
		{
			public static int GetSize(int measureSpec) { return measureSpec & 0x3fffffff; }
			public static MeasureSpecMode GetMode(int measureSpec) { return (MeasureSpecMode) (measureSpec & unchecked((int) 0xc0000000)); }
			public static int MakeMeasureSpec(int size, MeasureSpecMode mode) { return (size & 0x3fffffff) | (int) mode; }
		}
	}

	public class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context) { }
		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public int ChildCount { get { return children.Count; } }
		public View GetChildAt(int index) { return index >= 0 && index < children.Count ? children[index] : null; }

		public virtual void AddView(View child) { AddView(child, -1); }

		public virtual void AddView(View child, int index)
		{
			// Android throws Java.Lang.IllegalStateException here.
			if (child.Parent != null)
				throw new InvalidOperationException("The specified child already has a parent.");
			children.Insert(index < 0 ? children.Count : index, child);
			child.Parent = this;
		}

		public virtual void RemoveView(View view)
		{
			if (children.Remove(view))
				view.Parent = null;
		}

		public virtual void RemoveAllViews()
		{
			foreach (var c in children)
				c.Parent = null;
			children.Clear();
		}

		protected internal override View FindViewTraversal(int id)
		{
			return base.FindViewTraversal(id) ?? children.Select(c => c.FindViewTraversal(id)).FirstOrDefault(v => v != null);
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int WrapContent = -2;

			public LayoutParams(int width, int height) { Width = width; Height = height; }

			public int Width { get; set; }
			public int Height { get; set; }
		}
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		readonly float x, y;

		internal MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }

		public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) { return new MotionEvent(action, x, y); }

		public MotionEventActions Action { get; }
		public float GetX() { return x; }
		public float GetY() { return y; }
	}

	public class Display : Java.Lang.Object
	{
		public virtual void GetSize(Point outSize)
		{
			var m = ActivityHost.Resources.DisplayMetrics;
			outSize.X = m.WidthPixels;
			outSize.Y = m.HeightPixels;
		}
	}

	public interface IWindowManager : Android.Runtime.IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	sealed class WindowManager : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display();
	}

	public class GestureDetector : Java.Lang.Object
	{
		public class SimpleOnGestureListener : Java.Lang.Object
		{
			public virtual bool OnDown(MotionEvent e) { return false; }
			public virtual bool OnDoubleTap(MotionEvent e) { return false; }
		}
	}

	public class InflateException : Exception
	{
		public InflateException(string message) : base(message) { }
	}

	// Inflates the app's layout XML (ActivityHost.ResourcesFolder/layout/<name>.axml, the name found
	// through the registered Resource classes). An element is made by the factory, if one is set and
	// it answers, else by class: Android widget names, or fully qualified class names (any case)
	// through a (Context, IAttributeSet) constructor. <merge> and <include> are understood.
	public class LayoutInflater : Java.Lang.Object
	{
		static Dictionary<string, Type> viewTypes;

		public LayoutInflater(Context context) { Context = context; }

		/// <summary>
		/// Makes a new inflater on each call, so a Factory set on one is lost to later calls;
		/// Android returns the context's own inflater.
		/// </summary>
		public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

		public virtual Context Context { get; }

		/// <summary>
		/// Can be set any number of times here; Android throws IllegalStateException when a second
		/// factory is set.
		/// </summary>
		public IFactory Factory { get; set; }

		public interface IFactory : Android.Runtime.IJavaObject
		{
			View OnCreateView(string name, Context context, IAttributeSet attrs);
		}

		public virtual View Inflate(int resource, ViewGroup root)
		{
			return Inflate(resource, root, root != null);
		}

		public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var xml = ActivityHost.ResourceXml("layout", "Layout", resource);
			if (xml.Name.LocalName == "merge")
			{
				if (root == null || !attachToRoot)
					throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				AddChildren(xml, root);
				return root;
			}
			var view = Make(xml);
			// No LayoutParameters are set here; Android, given a root, makes them from it even
			// when attachToRoot is false.
			if (root == null || !attachToRoot)
				return view;
			root.AddView(view);
			return root;
		}

		View Make(XElement e)
		{
			var view = CreateView(e.Name.LocalName == "view" ? (string) e.Attribute("class") : e.Name.LocalName, new LayoutAttributes(e));
			AddChildren(e, view);
			return view;
		}

		void AddChildren(XElement e, View parent)
		{
			foreach (var c in e.Elements())
			{
				// Skipped here; Android gives focus to the enclosing view.
				if (c.Name.LocalName == "requestFocus")
					continue;
				var group = parent as ViewGroup ?? throw new InflateException(e.Name.LocalName + " is not a ViewGroup and cannot hold " + c.Name.LocalName);
				if (c.Name.LocalName != "include")
				{
					group.AddView(Make(c));
					continue;
				}
				var layout = (string) c.Attribute("layout");
				var xml = ActivityHost.ResourceXml("layout", "Layout", ActivityHost.ResourceId("Layout", layout.Substring(layout.IndexOf('/') + 1)));
				if (xml.Name.LocalName == "merge")
				{
					AddChildren(xml, group);
					continue;
				}
				var view = Make(xml);
				var id = (string) c.Attribute(XName.Get("id", View.AndroidNs));
				if (id != null)
					view.Id = ActivityHost.IdOf(id);
				group.AddView(view);
			}
		}

		View CreateView(string name, IAttributeSet attrs)
		{
			var view = Factory?.OnCreateView(name, Context, attrs);
			if (view != null)
				return view;
			var type = ViewType(name);
			if (type == null && name.Contains("."))
				throw new InflateException("Error inflating class " + name + ": no such view class");
			// An unknown name with no dot becomes a ViewGroup or View, and names match in any
			// case; Android throws InflateException for a class it cannot find, and its class
			// names are case-sensitive.
			type = type ?? (((LayoutAttributes) attrs).HasChildren ? typeof(ViewGroup) : typeof(View));
			var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
			try
			{
				// Falls back to a (Context) constructor here; Android needs the (Context,
				// AttributeSet) one.
				return (View) (withAttrs != null ? withAttrs.Invoke(new object[] { Context, attrs }) : Activator.CreateInstance(type, Context));
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
		}

		// Android widget names map to this assembly's Android.Widget/Android.Views; other names are full class names.
		static Type ViewType(string name)
		{
			for (int pass = 0; pass < 2; pass++)
			{
				if (viewTypes == null || pass == 1)
				{
					var map = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
					foreach (var a in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
					{
						Type[] types;
						try { types = a.GetTypes(); }
						catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
						foreach (var t in types.Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.FullName != null))
						{
							map[t.FullName.Replace('+', '.')] = t;
							if (t.Assembly == typeof(View).Assembly)
								map[t.Name] = t;
						}
					}
					viewTypes = map;
				}
				Type type;
				if (viewTypes.TryGetValue(name, out type))
					return type;
			}
			return null;
		}
	}

	// The attributes of one layout element.
	sealed class LayoutAttributes : Java.Lang.Object, IAttributeSet
	{
		readonly XAttribute[] attrs;

		public LayoutAttributes(XElement e)
		{
			attrs = e.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray();
			HasChildren = e.HasElements;
		}

		public bool HasChildren { get; }
		public int AttributeCount { get { return attrs.Length; } }
		public string GetAttributeName(int index) { return attrs[index].Name.LocalName; }
		public string GetAttributeValue(int index) { return attrs[index].Value; }

		// A null namespace matches any namespace.
		public string GetAttributeValue(string namespaceUri, string name)
		{
			return attrs.FirstOrDefault(a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
		}
	}

	public interface IMenuItem : Android.Runtime.IJavaObject
	{
		int ItemId { get; }
		string Title { get; }
		bool IsChecked { get; }
		bool IsVisible { get; }
		bool IsEnabled { get; }
		IMenuItem SetChecked(bool @checked);
		IMenuItem SetVisible(bool visible);
		IMenuItem SetEnabled(bool enabled);
	}

	public interface IMenu : Android.Runtime.IJavaObject
	{
		IMenuItem FindItem(int id);
		IMenuItem GetItem(int index);
		int Size();
		bool PerformIdentifierAction(int id, MenuPerformFlags flags);
	}

	sealed class MenuItem : Java.Lang.Object, IMenuItem
	{
		public MenuItem(int id, string title) { ItemId = id; Title = title; }

		public int ItemId { get; }
		public string Title { get; }
		public bool IsChecked { get; private set; }
		public bool IsVisible { get; private set; } = true;
		public bool IsEnabled { get; private set; } = true;
		public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }
		public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
		public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
	}

	// A menu whose picked items go to one callback (the activity's options handler or a popup's listener).
	sealed class Menu : Java.Lang.Object, IMenu
	{
		readonly List<IMenuItem> items = new List<IMenuItem>();
		readonly Func<IMenuItem, bool> picked;

		public Menu(Func<IMenuItem, bool> picked) { this.picked = picked; }

		public void Add(IMenuItem item) { items.Add(item); }
		public IMenuItem FindItem(int id) { return items.FirstOrDefault(i => i.ItemId == id); }
		public IMenuItem GetItem(int index) { return items[index]; }
		public int Size() { return items.Count; }

		public bool PerformIdentifierAction(int id, MenuPerformFlags flags)
		{
			var item = FindItem(id);
			return item != null && item.IsVisible && item.IsEnabled && picked(item);
		}
	}

	// Reads menu/<name>.xml; the items of groups and sub-menus go into the one menu.
	public class MenuInflater : Java.Lang.Object
	{
		public MenuInflater(Context context) { }

		/// <summary>
		/// Adds only to this stub's own Menu (any other IMenu gives InvalidCastException) and reads
		/// few attributes; Android fills any menu and also reads icons, checkable and more.
		/// </summary>
		public virtual void Inflate(int menuRes, IMenu menu)
		{
			XNamespace android = View.AndroidNs;
			foreach (var e in ActivityHost.ResourceXml("menu", "Menu", menuRes).Descendants("item"))
			{
				var id = (string) e.Attribute(android + "id");
				var title = (string) e.Attribute(android + "title");
				var item = new MenuItem(id == null ? 0 : ActivityHost.IdOf(id), ActivityHost.Text(title) ?? title);
				item.SetChecked((string) e.Attribute(android + "checked") == "true");
				item.SetVisible((string) e.Attribute(android + "visible") != "false");
				item.SetEnabled((string) e.Attribute(android + "enabled") != "false");
				((Menu) menu).Add(item);
			}
		}
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
		public virtual long Duration { get; set; }
		public virtual bool FillAfter { get; set; }
	}

	public class AlphaAnimation : Animation
	{
		public AlphaAnimation(float fromAlpha, float toAlpha) { }
	}

	public class TranslateAnimation : Animation
	{
		public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
	}
}

namespace Android.Views.InputMethods
{
	public enum ImeAction
	{
		Unspecified = 0,
		Search = 3,
	}

	public enum HideSoftInputFlags
	{
		None = 0,
	}

	// There is no soft keyboard.
	public class InputMethodManager : Java.Lang.Object
	{
		public bool IsAcceptingText { get { return false; } }
		public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) { return false; }
	}
}
