// Stands in for MvvmCross.Binding.Droid: binding inflation (MvxBind attributes, the Mvx view names of layouts) and the bindable list views, adapter, spinner and image view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;

namespace MvvmCross.Binding.Droid.BindingContext
{
	public static class MvxBindingContextOwnerExtensions
	{
		// Inflates in the owner's context (a fragment's activity) and binds every MvxBind to the owner's binding context.
		public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
		{
			var context = owner as Context ?? (owner as Fragment)?.Activity ?? Application.Context;
			return MvxBindingInflater.Inflate(context, owner.BindingContext, resourceId, viewGroup);
		}
	}

	// Inflates with a factory that makes the Mvx views (MvxListView, Mvx.MvxListView, MvxSpinner, MvxImageView, ...),
	// then binds each new view whose element has an MvxBind attribute (any namespace).
	internal sealed class MvxBindingInflater : Java.Lang.Object, LayoutInflater.IFactory
	{
		private static readonly MvxBindingInflater Factory = new MvxBindingInflater();

		public static View Inflate(Context context, IMvxBindingContext bindingContext, int resourceId, ViewGroup viewGroup)
		{
			var before = viewGroup?.ChildCount ?? 0;
			var view = new LayoutInflater(context) { Factory = Factory }.Inflate(resourceId, viewGroup);
			if (viewGroup == null)
			{
				Bind(view, bindingContext);
			}
			for (var i = before; viewGroup != null && i < viewGroup.ChildCount; i++)
			{
				Bind(viewGroup.GetChildAt(i), bindingContext);
			}
			return view;
		}

		private static void Bind(View view, IMvxBindingContext bindingContext)
		{
			foreach (var description in MvxBindingDescription.Parse(view.Attributes?.GetAttributeValue(null, "MvxBind")))
			{
				bindingContext.Bind(view, description);
			}
			var group = view as ViewGroup;
			for (var i = 0; group != null && i < group.ChildCount; i++)
			{
				Bind(group.GetChildAt(i), bindingContext);
			}
		}

		public View OnCreateView(string name, Context context, IAttributeSet attrs)
		{
			name = name.StartsWith("Mvx.") ? name.Substring(4) : name;
			var type = name.Contains(".") ? null : typeof(MvxListView).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(View).IsAssignableFrom(t) && !t.IsAbstract);
			try
			{
				return type == null ? null : (View)Activator.CreateInstance(type, context, attrs);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}
}

namespace MvvmCross.Binding.Droid.Views
{
	using MvvmCross.Binding.Droid.BindingContext;

	public interface IMvxAdapter : IListAdapter, ISpinnerAdapter
	{
		IEnumerable ItemsSource { get; set; }

		int ItemTemplateId { get; set; }

		object GetRawItem(int position);
	}

	// Makes one view per item from the item template, bound to the item (a text view of the item without a template);
	// item views are kept until the items change.
	public class MvxAdapter : BaseAdapter, IMvxAdapter
	{
		private readonly Context _context;
		private readonly Dictionary<int, View> _views = new Dictionary<int, View>();
		private readonly List<IMvxBindingContext> _itemContexts = new List<IMvxBindingContext>();
		private IEnumerable _itemsSource;

		public MvxAdapter(Context context)
		{
			_context = context;
		}

		public int ItemTemplateId { get; set; }

		public IEnumerable ItemsSource
		{
			get { return _itemsSource; }
			set
			{
				var old = _itemsSource as INotifyCollectionChanged;
				if (old != null)
				{
					old.CollectionChanged -= OnCollectionChanged;
				}
				_itemsSource = value;
				var changing = value as INotifyCollectionChanged;
				if (changing != null)
				{
					changing.CollectionChanged += OnCollectionChanged;
				}
				NotifyDataSetChanged();
			}
		}

		public override int Count
		{
			get { return _itemsSource?.Cast<object>().Count() ?? 0; }
		}

		// "@layout/name" of the element's MvxItemTemplate attribute as a layout id (0 if none).
		public static int ItemTemplateOf(IAttributeSet attrs)
		{
			var template = attrs?.GetAttributeValue(null, "MvxItemTemplate");
			return template == null ? 0 : ActivityHost.ResourceId("Layout", template.Substring(template.IndexOf('/') + 1));
		}

		public object GetRawItem(int position)
		{
			return _itemsSource?.Cast<object>().ElementAtOrDefault(position);
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return new MvxJavaContainer(GetRawItem(position));
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view;
			if (_views.TryGetValue(position, out view))
			{
				return view;
			}
			var item = GetRawItem(position);
			if (ItemTemplateId == 0)
			{
				view = new TextView(_context) { Text = item?.ToString() };
			}
			else
			{
				var itemContext = new MvxBindingContext(item);
				_itemContexts.Add(itemContext);
				view = MvxBindingInflater.Inflate(_context, itemContext, ItemTemplateId, null);
			}
			return _views[position] = view;
		}

		public override void NotifyDataSetChanged()
		{
			foreach (var itemContext in _itemContexts)
			{
				itemContext.ClearAllBindings();
			}
			_itemContexts.Clear();
			_views.Clear();
			base.NotifyDataSetChanged();
		}

		private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			NotifyDataSetChanged();
		}
	}

	// A managed item where Android wants a Java object.
	public sealed class MvxJavaContainer : Java.Lang.Object
	{
		public MvxJavaContainer(object obj)
		{
			Object = obj;
		}

		public object Object { get; private set; }

		public override string ToString()
		{
			return Object?.ToString();
		}
	}

	public class MvxListView : ListView
	{
		public MvxListView(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context))
		{
		}

		public MvxListView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
		{
			adapter.ItemTemplateId = MvxAdapter.ItemTemplateOf(attrs);
			Adapter = adapter;
		}

		public IEnumerable ItemsSource
		{
			get { return (Adapter as IMvxAdapter)?.ItemsSource; }
			set { ((IMvxAdapter)Adapter).ItemsSource = value; }
		}
	}

	// Picking an item (PerformItemClick) selects it; SelectedItem binds both ways.
	public class MvxSpinner : AdapterView<ISpinnerAdapter>
	{
		private object _selectedItem;

		public MvxSpinner(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context))
		{
		}

		public MvxSpinner(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
		{
			adapter.ItemTemplateId = MvxAdapter.ItemTemplateOf(attrs);
			Adapter = adapter;
		}

		public event EventHandler SelectedItemChanged;

		// As on Android, a spinner with items has one selected: the first, reported after layout unless one was set.
		public IEnumerable ItemsSource
		{
			get { return (Adapter as IMvxAdapter)?.ItemsSource; }
			set
			{
				((IMvxAdapter)Adapter).ItemsSource = value;
				ActivityHost.Post(() => SelectedItem = SelectedItem ?? (Adapter as IMvxAdapter)?.GetRawItem(0));
			}
		}

		public object SelectedItem
		{
			get { return _selectedItem; }
			set
			{
				if (Equals(_selectedItem, value))
				{
					return;
				}
				_selectedItem = value;
				SelectedItemChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public override bool PerformItemClick(View view, int position, long id)
		{
			SelectedItem = (Adapter as IMvxAdapter)?.GetRawItem(position);
			base.PerformItemClick(view, position, id);
			return true;
		}
	}

	// Keeps the image's address (nothing is drawn here).
	public class MvxImageView : ImageView
	{
		public MvxImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public string ImageUrl { get; set; }
	}
}
