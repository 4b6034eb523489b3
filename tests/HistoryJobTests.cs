/*
 * Drives the app through simulated screens: a test opens dispatch 1001's history or documents and
 * checks what each screen shows and which device tasks the app asks for. Each test also checks
 * what reaches the server's shared data, reading and changing `Server.D` only while holding
 * `Server.Lock`. Tests that add records to that data remove them again in `finally`, so later
 * tests see the usual fixture. The helpers at the end wrap the `Phone` helper. `On` waits for a
 * screen to be current, and `Open` taps the first list row containing a given text. `Download`
 * shows the document download screen directly, the way a navigation to it would.
 */
extern alias servers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Widget;
using GarviLio.Core;
using LanvaVex.ViewModels;
using Launcher;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using MvvmCross.Plugins.PictureChooser;
using NorlaVo.RestControllers;
using PritaBex.Models;
using SolteRex.Core.ViewModels;
using SolveTia;
using SolveTia.Models;
using Xunit;
using static Tests.Phone;
using Server = servers::Servers.State;

namespace Tests
{
	// History, quotes, documents and pictures, reached from dispatch 1001 (Alice Baker, location 100/1) on jsmith's board.
	public class HistoryJobTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so `StandIn.Reset` runs before each one and
		/// each test starts from the same server data.
		/// </summary>
		public HistoryJobTests() => StandIn.Reset();

		// a 2 x 3 PNG
		static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAIAAAADCAYAAAC56t6BAAAAEklEQVR42mP8z8Dwn4EBCzAyAAA+7gP+qkN6VQAAAABJRU5ErkJggg==");

		// ---- history list ----

		[Fact]
		public void TheHistoryListsTheLocationsRecordsAndOpensEachByItsType()
		{
			FromDispatch1001("DispatchDetails_History");
			On("HistoryListView");
			// A list row reads as the record type, then its title, then " | " and further columns,
			// so this prefix picks out dispatch 1001's own row.
			Assert.Contains(Rows("History_List"), r => r.StartsWith("ScheduledDispatch Dispatch 1001 | "));

			// `Open` picks the first row that contains the text, so "Dispatch Annual check"
			// reaches the dispatch record by its description.
			Open("History_List", "Dispatch Annual check");
			On("HistoryItemDetailsView");
			Assert.Equal(new[] { "2024-03-02 | MAINT | Annual check | John Smith" }, Rows("HistoryEntries_List"));
			Back("HistoryListView");

			Open("History_List", "Invoice Invoice 5002");
			On("HistoryInvoiceDetailsView");
			// Mapping the ids through `Phone.Text` keeps the expected values in the same order as
			// the ids.
			Assert.Equal(new[] { "5002", "129.00", "129.00", "0.00" }, new[] { "HistoryInvoice_No", "HistoryInvoice_TotalWithTax", "HistoryInvoice_Payments", "HistoryInvoice_Outstanding" }.Select(Phone.Text));
			Back("HistoryListView");

			Open("History_List", "PastDueInvoice Invoice 5004");
			On("HistoryInvoiceDetailsView");
			Assert.Equal(new[] { "IGN-1 | Igniter | 1 | 45.00", "LAB | Labor | 1 | 85.00" }, Rows("HistoryInvoice_Sales"));
			// The outstanding amount is the total with tax less the payments: 133.94 − 50.00 =
			// 83.94. The two sales lines add up to 130.00 before tax.
			Assert.Equal(new[] { "133.94", "50.00", "83.94" }, new[] { "HistoryInvoice_TotalWithTax", "HistoryInvoice_Payments", "HistoryInvoice_Outstanding" }.Select(Phone.Text));
			Back("HistoryListView");

			Open("History_List", "Quote Quote 5003");
			On("HistoryQuoteDetailsView");
			// The total with tax is the total plus tax (3,200.00 + 280.00 = 3,480.00), shown with
			// a thousands separator.
			Assert.Equal(new[] { "3,200.00", "280.00", "3,480.00" }, new[] { "HistoryQuote_Total", "HistoryQuote_Tax", "HistoryQuote_TotalWithTax" }.Select(Phone.Text));
			Back("HistoryListView");

			Open("History_List", "Dispatch 1008");
			On("HistoryDispatchDetailsView");
			Assert.Equal("Dispatch 1008", Phone.Text("HistoryDispatch_Title"));
		}

		[Fact]
		public void ShowMoreAddsTheNextBlock()
		{
			// 21 extra quotes at location 100/1. These alone fill more than one 20-row block, so
			// the list starts with a full block and has a second one to show.
			var old = Enumerable.Range(1, 21).Select(i => new MobileQuote { Invoice = "H9-" + i, CustNo = "100", LocNo = "1", PromDate = "2001-01-" + i.ToString("00") }).ToList();
			try
			{
				// The server thread reads the same data, so every change to `Server.D` is made
				// under `Server.Lock`.
				lock (Server.Lock)
					Server.D.Quotes.AddRange(old);
				FromDispatch1001("DispatchDetails_History");
				On("HistoryListView");
				Assert.Equal(20, Rows("History_List").Count);
				Phone.Do("tap History_ShowMore");
				// The second block is loaded asynchronously, so the test waits for the row count
				// instead of checking it at once.
				Until(() => Rows("History_List").Count > 20, "the second block");
				// The trailing " | " matters here. Without it, "H9-1" would also match rows H9-10
				// to H9-19.
				Assert.Contains(Rows("History_List"), r => r.StartsWith("Quote Quote H9-1 | "));
				// `Device.Find` throws `ArgumentException` for an id not on screen, which shows
				// the Show more button is gone once the last block is in.
				Assert.Throws<ArgumentException>(() => Device.Find("History_ShowMore"));
			}
			finally
			{
				// `old.Contains` compares by reference, so only the quotes this test added are
				// removed.
				lock (Server.Lock)
					Server.D.Quotes.RemoveAll(old.Contains);
			}
		}

		[Fact]
		public void RefreshShowsANewRecordAndOneGoneFromTheServerShowsTheError()
		{
			// A random six-character suffix keeps this invoice number from matching any other row.
			var quote = new MobileQuote { Invoice = "H9-" + Guid.NewGuid().ToString("N").Substring(0, 6), CustNo = "100", LocNo = "1", PromDate = "2002-02-02" };
			try
			{
				FromDispatch1001("DispatchDetails_History");
				On("HistoryListView");
				Assert.DoesNotContain(Rows("History_List"), r => r.Contains(quote.Invoice));
				// The quote is added only after the list has loaded, so it can appear only through
				// the refresh.
				lock (Server.Lock)
					Server.D.Quotes.Add(quote);
				Phone.Do("tap History_Refresh");
				Until(() => Rows("History_List").Any(r => r.Contains(quote.Invoice)), "the new quote");

				// Removing the quote before opening its row makes the detail load fail on the
				// server. The list stays on screen and shows an error that names the invoice.
				lock (Server.Lock)
					Server.D.Quotes.Remove(quote);
				Open("History_List", quote.Invoice);
				Until(() => !string.IsNullOrEmpty(Phone.Text("History_Error")), "the error");
				Assert.Contains(quote.Invoice, Phone.Text("History_Error"));
				Assert.Equal("HistoryListView", Phone.Screen);
			}
			finally
			{
				// This runs again after the earlier removal; `List.Remove` then finds nothing and
				// returns false, so it is harmless.
				lock (Server.Lock)
					Server.D.Quotes.Remove(quote);
			}
		}

		// ---- a scheduled dispatch's details and task ----

		[Fact]
		public void AScheduledDispatchShowsItsTaskAndClosesByButtonOrBackKey()
		{
			FromDispatch1001("DispatchDetails_History");
			On("HistoryListView");
			Open("History_List", "Dispatch 1008");
			On("HistoryDispatchDetailsView");
			Assert.Equal(new[] { "Alice Baker", "5004", "Return visit: replace igniter." }, new[] { "HistoryDispatch_Customer", "HistoryDispatch_Invoice", "HistoryDispatch_Notes" }.Select(Phone.Text));

			Open("HistoryDispatch_Tasks", "Repair");
			On("HistoryDispatchTaskView");
			Assert.Equal(new[] { "Repair", "Pat Lee", "Open" }, new[] { "HistoryTask_Task", "HistoryTask_Tech", "HistoryTask_Status" }.Select(Phone.Text));
			Back("HistoryDispatchDetailsView");

			// Both the Close button and the back key must clear the current dispatch history
			// record. The two `Assert.Null` checks cover one path each.
			Phone.Do("tap HistoryDispatch_Close");
			On("HistoryListView");
			Assert.Null(Globals.GetCurrentDispatchHistoryRecord());
			Open("History_List", "Dispatch 1001");
			On("HistoryDispatchDetailsView");
			Back("HistoryListView");
			Assert.Null(Globals.GetCurrentDispatchHistoryRecord());
		}

		[Fact]
		public void AScheduledDispatchOpensItsCustomerItsInvoiceAndDirections()
		{
			FromDispatch1001("DispatchDetails_History");
			On("HistoryListView");
			Open("History_List", "Dispatch 1008");
			On("HistoryDispatchDetailsView");

			Phone.Do("tap HistoryDispatch_Navigate");
			// The address goes into a geo URI, percent-encoded: %0A separates the street from the
			// city line and %2C is the comma.
			Assert.Equal("WebBrowser.ShowWebPage geo:0,0?q=12%20Oak%20St%0ASpringfield%2C%20IL%2062704", LastTask());

			Phone.Do("tap HistoryDispatch_OpenInvoice");
			On("HistoryInvoiceDetailsView");
			Assert.Equal("5004", Phone.Text("HistoryInvoice_No"));
			Back("HistoryDispatchDetailsView");

			Phone.Do("tap HistoryDispatch_OpenCustomer");
			On("CustomerDetailsView");
			Assert.Equal("Alice Baker", Phone.Text("customer_name"));
		}

		[Fact]
		public void ADispatchWithoutAnInvoiceSaysSo()
		{
			FromDispatch1001("DispatchDetails_History");
			On("HistoryListView");
			Open("History_List", "Dispatch 1001");
			On("HistoryDispatchDetailsView");
			Phone.Do("tap HistoryDispatch_OpenInvoice");
			Assert.Equal("This dispatch doesn't have an invoice associated with it.", Phone.Dialog);
			Phone.Do("dialog ok");
			Assert.Equal("HistoryDispatchDetailsView", Phone.Screen);
		}

		// ---- prices ----

		[Fact]
		public void WithoutPricesInTheSettingsInvoiceAndQuoteShowNoAmounts()
		{
			try
			{
				// `ShowPrices` is restored to true in `finally`, so later tests see prices again
				// even if this one fails.
				lock (Server.Lock)
					Server.D.Settings.ShowPrices = false;
				FromDispatch1001("DispatchDetails_History");
				On("HistoryListView");
				Open("History_List", "Invoice 5004");
				On("HistoryInvoiceDetailsView");
				// With prices off, each sales row keeps only part, description and quantity, and
				// the total fields are not on screen at all.
				Assert.Equal(new[] { "IGN-1 | Igniter | 1", "LAB | Labor | 1" }, Rows("HistoryInvoice_Sales"));
				Assert.Throws<ArgumentException>(() => Device.Find("HistoryInvoice_Total"));
				Back("HistoryListView");
				Open("History_List", "Quote 5003");
				On("HistoryQuoteDetailsView");
				Assert.Equal(new[] { "AC-XR16 | Trane XR16 condenser | 1" }, Rows("HistoryQuote_Sales"));
				Assert.Throws<ArgumentException>(() => Device.Find("HistoryQuote_Total"));
			}
			finally
			{
				lock (Server.Lock)
					Server.D.Settings.ShowPrices = true;
			}
		}

		// ---- quote: download, edit, e-mail ----

		[Fact]
		public void AQuoteDownloadsToTheDocumentDisplayerAndEditLeavesItShown()
		{
			OpenQuote5003();
			Phone.Do("tap HistoryQuote_Download");
			On("HistoryQuoteDetailsView");
			// The expected document length is taken from the controller itself, using the same
			// quote, customer, location and tech, so the check needs no fixed size.
			var view = QuoteController.View("5003", "100", "1", "100").Result;
			// The displayer task is logged as "DocumentDisplayer.DisplayDocument <extension>
			// <size> bytes".
			Until(() => LastTask() == "DocumentDisplayer.DisplayDocument txt " + view.Document.Length + " bytes", "the quote displayed");

			Phone.Do("tap HistoryQuote_Edit");
			Assert.Equal("HistoryQuoteDetailsView", Phone.Screen);
			Assert.Equal("5003", Phone.Text("HistoryQuote_No"));
		}

		[Fact]
		public void AQuoteIsEmailedAndItsSubjectAndBodyBecomeTheDefaults()
		{
			OpenQuote5003();
			Phone.Do("tap HistoryQuote_Email");
			On("QuoteEmailView");
			// After `StandIn.Reset` nothing has been sent yet, so all three fields start empty.
			Assert.Equal(new[] { "", "", "" }, new[] { "QuoteEmail_To", "QuoteEmail_Subject", "QuoteEmail_Message" }.Select(Phone.Text));
			var subject = "Quote " + Guid.NewGuid().ToString("N").Substring(0, 6);
			Phone.Do("type QuoteEmail_To alice@example.com", "type QuoteEmail_Subject " + subject, "type QuoteEmail_Message As discussed.", "tap QuoteEmail_Send");
			Until(() => Phone.Dialog != null, "the dialog");
			Assert.Equal("The quote has been emailed successfully.", Phone.Dialog);
			// `StandIn.LastLog` records what the server did with the mail, so this checks the
			// server-side send and not only the dialog.
			Assert.Equal("quote 5003 to alice@example.com: " + subject, StandIn.LastLog);
			Phone.Do("dialog ok");
			On("HistoryQuoteDetailsView");

			Phone.Do("tap HistoryQuote_Email");
			On("QuoteEmailView");
			// The second visit shows the subject and message of the last mail sent. The To field
			// is not carried over.
			Assert.Equal(new[] { subject, "As discussed." }, new[] { "QuoteEmail_Subject", "QuoteEmail_Message" }.Select(Phone.Text));
		}

		[Fact]
		public void AQuoteToABadAddressShowsTheServersRefusal()
		{
			OpenQuote5003();
			Phone.Do("tap HistoryQuote_Email");
			On("QuoteEmailView");
			// An address without a domain is refused by the server. The dialog names the address,
			// the app stays on the e-mail screen, and nothing is logged.
			Phone.Do("type QuoteEmail_To alice", "type QuoteEmail_Subject Never sent", "tap QuoteEmail_Send");
			Until(() => Phone.Dialog != null, "the dialog");
			Assert.Contains("alice", Phone.Dialog);
			Phone.Do("dialog ok");
			Assert.Equal("QuoteEmailView", Phone.Screen);
			lock (Server.Lock)
				Assert.DoesNotContain(Server.D.Log, m => m.Text.Contains("Never sent"));
		}

		// ---- document download by type (only the quote is reached from a screen; the others are shown by request) ----

		[Fact]
		public void AnInvoiceDownloadsThroughItsRecentDispatchRow()
		{
			// The invoice download reads its totals from the local `RecentDispatchModel` row keyed
			// "dispatch:counter", so the row is written first. `CreateTable` makes sure the table
			// exists, and `InsertOrReplace` keeps a rerun from adding a duplicate.
			LogIn();
			using (var db = RenbedorViewModel.GetSqlConnection())
			{
				db.CreateTable<RecentDispatchModel>();
				db.InsertOrReplace(new RecentDispatchModel { DispatchID = "1006:1", DispatchNo = "1006", Invoice = "5001", SalesTotal = 145, SalesTotalTax = 4.38 });
			}
			// The same dispatch, invoice, tech and totals as the row above, so the expected size
			// matches what the download asks the server for.
			var view = InvoiceController.View("1006", "5001", "100", 145, 4.38).Result;
			Download(DocumentDownloadViewModelBase.DocumentType.Invoice, "1006:1");
			Assert.Equal("DocumentDisplayer.DisplayDocument txt " + view.Document.Length + " bytes", LastTask());
		}

		[Fact]
		public void AnAttachedDocumentDownloads()
		{
			LogIn();
			Download(DocumentDownloadViewModelBase.DocumentType.AttachedDocument, "3");
			Assert.Equal("DocumentDisplayer.DisplayDocument txt 23 bytes", LastTask());
		}

		[Fact]
		public void AnInvoiceWithoutARecentDispatchRowDisplaysNothing()
		{
			LogIn();
			// The table exists but has no row for "9999:1", so the download stops with a status
			// message and stays on its own screen.
			using (var db = RenbedorViewModel.GetSqlConnection())
				db.CreateTable<RecentDispatchModel>();
			var before = TaskCount();
			Download(DocumentDownloadViewModelBase.DocumentType.Invoice, "9999:1", "DocumentDownloadView");
			Until(() => Text("DocumentDownload_Status") == "Recent Dispatch was not found for DispatchID 9999:1", "the download's status");
			// No new entry in the task log shows that the displayer was never asked.
			Assert.Equal(before, TaskCount());
		}

		// ---- documents and pictures ----

		[Fact]
		public void TheDispatchsDocumentsAreListedAndOneOpensInTheDisplayer()
		{
			FromDispatch1001("DispatchDetails_Documents");
			On("DocumentListView");
			Open("Documents_List", "Checklist.txt");
			Until(() => LastTask() == "DocumentDisplayer.DisplayDocument txt 23 bytes", "the document displayed");
			Assert.Equal("DocumentListView", Phone.Screen);
		}

		[Fact]
		public void AChosenPictureIsUploadedAndListed()
		{
			// A random name keeps this upload apart from any earlier document.
			var name = "h9-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".png";
			FromDispatch1001("DispatchDetails_Documents");
			On("DocumentListView");
			// `PicturePath` is the file the picture chooser hands back. Null means the user
			// cancelled.
			MvxPictureChooserTask.PicturePath = PictureFile();
			// Answering "ok" to the quality prompt gives the high setting, 1600px at 90%. "no"
			// gives 800px at 70%, as the next test shows.
			Phone.Do("tap Documents_ChoosePicture", "dialog ok");
			On("PicturePreviewView");
			Assert.Contains("PictureChooser.ChoosePictureFromLibrary 1600px 90%", LastTask());
			Phone.Do("type PicturePreview_Name " + name, "tap PicturePreview_Upload");
			On("DocumentListView");
			Assert.Contains(Rows("Documents_List"), r => r == name);
			lock (Server.Lock)
				Assert.Equal(Png, Server.D.Documents.Single(d => d.Name == name && d.Dispatch == "1001").Document);
			// The temporary copy in the app's files folder is deleted once the upload has
			// finished.
			Assert.False(File.Exists(Path.Combine(Phone.Folder, "files", "uploadPic.tmp")));
		}

		[Fact]
		public void APictureTakenAtNormalQualityIsPreviewed()
		{
			FromDispatch1001("DispatchDetails_Documents");
			On("DocumentListView");
			MvxPictureChooserTask.PicturePath = PictureFile();
			Phone.Do("tap Documents_TakePicture");
			Assert.Equal("Please select the image quality", Phone.Dialog);
			Phone.Do("dialog no");
			On("PicturePreviewView");
			Assert.Contains("PictureChooser.TakePicture 800px 70%", LastTask());
			// Before upload, the chosen picture is copied byte for byte into the temporary file.
			Assert.Equal(Png, File.ReadAllBytes(Path.Combine(Phone.Folder, "files", "uploadPic.tmp")));
		}

		[Fact]
		public void ACancelledPictureStaysOnTheList()
		{
			FromDispatch1001("DispatchDetails_Documents");
			On("DocumentListView");
			MvxPictureChooserTask.PicturePath = null;
			Phone.Do("tap Documents_ChoosePicture", "dialog ok");
			Assert.Equal("DocumentListView", Phone.Screen);
			Assert.Contains("PictureChooser.ChoosePictureFromLibrary", LastTask());
			Assert.False(File.Exists(Path.Combine(Phone.Folder, "files", "uploadPic.tmp")));
		}

		[Fact]
		public void AnUploadWithoutThePictureFileStoresNothing()
		{
			FromDispatch1001("DispatchDetails_Documents");
			On("DocumentListView");
			MvxPictureChooserTask.PicturePath = PictureFile();
			Phone.Do("tap Documents_ChoosePicture", "dialog ok");
			On("PicturePreviewView");
			// Deleting the temporary file after the preview opens leaves the upload with nothing
			// to send. The screen stays on the preview and the server's document count does not
			// change.
			File.Delete(Path.Combine(Phone.Folder, "files", "uploadPic.tmp"));
			int count;
			lock (Server.Lock)
				count = Server.D.Documents.Count;
			Phone.Do("type PicturePreview_Name lost.png", "tap PicturePreview_Upload");
			Assert.Equal("PicturePreviewView", Phone.Screen);
			lock (Server.Lock)
				Assert.Equal(count, Server.D.Documents.Count);
		}

		[Fact]
		public void AnImageOpensInTheViewerAndItsFileGoesOnClose()
		{
			// An image document attached to dispatch 1001, added to the server data for this test
			// only and removed in `finally`.
			var image = new AttachedDocumentModel { ID = "h9-" + Guid.NewGuid().ToString("N").Substring(0, 6), Name = "Burner.png", Extension = "png", Document = Png, CustNo = "100", LocNo = "1", Dispatch = "1001" };
			try
			{
				lock (Server.Lock)
					Server.D.Documents.Add(image);
				FromDispatch1001("DispatchDetails_Documents");
				On("DocumentListView");
				Open("Documents_List", "Burner.png");
				On("ImageViewerView");
				Assert.Equal("Burner.png", ActivityHost.Current.Title);
				// The bitmap is decoded after the screen opens, so the test waits for it.
				Until(() => ((ImageView)Device.Find("scale_imageview")).Bitmap != null, "the image");
				var temp = Path.Combine(Phone.Folder, "files", ImageViewerViewModelBase.TEMP_FILENAME);
				Assert.Equal(Png, File.ReadAllBytes(temp));
				Back("DocumentListView");
				// Leaving the viewer deletes its temporary image file.
				Assert.False(File.Exists(temp));
			}
			finally
			{
				lock (Server.Lock)
					Server.D.Documents.Remove(image);
			}
		}

		// ---- helpers ----

		// Logs in as jsmith; the board opens.
		static void LogIn()
		{
			// `Phone.Start` without a folder boots a new device with an empty data folder.
			Phone.Start();
			Phone.LogIn();
			On("MainView");
		}

		// Taps dispatch 1001 (Alice Baker) on the board, then the details' button.
		static void FromDispatch1001(string button)
		{
			LogIn();
			// The board's description lists each item as "label" at x,y. The captured coordinates
			// are passed to a touch on view1.
			var at = Regex.Match(Device.Describe(), "\"Baker, Alice\" at (\\d+),(\\d+)");
			Phone.Do("touch view1 " + at.Groups[1] + " " + at.Groups[2]);
			On("DispatchDetailsView");
			// This confirms the touch opened dispatch 1001 before the button is tapped.
			Assert.Equal("1001", Phone.Text("dispatch_no"));
			Phone.Do("tap " + button);
		}

		static void OpenQuote5003()
		{
			FromDispatch1001("DispatchDetails_History");
			On("HistoryListView");
			Open("History_List", "Quote 5003");
			On("HistoryQuoteDetailsView");
		}

		// Shows the download screen as a navigation to it would, and waits until it has closed again (or stays on it).
		static void Download(DocumentDownloadViewModelBase.DocumentType type, string id, string screen = "MainView")
		{
			// The request carries the document type by its enum member name and the record id as
			// string parameters. That is the same form a navigation to the download screen would
			// use.
			Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(DocumentDownloadViewModel), new Dictionary<string, string> { ["Type"] = type.ToString(), ["ID"] = id }, null));
			// Running the main thread's pending work starts the download activity.
			ActivityHost.RunPending();
			// A finished download closes itself and the board shows again, so the default screen
			// is `MainView`. A failed one stays on `DocumentDownloadView`.
			On(screen);
		}

		static string PictureFile()
		{
			// A unique file in the system temp folder keeps concurrent or repeated runs from
			// sharing a picture.
			var file = Path.Combine(Path.GetTempPath(), "h9-" + Guid.NewGuid().ToString("N") + ".png");
			File.WriteAllBytes(file, Png);
			return file;
		}

		/// <summary>
		/// The wait is bounded by `Until`, which fails after 20 seconds with a description of the
		/// screen.
		/// </summary>
		static void On(string screen) => Until(() => Phone.Screen == screen, screen);

		static void Back(string screen)
		{
			Phone.Do("back");
			On(screen);
		}

		static int Row(string list, string text)
		{
			// Matching is by substring and returns the first hit. The failure message includes the
			// full screen description.
			var row = Rows(list).FindIndex(r => r.Contains(text));
			Assert.True(row >= 0, text + " not in " + list + "\n" + Device.Describe());
			return row;
		}

		/// <summary>
		/// The device receives the list id and the row's zero-based index.
		/// </summary>
		static void Open(string list, string text) => Phone.Do("item " + list + " " + Row(list, text));

		static int TaskCount()
		{
			// The lock is on the same list that `LastTask` locks, so the count is read
			// consistently with the entries it reads.
			lock (MvxTaskLog.Entries)
				return MvxTaskLog.Entries.Count;
		}
	}
}
