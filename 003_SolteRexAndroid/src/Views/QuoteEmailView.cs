/*
 * Shows the email-quote screen as an Android activity styled with a dialog theme. It runs the base
 * activity setup and then loads the QuoteEmailView layout, so every field and action on the screen
 * comes from that layout and the base class.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

using MvvmCross.Platform.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Views;
using MvvmCross.Droid.FullFragging.Fragments;
using melleLor.MvvmCross.Permissions.Core;
using melleLor.MvvmCross.Permissions;

using SolteRex.Android.Controls;
using SolteRex.Core.Services;
using SolteRex.Core.ViewModels;
using SolteRex.Android.Views.BaseClasses;

namespace SolteRex.Android.Views
{
	[Activity( Label = "Email Quote", Theme = "@style/CustomDialogTheme" )]

	public class QuoteEmailView : RenbedorActivity
	{
		protected override void OnCreate( Bundle bundle )
		{
			base.OnCreate( bundle );
			SetContentView( Resource.Layout.QuoteEmailView );
		}	
	}
}
