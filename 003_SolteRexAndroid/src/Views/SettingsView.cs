/*
 * Hosts the settings screen and sends the back button to the view model's save command instead of
 * the default back handling. ViewModel re-exposes the base view model as SettingsViewModel so that
 * command can be reached.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using MvvmCross.Platform.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Views;
using SolteRex.Core.Services;
using SolteRex.Core.ViewModels;
using SolteRex.Android.Views.BaseClasses;
using MvvmCross.Droid.FullFragging.Fragments;

namespace SolteRex.Android.Views
{
	[Activity ( Label = "Settings" , Theme = "@style/CustomTheme" )]

	public class SettingsView : RenbedorActivity
	{
		public new SettingsViewModel ViewModel
		{
			get
			{
				return ( base.ViewModel as SettingsViewModel );
			}
			set
			{
				base.ViewModel = value;
			}
		}

		protected override void OnCreate( Bundle bundle )
		{
			base.OnCreate( bundle );
			SetContentView(Resource.Layout.SettingsView );
		}
		public override void OnBackPressed()
		{
			// base.OnBackPressed is not called, so Back does not close the activity by itself; the
			// null argument goes straight to the command.
			ViewModel.SaveCommand.Execute( null );
		}
	}
}
