/*
 * Displays the tech groups list screen; OnCreate runs the base setup and then inflates the
 * TechGroupListView layout, which supplies the content.
 */
using System.Collections.Generic;

using Android.App;

using MvvmCross.Platform.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;

using SolteRex.Core.Services;
using SolteRex.Core.ViewModels;
using SolteRex.Android.Views.BaseClasses;

namespace SolteRex.Android.Views
{
	[Activity( Label = "Tech Groups List" , Theme = "@style/CustomTheme" )]

	public class TechGroupListView : RenbedorActivity
	{
		protected override void OnCreate( global::Android.OS.Bundle bundle )
		{
			base.OnCreate( bundle );
			SetContentView(Resource.Layout.TechGroupListView);
		}
	}
}
