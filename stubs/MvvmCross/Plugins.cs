// Stands in for the MvvmCross plugins File, ResourceLoader, Sqlite, WebBrowser, Email, PhoneCall, PictureChooser, Visibility, Color and DownloadCache: files in a data folder, device tasks recorded in MvxTaskLog.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;
using MvvmCross.Platform.UI;
using SQLite;

namespace MvvmCross.Plugins.File
{
	/// <summary>
	/// Only these members here, unlike MvvmCross's IMvxFileStore, which also offers folder and move
	/// operations such as EnsureFolderExists and TryMove.
	/// </summary>
	public interface IMvxFileStore
	{
		bool TryReadTextFile(string path, out string contents);

		bool TryReadBinaryFile(string path, out byte[] contents);

		bool TryReadBinaryFile(string path, Func<Stream, bool> readMethod);

		void WriteFile(string path, string contents);

		void WriteFile(string path, IEnumerable<byte> contents);

		void WriteFile(string path, Action<Stream> writeMethod);

		bool Exists(string path);

		void DeleteFile(string path);
	}

	// Relative names under DataFolder (the app's files folder; also holds the Sqlite databases).
	public class MvxFileStore : IMvxFileStore
	{
		public static string DataFolder { get; set; } = string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SOLTEREX_DATA")) ? Path.Combine(Path.GetTempPath(), "SolteRexData") : Environment.GetEnvironmentVariable("SOLTEREX_DATA");

		public static string FullPath(string path)
		{
			return Path.Combine(DataFolder, path);
		}

		public bool TryReadTextFile(string path, out string contents)
		{
			contents = Exists(path) ? System.IO.File.ReadAllText(FullPath(path)) : null;
			return contents != null;
		}

		public bool TryReadBinaryFile(string path, out byte[] contents)
		{
			contents = Exists(path) ? System.IO.File.ReadAllBytes(FullPath(path)) : null;
			return contents != null;
		}

		public bool TryReadBinaryFile(string path, Func<Stream, bool> readMethod)
		{
			if (!Exists(path))
			{
				return false;
			}
			using (var stream = System.IO.File.OpenRead(FullPath(path)))
			{
				return readMethod(stream);
			}
		}

		public void WriteFile(string path, string contents)
		{
			WriteFile(path, stream => { using (var writer = new StreamWriter(stream)) writer.Write(contents); });
		}

		public void WriteFile(string path, IEnumerable<byte> contents)
		{
			var bytes = contents as byte[] ?? contents.ToArray();
			WriteFile(path, stream => stream.Write(bytes, 0, bytes.Length));
		}

		public void WriteFile(string path, Action<Stream> writeMethod)
		{
			var fullPath = FullPath(path);
			Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
			using (var stream = System.IO.File.Create(fullPath))
			{
				writeMethod(stream);
			}
		}

		public bool Exists(string path)
		{
			return System.IO.File.Exists(FullPath(path));
		}

		public void DeleteFile(string path)
		{
			if (Exists(path))
			{
				System.IO.File.Delete(FullPath(path));
			}
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxFileStore, MvxFileStore>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace MvvmCross.Plugins.ResourceLoader
{
	// The app's packaged resources: files under ResourceFolder; a missing one throws FileNotFoundException.
	public class MvxResourceLoader : IMvxResourceLoader
	{
		public static string ResourceFolder { get; set; } = string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SOLTEREX_RESOURCES")) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets") : Environment.GetEnvironmentVariable("SOLTEREX_RESOURCES");

		public bool ResourceExists(string resourcePath)
		{
			return System.IO.File.Exists(Path.Combine(ResourceFolder, resourcePath));
		}

		public string GetTextResource(string resourcePath)
		{
			return System.IO.File.ReadAllText(Path.Combine(ResourceFolder, resourcePath));
		}

		public void GetResourceStream(string resourcePath, Action<Stream> streamAction)
		{
			using (var stream = System.IO.File.OpenRead(Path.Combine(ResourceFolder, resourcePath)))
			{
				streamAction(stream);
			}
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxResourceLoader, MvxResourceLoader>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace MvvmCross.Plugins.Sqlite
{
	public interface IMvxSqliteConnectionFactory
	{
		SQLiteConnection GetConnection(string databaseName);

		SQLiteConnection GetConnection(string databaseName, bool storeDateTimeAsTicks);
	}

	// sqlite-net connections to database files in the File plugin's data folder.
	public class MvxSqliteConnectionFactory : IMvxSqliteConnectionFactory
	{
		public SQLiteConnection GetConnection(string databaseName)
		{
			return GetConnection(databaseName, true);
		}

		public SQLiteConnection GetConnection(string databaseName, bool storeDateTimeAsTicks)
		{
			Directory.CreateDirectory(File.MvxFileStore.DataFolder);
			return new SQLiteConnection(File.MvxFileStore.FullPath(databaseName), storeDateTimeAsTicks);
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxSqliteConnectionFactory, MvxSqliteConnectionFactory>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace MvvmCross.Plugins.WebBrowser
{
	public interface IMvxWebBrowserTask
	{
		void ShowWebPage(string url);
	}

	public class MvxWebBrowserTask : IMvxWebBrowserTask
	{
		/// <summary>
		/// Only records the request in this stub; MvvmCross's task opens the page in the device's
		/// browser.
		/// </summary>
		public void ShowWebPage(string url)
		{
			MvxTaskLog.Record("WebBrowser.ShowWebPage " + url);
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxWebBrowserTask, MvxWebBrowserTask>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace MvvmCross.Plugins.Email
{
	public interface IMvxComposeEmailTask
	{
		void ComposeEmail(string to, string cc, string subject, string body);
	}

	public class MvxComposeEmailTask : IMvxComposeEmailTask
	{
		/// <summary>
		/// Only records the request in this stub; MvvmCross's task opens the device's mail
		/// composer.
		/// </summary>
		public void ComposeEmail(string to, string cc, string subject, string body)
		{
			MvxTaskLog.Record("Email.ComposeEmail to=" + to + " cc=" + cc + " subject=" + subject + " body=" + body);
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxComposeEmailTask, MvxComposeEmailTask>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace MvvmCross.Plugins.PhoneCall
{
	public interface IMvxPhoneCallTask
	{
		void MakePhoneCall(string name, string number);
	}

	public class MvxPhoneCallTask : IMvxPhoneCallTask
	{
		/// <summary>
		/// Only records the request in this stub; MvvmCross's task hands the number to the device's
		/// dialler.
		/// </summary>
		public void MakePhoneCall(string name, string number)
		{
			MvxTaskLog.Record("PhoneCall.MakePhoneCall " + name + " " + number);
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxPhoneCallTask, MvxPhoneCallTask>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace MvvmCross.Plugins.PictureChooser
{
	public interface IMvxPictureChooserTask
	{
		void ChoosePictureFromLibrary(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled);

		void TakePicture(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled);
	}

	// Hands over the image file at PicturePath; with none there the user is taken to have cancelled.
	public class MvxPictureChooserTask : IMvxPictureChooserTask
	{
		public static string PicturePath { get; set; } = Environment.GetEnvironmentVariable("SOLTEREX_PICTURE");

		public void ChoosePictureFromLibrary(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled)
		{
			Deliver("ChoosePictureFromLibrary", maxPixelDimension, percentQuality, pictureAvailable, assumeCancelled);
		}

		public void TakePicture(int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled)
		{
			Deliver("TakePicture", maxPixelDimension, percentQuality, pictureAvailable, assumeCancelled);
		}

		/// <summary>
		/// The maximum dimension and the quality only reach the log here, and the file is handed
		/// over as it is. MvvmCross's chooser opens the gallery or camera, then scales and
		/// compresses the picture to these values.
		/// </summary>
		private static void Deliver(string what, int maxPixelDimension, int percentQuality, Action<Stream> pictureAvailable, Action assumeCancelled)
		{
			MvxTaskLog.Record("PictureChooser." + what + " " + maxPixelDimension + "px " + percentQuality + "% " + PicturePath);
			if (string.IsNullOrEmpty(PicturePath) || !System.IO.File.Exists(PicturePath))
			{
				assumeCancelled();
				return;
			}
			using (var stream = System.IO.File.OpenRead(PicturePath))
			{
				pictureAvailable(stream);
			}
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxPictureChooserTask, MvxPictureChooserTask>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace MvvmCross.Plugins.Visibility
{
	// The platform's visibility value; the Android layer registers its own before the plugin loads.
	public interface IMvxNativeVisibility
	{
		object ToNative(MvxVisibility visibility);
	}

	public class MvxNativeVisibility : IMvxNativeVisibility
	{
		public object ToNative(MvxVisibility visibility)
		{
			return visibility;
		}
	}

	public abstract class MvxBaseVisibilityValueConverter : MvxValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			IMvxNativeVisibility native;
			var visibility = Convert(value, parameter, culture);
			return Mvx.TryResolve(out native) ? native.ToNative(visibility) : visibility;
		}

		protected abstract MvxVisibility Convert(object value, object parameter, CultureInfo culture);
	}

	// Visible for true, non-zero, non-empty and other non-null values.
	public class MvxVisibilityValueConverter : MvxBaseVisibilityValueConverter
	{
		protected override MvxVisibility Convert(object value, object parameter, CultureInfo culture)
		{
			var visible = value is bool flag ? flag : value is int number ? number != 0 : value is string text ? text.Length > 0 : value != null;
			return visible ? MvxVisibility.Visible : MvxVisibility.Collapsed;
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxNativeVisibility, MvxNativeVisibility>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace MvvmCross.Plugins.Color
{
	// The platform's colour value; the Android layer registers its own before the plugin loads.
	public class MvxNativeColor : IMvxNativeColor
	{
		/// <summary>
		/// Gives back the MvxColor itself, whereas a MvvmCross platform implementation returns the
		/// platform's own colour type.
		/// </summary>
		public object ToNative(MvxColor mvxColor)
		{
			return mvxColor;
		}
	}

	// "#RRGGBB" or "#RRGGBBAA" to the native colour.
	public class MvxRGBAValueConverter : MvxValueConverter<string>
	{
		protected override object Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			var hex = (value ?? string.Empty).TrimStart('#');
			Func<int, int> part = i => int.Parse(hex.Substring(i, 2), NumberStyles.HexNumber);
			var color = new MvxColor(part(0), part(2), part(4), hex.Length >= 8 ? part(6) : 255);
			return Mvx.Resolve<IMvxNativeColor>().ToNative(color);
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxNativeColor, MvxNativeColor>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}

namespace MvvmCross.Plugins.DownloadCache
{
	// Loaded by the Android setup only; nothing resolves a download cache, so there is nothing to register.
	public sealed class PluginLoader : IMvxPluginLoader
	{
		public static readonly PluginLoader Instance = new PluginLoader();

		/// <summary>
		/// Registers nothing in this stub, unlike the MvvmCross DownloadCache plugin, which
		/// registers its image cache and file downloader.
		/// </summary>
		public void EnsureLoaded()
		{
		}
	}
}
