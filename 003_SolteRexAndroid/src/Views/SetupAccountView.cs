/*
 * Shows the account setup screen by loading its layout after the base setup. NoHistory keeps the
 * activity off the back stack, so Back never returns to it.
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
using SolteRex.Android.Views.BaseClasses;

namespace SolteRex.Android.Views
{
	[Activity ( Label = "Setup Account" , Theme = "@style/CustomTheme" , NoHistory = true )]

	public class SetupAccountView : RenbedorActivity
	{
		protected override void OnCreate( Bundle bundle )
		{
			base.OnCreate( bundle );
			SetContentView(Resource.Layout.SetupAccountView );
		}
	}
}
