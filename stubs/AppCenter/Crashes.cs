// Stands in for Microsoft.AppCenter.Crashes: tracked errors are kept in memory and written to standard error.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
	public static class Crashes
	{
		public static readonly List<Exception> TrackedErrors = new List<Exception>();

		public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
		{
			lock (TrackedErrors)
			{
				TrackedErrors.Add(exception);
			}
			Console.Error.WriteLine("Crashes.TrackError: " + exception.GetType().Name + ": " + exception.Message);
		}
	}
}
