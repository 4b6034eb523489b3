/*
 * Drives MilaRexCardReaderHandler through its IUniMagReaderMsg callbacks and checks what it
 * reports and what it asks of the reader. The constructor makes a fresh data folder and host and
 * subscribes to StatusChanged. It then runs Init to completion, keeps the names of the Java calls
 * Init made in _initCalls and empties the record, so each test sees only the calls its own
 * callback causes. Tests call callbacks through Sdk and read back the statuses, the CardRead or
 * ClearentCardRead arguments, the recorded calls and the written config file. Where a restart or a
 * file save is checked, the test polls with WaitFor before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Java.Interop;
using MilaRex.MSR.UniMag;
using MilaRex.MSR.XMLManager;
using MiriZa.Android.Code;
using PritaBex.Models.MilaRexHelpers;
using Xunit;

namespace Tests
{
	// The SDK's Java side and the reader are absent: the stand-in answers the reader's calls (true for
	// connect and swipe) and records them, and these tests make the SDK's callbacks themselves.
	public class CardReaderTests : IDisposable
	{
		/// <summary>
		/// Every status the handler raises, in order; tests join them with spaces and compare the
		/// whole sequence, such as "Connected Ready".
		/// </summary>
		private readonly List<MilaRexCardReaderStatus> _statuses = new List<MilaRexCardReaderStatus>();
		private readonly MilaRexCardReaderHandler _handler;
		private readonly string _configFile;
		/// <summary>
		/// Method names of the Java calls Init made, captured before the record is cleared for the
		/// test body.
		/// </summary>
		private readonly string[] _initCalls;

		public CardReaderTests()
		{
			// A new folder per instance, so the config file Init writes never meets one left by
			// another test.
			var data = Path.Combine(Path.GetTempPath(), "soltest-" + Guid.NewGuid().ToString("N"));
			ActivityHost.Init(Path.Combine(RepoRoot(), "003_SolteRexAndroid", "Resources"), data, typeof(MiriZa.Android.Resource));
			_configFile = Path.Combine(data, "external", "Download", "Unimag_Cfg.xml");
			_handler = new MilaRexCardReaderHandler(ActivityHost.Application);
			_handler.StatusChanged += (s, e) => { lock (_statuses) _statuses.Add(e.Status); };
			// Cleared before Init so that _initCalls holds only Init's calls.
			lock (JniPeerMembers.Calls) JniPeerMembers.Calls.Clear();
			// Blocks until Init has finished, so the config file exists and connect has been asked
			// for before any test runs.
			_handler.Init().Wait();
			_initCalls = Calls();
			// Cleared again, so Calls() in a test starts empty.
			lock (JniPeerMembers.Calls) JniPeerMembers.Calls.Clear();
		}

		public void Dispose() => _handler.Dispose();

		/// <summary>
		/// CallerFilePath fills in this source file's path at compile time, and two
		/// GetDirectoryName steps go from the file to the folder above tests, e.g.
		/// /src/tests/CardReaderTests.cs gives /src.
		/// </summary>
		private static string RepoRoot([CallerFilePath] string file = "") => Path.GetDirectoryName(Path.GetDirectoryName(file));

		/// <summary>
		/// Typed as the callback interface so the tests can invoke the SDK callbacks on the
		/// handler.
		/// </summary>
		private IUniMagReaderMsg Sdk => _handler;

		/// <summary>
		/// Reduces each recorded call to the text before its first dot, the method name; an entry
		/// without a dot would make Substring throw.
		/// </summary>
		private static string[] Calls()
		{
			lock (JniPeerMembers.Calls)
				return JniPeerMembers.Calls.Select(c => c.Substring(0, c.IndexOf('.'))).ToArray();
		}

		/// <summary>
		/// Polls up to 50 times, 100 ms apart, about five seconds in all, and returns quietly
		/// either way; the assertion that follows reports a timeout.
		/// </summary>
		private static void WaitFor(Func<bool> done)
		{
			for (var i = 0; i < 50 && !done(); i++)
				Thread.Sleep(100);
		}

		// 200 bytes of swipe data whose bytes 5 and 6 give the track lengths; the tail is track 1,
		// track 2, serial and KSN (filled with 11, 22, 33 and 44) and three bytes that are skipped.
		private static byte[] Swipe(int length = 200, int track1Length = 0x25, int track2Length = 0x10)
		{
			var data = new byte[length];
			data[5] = (byte)track1Length;
			data[6] = (byte)track2Length;
			// Only the full 200-byte array gets the filled blocks: bytes 113–160, 161–176, 177–186
			// and 187–196, leaving 197–199. Shorter arrays are zero apart from the two length
			// bytes.
			if (length == 200)
				foreach (var (start, count, value) in new[] { (113, 48, 0x11), (161, 16, 0x22), (177, 10, 0x33), (187, 10, 0x44) })
					for (var i = start; i < start + count; i++)
						data[i] = (byte)value;
			return data;
		}

		// Reads without blocking the handler's own write of the file.
		private static string ReadShared(string path)
		{
			// FileShare.ReadWrite lets this open succeed while the handler still holds the file
			// open for writing.
			using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				return reader.ReadToEnd();
		}

		/// <summary>
		/// Repeats a two-digit hex pair; Hex("11", 48) is 96 characters, the uppercase hex of 48
		/// bytes of 0x11.
		/// </summary>
		private static string Hex(string pair, int bytes) => string.Concat(Enumerable.Repeat(pair, bytes));

		[Fact]
		public void InitConnectsAndTheConnectedReaderWaitsForASwipe()
		{
			// Init's calls in the order they must happen: listener swapped, config file named and
			// loaded, then connect.
			Assert.Equal(new[] { "setVerboseLoggingEnable", "unregisterListen", "registerListen", "setXMLFileNameWithPath", "loadingConfigurationXMLFile", "connect" }, _initCalls);
			// The config file written during Init must match the raw umcfg.xml resource text
			// exactly.
			Assert.Equal(File.ReadAllText(Path.Combine(RepoRoot(), "003_SolteRexAndroid", "Resources", "raw", "umcfg.xml")), File.ReadAllText(_configFile));

			Sdk.OnReceiveMsgConnected();
			Sdk.OnReceiveMsgToSwipeCard();

			// Connected comes from the connect callback and Ready from the swipe prompt; only the
			// prompt leads to startSwipeCard.
			Assert.Equal("Connected Ready", string.Join(" ", _statuses));
			Assert.Equal(new[] { "startSwipeCard" }, Calls());
		}

		[Fact]
		public void AWellFormedSwipeIsSplitIntoTracksSerialAndKsn()
		{
			MilaRexCardReaderDataArgs read = null;
			_handler.CardRead += (s, e) => read = e;

			Sdk.OnReceiveMsgCardData(4, Swipe());

			Assert.Equal("GoodSwipe", string.Join(" ", _statuses));
			Assert.Equal(Hex("11", 48), read.Track1);
			Assert.Equal(Hex("22", 16), read.Track2);
			Assert.Equal(Hex("33", 10), read.DSN);
			Assert.Equal(Hex("44", 10), read.KSN);
		}

		[Fact]
		public void WithOnlyAClearentListenerTheWholeSwipeIsPassedOn()
		{
			MilaRexClearentCardReaderDataArgs read = null;
			_handler.ClearentCardRead += (s, e) => read = e;
			var data = Swipe();
			// Puts a name and expiry field at offset 20; the four digits after the second caret,
			// 2512, must come back reordered as ExpDate 1225.
			System.Text.Encoding.ASCII.GetBytes("^DOE/J^2512").CopyTo(data, 20);

			Sdk.OnReceiveMsgCardData(4, data);

			// CardData is the whole swipe as uppercase hex with no separators, not just the
			// tracks.
			Assert.Equal(BitConverter.ToString(data).Replace("-", ""), read.CardData);
			Assert.Equal("1225", read.ExpDate);
		}

		[Theory]
		[InlineData(99, 0x25, 0x10)]   // under 100 bytes
		[InlineData(200, 0xFF, 0xFF)]  // track lengths past the data
		[InlineData(200, 0x00, 0x10)]  // an empty track
		public void ABadSwipeIsReportedAndTheSwipeRestarted(int length, int track1Length, int track2Length)
		{
			var read = false;
			_handler.CardRead += (s, e) => read = true;

			Sdk.OnReceiveMsgCardData(4, Swipe(length, track1Length, track2Length));

			Assert.False(read);
			Assert.Equal("BadSwipe", string.Join(" ", _statuses));
			// Waits for both calls before comparing, since the stop and start may not have
			// happened yet when the callback returns.
			WaitFor(() => Calls().Length == 2);
			Assert.Equal(new[] { "stopSwipeCard", "startSwipeCard" }, Calls());
		}

		[Fact]
		public void ATimeoutRestartsTheSwipe()
		{
			Sdk.OnReceiveMsgTimeout("swipe timed out");

			Assert.Equal("Timeout", string.Join(" ", _statuses));
			WaitFor(() => Calls().Length == 2);
			Assert.Equal(new[] { "stopSwipeCard", "startSwipeCard" }, Calls());
		}

		// The auto-config result as the SDK hands it over: a profile whose config renders as XML.
		private class Profile : StructConfigParameters
		{
			/// <summary>
			/// Gives the handler a config whose ToXMLString supplies the profile XML it saves.
			/// </summary>
			public override ConfigParameters ConvertConfigParameter() => new Config();
		}

		private class Config : ConfigParameters
		{
			public override string ToXMLString() => "<Profile manufacturer=\"Acme\" model=\"Phone1\"><FrequenceInput>48000</FrequenceInput><BaudRate>2400</BaudRate></Profile>";
		}

		[Fact]
		public void AutoConfigReconnectsWithTheProfileAndSavesIt()
		{
			Sdk.OnReceiveMsgAutoConfigCompleted(new Profile());

			// The reconnect is recorded synchronously, before the saved file is checked.
			Assert.Equal(new[] { "connectWithProfile" }, Calls());
			var saved = "";
			// Waits until the save has the manufacturer element and ends with the closing root
			// tag; the assertions below show manufacturer Acme and model Phone1 saved as lowercase
			// elements acme and phone1 under MIVOTO.
			WaitFor(() => (saved = ReadShared(_configFile)).Contains("<acme>") && saved.TrimEnd().EndsWith("</MIVOTO>"));
			var root = XDocument.Parse(saved).Root;
			Assert.Equal("MIVOTO", root.Name);
			var model = root.Element("acme").Element("phone1");
			Assert.Equal("48000", model.Element("FrequenceInput").Value);
			Assert.Equal("2400", model.Element("BaudRate").Value);
		}
	}
}
