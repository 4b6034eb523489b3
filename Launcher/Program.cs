// The launcher's console: prints the current screen and reads one command a line until "quit".
using System;
using System.IO;

namespace Launcher
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Device.Boot(args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "device"), args.Length > 1 && args[1] == "tablet");
			var line = "";
			while (true)
			{
				try
				{
					Device.Do(line);
					Console.Write(Device.Describe());
				}
				catch (Exception e)
				{
					Console.WriteLine("! " + e.Message);
				}
				Console.Write("> ");
				line = Console.ReadLine();
				if (line == null || line.Trim() == "quit")
					return 0;
			}
		}
	}
}
