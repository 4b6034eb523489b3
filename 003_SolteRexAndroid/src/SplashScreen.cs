/*
 * Launcher activity that shows the SplashScreen layout in portrait while MvvmCross setup runs;
 * NoHistory drops it from the back stack once another screen opens.
 */
using Android.App;
using Android.Content.PM;
using MvvmCross.Droid.Views;

namespace SolteRex.Android
{
    [Activity(Label = "RENBEDOR Manager"
        , MainLauncher = true
        , Icon = "@drawable/icon"
        , Theme = "@style/Theme.Splash"
        , NoHistory = true
        , ScreenOrientation = ScreenOrientation.Portrait
    )]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen()
            : base(Resource.Layout.SplashScreen)
        {
        }
    }
}
