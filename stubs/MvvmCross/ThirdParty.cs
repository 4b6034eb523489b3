// Stands in for the third-party plugins dESCO.MvvmCross (Permissions.Core, Plugins.Dialog's interface, Plugins.SMS, Plugins.DocumentDisplayer) and melleLor.MvvmCross.Permissions: requests recorded in MvxTaskLog, permissions granted.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;

namespace dESCO.MvvmCross.Permissions.Core
{
	public enum MvxPermission
	{
		Camera,
		Storage,
		WriteExternalStorage
	}

	public enum MvxPermissionStatus
	{
		Denied,
		Authorized
	}

	public interface IMvxPermissions
	{
		Task<Dictionary<MvxPermission, MvxPermissionStatus>> CheckPermissionStatusAsync(params MvxPermission[] permissions);

		bool ShouldRequestPermissions(Dictionary<MvxPermission, MvxPermissionStatus> statuses);

		Task<bool> ShouldShowRequestPermissionRationaleAsync(MvxPermission permission);

		Task<Dictionary<MvxPermission, MvxPermissionStatus>> RequestPermissionsAsync(Dictionary<MvxPermission, MvxPermissionStatus> statuses);
	}

	// Every permission is granted.
	public class MvxPermissions : IMvxPermissions
	{
		public Task<Dictionary<MvxPermission, MvxPermissionStatus>> CheckPermissionStatusAsync(params MvxPermission[] permissions)
		{
			return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => MvxPermissionStatus.Authorized));
		}

		public bool ShouldRequestPermissions(Dictionary<MvxPermission, MvxPermissionStatus> statuses)
		{
			return statuses.Values.Any(s => s != MvxPermissionStatus.Authorized);
		}

		public Task<bool> ShouldShowRequestPermissionRationaleAsync(MvxPermission permission)
		{
			return Task.FromResult(false);
		}

		public Task<Dictionary<MvxPermission, MvxPermissionStatus>> RequestPermissionsAsync(Dictionary<MvxPermission, MvxPermissionStatus> statuses)
		{
			MvxTaskLog.Record("Permissions.Request " + string.Join(",", statuses.Keys));
			return CheckPermissionStatusAsync(statuses.Keys.ToArray());
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxPermissions, MvxPermissions>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace dESCO.MvvmCross.Plugins.Dialog
{
	public interface IUserInteraction
	{
		Task<bool> ConfirmAsync(string message, string title, string okButton, string cancelButton);
	}
}

namespace dESCO.MvvmCross.Plugins.SMS
{
	public interface ISmsTask
	{
		void SendSMS(string body, string phoneNumber);
	}

	public class SmsTask : ISmsTask
	{
		public void SendSMS(string body, string phoneNumber)
		{
			MvxTaskLog.Record("SMS.SendSMS " + phoneNumber + " " + body);
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<ISmsTask, SmsTask>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace dESCO.MvvmCross.Plugins.DocumentDisplayer
{
	public interface IMvxDocumentDisplayerTask
	{
		void DisplayDocument(string extension, byte[] data, Action onSuccess, Action onError, object currentView);
	}

	public class MvxDocumentDisplayerTask : IMvxDocumentDisplayerTask
	{
		public void DisplayDocument(string extension, byte[] data, Action onSuccess, Action onError, object currentView)
		{
			MvxTaskLog.Record("DocumentDisplayer.DisplayDocument " + extension + " " + (data == null ? 0 : data.Length) + " bytes");
			onSuccess?.Invoke();
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxDocumentDisplayerTask, MvxDocumentDisplayerTask>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace melleLor.MvvmCross.Permissions.Core
{
	public enum MvxPermission
	{
		Location,
		LocationFine
	}

	public enum MvxPermissionStatus
	{
		Denied,
		Authorized
	}

	public interface IMvxPermissions
	{
		Task<Dictionary<MvxPermission, MvxPermissionStatus>> CheckPermissionStatusAsync(params MvxPermission[] permissions);

		bool ShouldRequestPermissions(Dictionary<MvxPermission, MvxPermissionStatus> statuses);

		Task<bool> ShouldShowRequestPermissionRationaleAsync(MvxPermission permission);

		Task<Dictionary<MvxPermission, MvxPermissionStatus>> RequestPermissionsAsync(Dictionary<MvxPermission, MvxPermissionStatus> statuses);
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxPermissions, Permissions.MvxPermissions>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace melleLor.MvvmCross.Permissions
{
	using melleLor.MvvmCross.Permissions.Core;

	// Every permission is granted.
	public class MvxPermissions : IMvxPermissions
	{
		public Task<Dictionary<MvxPermission, MvxPermissionStatus>> CheckPermissionStatusAsync(params MvxPermission[] permissions)
		{
			return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => MvxPermissionStatus.Authorized));
		}

		public bool ShouldRequestPermissions(Dictionary<MvxPermission, MvxPermissionStatus> statuses)
		{
			return statuses.Values.Any(s => s != MvxPermissionStatus.Authorized);
		}

		public Task<bool> ShouldShowRequestPermissionRationaleAsync(MvxPermission permission)
		{
			return Task.FromResult(false);
		}

		public Task<Dictionary<MvxPermission, MvxPermissionStatus>> RequestPermissionsAsync(Dictionary<MvxPermission, MvxPermissionStatus> statuses)
		{
			MvxTaskLog.Record("Permissions.Request " + string.Join(",", statuses.Keys));
			return CheckPermissionStatusAsync(statuses.Keys.ToArray());
		}
	}
}
