/*
 * Displays the tech group details screen by running the base activity setup and then loading the
 * TechGroupDetailsView layout. OnCreate adds nothing else.
 */
using Android.App;

using MvvmCross.Platform.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;

using SolteRex.Core.Services;
using SolteRex.Core.ViewModels;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Core.Utilities;
using Android.Content;
using MvvmCross.Binding.BindingContext;
using Android.Widget;

namespace SolteRex.Android.Views
{
	[Activity( Label = "Tech Group" , Theme = "@style/CustomTheme" )]

	public class TechGroupDetailsView : RenbedorActivity
	{
		protected override void OnCreate( global::Android.OS.Bundle bundle )
		{
			base.OnCreate( bundle );
			SetContentView(Resource.Layout.TechGroupDetailsView );
		}
	}
}
