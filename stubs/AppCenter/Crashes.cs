// Stands in for Microsoft.AppCenter.Crashes: tracked errors are written to standard error.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
	public static class Crashes
	{
		public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
		{
			Console.Error.WriteLine("Crashes.TrackError: " + exception.GetType().Name + ": " + exception.Message);
		}
	}
}
