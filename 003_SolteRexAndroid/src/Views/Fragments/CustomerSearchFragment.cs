/*
 * Hosts the customer search screen bound to CustomersViewModel, with its layout inflated through
 * MvvmCross binding. The keyboard's Search action runs the view model's SearchCommand. The soft
 * keyboard is hidden both when the results list starts a touch scroll and when the view model
 * reports IsSearchBusy as true. The PropertyChanged subscription is made in OnViewCreated and
 * removed in OnDestroyView. m_view, set in OnViewCreated, guards both keyboard handlers.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using MvvmCross.Droid.FullFragging.Fragments;
using MvvmCross.Binding.Droid.BindingContext;

using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views.Fragments
{
	public class CustomerSearchFragment : MvxFragment
	{
		View m_view;
		EditText m_etSearchTerm;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			// Without this, OnCreateOptionsMenu is not called and the Ok/Cancel menu never
			// appears.
			SetHasOptionsMenu(true);
			return this.BindingInflate(Resource.Layout.CustomerSearchView, null);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			this.m_view = view;

			// When ViewModel is missing or is not a CustomersViewModel, none of the handlers below
			// are attached.
			if (UnderlyingViewModel != null)
			{
				UnderlyingViewModel.PropertyChanged += ViewModel_PropertyChanged;

				this.m_etSearchTerm = view.FindViewById<EditText>(Resource.Id.et_search);
				this.m_etSearchTerm.ImeOptions = ImeAction.Search;
				this.m_etSearchTerm.EditorAction += (editorSender, editorActionEventArgs) =>
				{
					// Other editor actions, such as Done or Next, are ignored by this handler.
					if (editorActionEventArgs.ActionId == ImeAction.Search)
					{
						UnderlyingViewModel.SearchCommand.Execute();
					}
		        };

				view.FindViewById<MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.lv_search_view).ScrollStateChanged += lvSearchResults_ScrollStateChanged;
			}
		}

		public override void OnDestroyView()
		{
			if (UnderlyingViewModel != null) { UnderlyingViewModel.PropertyChanged -= ViewModel_PropertyChanged; }
			base.OnDestroyView();
		}

		public CustomersViewModel UnderlyingViewModel { get { return this.ViewModel as CustomersViewModel; } }

		void lvSearchResults_ScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs e)
		{
			if (this.m_view == null) { return; }

			if (e.ScrollState == ScrollState.TouchScroll)
			{
				Context context = this.m_view.Context;
				// The cast assumes the view's context is an Activity and throws if it is not.
				Activity activity = (Activity) this.m_view.Context;
				InputMethodManager inputManager = (InputMethodManager) context.GetSystemService(Context.InputMethodService);
				// Hides the keyboard only when an input method is active and some view holds
				// focus, because the focused view supplies the window token.
				if (inputManager.IsAcceptingText && activity.CurrentFocus != null) { inputManager.HideSoftInputFromWindow(activity.CurrentFocus.WindowToken, 0); }
			}
		}

		void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (this.m_view == null) { return; }

			// Only the change of IsSearchBusy to true hides the keyboard; the change back to false
			// does nothing.
			if (e.PropertyName == "IsSearchBusy")
			{
				if (UnderlyingViewModel.IsSearchBusy == true)
				{
					Context context = this.m_view.Context;
					Activity activity = (Activity) this.m_view.Context;
					InputMethodManager inputManager = (InputMethodManager) context.GetSystemService(Context.InputMethodService);
					if (inputManager.IsAcceptingText && activity.CurrentFocus != null) { inputManager.HideSoftInputFromWindow(activity.CurrentFocus.WindowToken, 0); }
				}
			}
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate(Resource.Menu.OkCancelMenu, menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			var itemId = item.ItemId;

			return base.OnOptionsItemSelected(item);
		}
	}
}
