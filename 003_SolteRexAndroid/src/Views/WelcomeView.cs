/*
 * Shows the welcome layout, then on a background task checks fine location permission and requests
 * it if needed. When the permission is not granted, every task of the app is finished and removed.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using melleLor.MvvmCross.Permissions.Core;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

namespace SolteRex.Android.Views
{
	[Activity(Label = "ESC Manager", Theme = "@style/CustomNoActionBarTheme")]
	public class WelcomeView : Views.BaseClasses.RenbedorActivity
    {
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.WelcomeView);

			Task.Run(async () =>
			{
				var ok = await CheckInitialPermissions();
				if (!ok)
				{
					ActivityManager am = (ActivityManager) GetSystemService(ActivityService);
					// AppTasks lists this app's own tasks, so finishing them all closes the whole
					// app rather than just this activity.
					foreach (ActivityManager.AppTask task in am.AppTasks)
					{
						task.FinishAndRemoveTask();
					}
				}
			});
		}

		private async Task<bool> CheckInitialPermissions()
		{
			IMvxPermissions _permissions = Mvx.Resolve<IMvxPermissions>();
			var messenger = Mvx.Resolve<IMvxMessenger>();
			MvxPermission[] permissions = new MvxPermission[] { MvxPermission.LocationFine };
			var permissionStatus = await _permissions.CheckPermissionStatusAsync(permissions);

			if (_permissions.ShouldRequestPermissions(permissionStatus))
			{
				var check = await _permissions.ShouldShowRequestPermissionRationaleAsync(MvxPermission.LocationFine);
				permissionStatus = await _permissions.RequestPermissionsAsync(permissionStatus);
			};

			// With only LocationFine requested, this is true exactly when that permission is
			// authorized.
			return permissionStatus.Any(x => x.Value == MvxPermissionStatus.Authorized);
		}
	}
}
