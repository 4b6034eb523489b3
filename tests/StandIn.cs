// Test helper: starts the stand-in servers once on a free loopback port and points the app's server addresses at it.
extern alias servers;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MvvmCross.Platform;
using NorlaVo.RestControllers;
using RalroVo.PortableCompat;
using SolveTia.Models;

namespace Tests
{
	public static class StandIn
	{
		public static readonly string Url;
		public const string ServerID = "1001";

		static StandIn()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port;
			servers::Servers.Server.Start(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
			Environment.SetEnvironmentVariable("MIDDLETIER_URL", Url + "/MiddleTier130000.ashx");
			Environment.SetEnvironmentVariable("MAINWEBSERVICE_URL", Url + "/MainWebService120100.asmx");
			Environment.SetEnvironmentVariable("MOBILEDEMOWEBSERVICE_URL", Url + "/MobileDemoWebService130000.asmx");
			Environment.SetEnvironmentVariable("UTILITIESWEBSERVICE_URL", Url + "/UtilitiesWebService130000.asmx");
			foreach (var name in new[] { "MAPS_URL", "CLEARENT_URL", "MERCHANTWARE_URL" })
				Environment.SetEnvironmentVariable(name, Url);
			// read once, when the maps controller is first used (possibly before this helper ran)
			RENBEDORGoogleMaps.GoogleMapServicesController.BaseAddress = Url;
		}

		public static object Lock => servers::Servers.State.Lock;

		public static string LastLog => servers::Servers.State.D.Log[servers::Servers.State.D.Log.Count - 1].Text;

		// Puts the stand-in's data back to its seed: each test starts from the same state.
		public static void Reset()
		{
			lock (Lock)
				servers::Servers.State.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
		}

		// The controllers as the app leaves them after jsmith (tech 100) logged in.
		public static void Begin()
		{
			Reset();
			Mvx.RegisterSingleton<IEncryptionInterface>(new Aes());
			RestBaseController.Credentials = new CredentialsModel { ServerID = ServerID, UserName = "jsmith", Password = "secret", TechNo = "100" };
		}

		// the app's own AES routine, as Android's Setup registers it
		private class Aes : IEncryptionInterface
		{
			public string Encrypt(string value) => new servers::SolveTia.EncryptStringAES().Encrypt(value);

			public string Decrypt(string value) => new servers::SolveTia.EncryptStringAES().Decrypt(value);
		}
	}
}
