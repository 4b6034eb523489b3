// The launcher's console: prints the current screen and reads one command a line until "quit".
using System;
using System.IO;

namespace Launcher
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Device.Boot(args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "device"));
			while (true)
			{
				Console.Write(Device.Describe());
				Console.Write("> ");
				var line = Console.ReadLine();
				if (line == null || line.Trim() == "quit")
					return 0;
				try
				{
					Device.Do(line);
				}
				catch (Exception e)
				{
					Console.WriteLine("! " + e.Message);
				}
			}
		}
	}
}
