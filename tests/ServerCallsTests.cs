/*
 * Calls the app's server-side controllers directly: the middle tier, a web service, map services,
 * payment gateways and the raw transport. Each test checks the values they return, or reloads a
 * record to see that a change was stored. `StandIn.Begin` runs before every test, and the
 * controllers share static state in `RestBaseController` (credentials and server version). Some
 * tests set that state on purpose, clearing it before a call so they can see the call fill it.
 * Test pairs such as add-then-list and modify-then-load depend on each call's result feeding the
 * next one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using IxnoRia.RestControllers;
using LanvaVex.Controllers;
using NorlaVo.RestControllers;
using RENBEDORGoogleMaps;
using RENBEDORGoogleMaps.Models;
using SolveTia;
using SolveTia.Clearent;
using SolveTia.Clearent.Request;
using SolveTia.Controllers;
using SolveTia.Models;
using Xunit;

namespace Tests
{
	// The app's server calls (middle-tier controllers, web service, maps, payment gateways) against the stand-in servers.
	public class ServerCallsTests
	{
		/// <summary>
		/// xUnit creates one instance per test, so `StandIn.Begin` runs before each test.
		/// </summary>
		public ServerCallsTests() => StandIn.Begin();

		/// <summary>
		/// Criteria for one day's board: rows 1 to 10, limited to a single tech.
		/// </summary>
		private static DispatchScheduleListCriteria Day(DateTime day, string tech) =>
			new DispatchScheduleListCriteria { BeginRow = 1, RowsToReturn = 10, DateLBound = day, TechIDList = new List<string> { tech } };

		// ---- login and settings ----

		[Fact]
		public async Task LoginGivesTheTechAndTheServerVersion()
		{
			// `TechNo` is cleared first, so the assertion shows that `Login` itself filled it.
			RestBaseController.Credentials.TechNo = "";
			await LoginController.Login("jsmith", "secret");
			Assert.Equal("100", RestBaseController.Credentials.TechNo);
			Assert.Equal("14.1.0.0", RestBaseController.ConnectionServerVersion);
		}

		[Fact]
		public async Task SettingsComeWithWhatTheCriteriaAskFor()
		{
			// With `IncludeTasks` false, `Tasks` comes back empty rather than null, and the
			// priorities come back in server order.
			var settings = await SettingsController.Load(new MobileSettingsCriteriaModel { IncludePriorities = true, IncludeTasks = false });
			Assert.True(settings.AllowMobileManagement);
			Assert.Contains(settings.Technicians, t => t.Number == "100" && t.Name == "John Smith");
			Assert.Equal(new[] { "Normal", "High", "Emergency" }, settings.Priorities.Select(p => p.Name));
			Assert.Empty(settings.Tasks);
		}

		// ---- dispatches ----

		[Fact]
		public async Task AnUpdatedDispatchShowsInItsDetails()
		{
			// `Single` also asserts that dispatch 1002 has exactly one task line.
			var before = (await DispatchController.Load("1002")).Tasks.Single();
			Assert.Equal("Open", before.Status);
			// Today at 14:00, compared exactly with the task's scheduled time after the update.
			var at = DateTime.Today.AddHours(14);
			await DispatchController.Update(new DispatchMobileUpdateModel { Dispatch = "1002", Counter = "1", OriginalTechID = before.Tech, NewTechID = "101", OriginalStatus = "Open", NewStatus = "Dispatched", Duration = 45, Notes = "Bring a ladder.", ScheduleDateTime = at });
			var after = await DispatchController.Load("1002");
			var task = after.Tasks.Single();
			// The estimate is cast to decimal so it compares with the 45m literal inside one
			// tuple.
			Assert.Equal(("101", "Mary Jones", "Dispatched", 45m, at), (task.Tech, task.TechName, task.Status, (decimal)task.EstimatedToComplete, task.Scheduled));
			Assert.Contains("Bring a ladder.", after.Notes);
			// An update that changes tech, status and notes leaves the service location address as
			// it was.
			Assert.Equal("5 Lake Shore Dr", after.ServiceLocation.Address.Address1);
		}

		[Fact]
		public async Task ADispatchLineLoadsForTheTech()
		{
			var d = await DispatchController.LoadOrg("1001", "1", "100", 10000, true);
			Assert.Equal(("100", "1", "Baker, Alice", "Alice Baker", "217-555-0111"), (d.CustNo, d.LocNo, d.LocName, d.Contact1, d.Phone1));
			Assert.Contains("Furnace makes noise", d.DispatchNotes);
		}

		[Fact]
		public async Task TheTechsOpenDispatchesListWithTheServerVersion()
		{
			// Cleared first, so the assertion shows that listing dispatches also records the
			// server version.
			RestBaseController.ConnectionServerVersion = null;
			var list = await DispatchController.List("101");
			Assert.Contains(list, d => d.Dispatch == "1003" && d.Ctr == "1" && d.Status == "Working");
			Assert.DoesNotContain(list, d => d.Complete);
			Assert.Equal("14.1.0.0", RestBaseController.ConnectionServerVersion);
		}

		[Fact]
		public async Task TheTimesheetListsTheTechsWorkByOffTime()
		{
			var list = await DispatchController.ListViewListDispatches("100");
			// Dispatch 1007 comes before 1006. The second entry went off yesterday at 15:00.
			Assert.Equal(new[] { "1007", "1006" }, list.Select(d => d.Dispatch));
			Assert.Equal(DateTime.Today.AddDays(-1).AddHours(15), list[1].Date_And_Time_Off);
		}

		[Fact]
		public async Task ARemovedTechLeavesTheLineUnassigned()
		{
			// Taking the tech off the line moves the dispatch from tech 101's column to the "0000"
			// column on tomorrow's board.
			await DispatchController.RemoveTechFromDispatch("1005", "1");
			var board = await DispatchController.GetSchedule(Day(DateTime.Today.AddDays(1), "101"));
			Assert.Contains(board.Columns.Single(c => c.ID == "0000").Items, i => i.ID == "1005");
			Assert.DoesNotContain(board.Columns.Single(c => c.ID == "101").Items, i => i.ID == "1005");
		}

		[Fact]
		public async Task NotesAreAddedToTheDispatch()
		{
			// The returned notes keep the old text and end with the new note.
			var notes = await DispatchController.UpdateNotes("100", "1001", "Customer called back.");
			Assert.Contains("Furnace makes noise", notes);
			Assert.EndsWith("Customer called back.", notes);
		}

		[Fact]
		public async Task StatusChangesFromTheDeviceReachTheDispatch()
		{
			// Adding a `StatusEntry` to the loaded line and sending it through `UpdateAll` is how
			// a status change reaches the server. The result is reported per dispatch and counter.
			var line = await DispatchController.LoadOrg("1003", "2", "102", 10000);
			line.StatusEntries.Add(new StatusEntry { Status = "Traveling", Date = DateTime.Now });
			var results = await DispatchController.UpdateAll(new List<MobileDispatch> { line }, "102", "", true);
			Assert.Equal(("1003", "2", "Success"), (results.Single().Dispatch, results.Single().Counter, results.Single().ChangeResult));
			Assert.Equal("Traveling", (await DispatchController.Load("1003")).Tasks.Single(t => t.EntryID == "2").Status);
		}

		// ---- customers ----

		[Fact]
		public async Task CustomerSearchFindsEachLocation()
		{
			// A customer with two locations appears once per location, in order 100/1 then 100/2.
			var found = await CustomerController.List("baker");
			Assert.Equal(new[] { "100/1", "100/2" }, found.Select(c => c.CustNo + "/" + c.LocNo));
			Assert.Equal(("Baker Rental", "Rita Gomez"), (found[1].Name, found[1].Contact));
		}

		[Fact]
		public async Task AnAddedCustomerLoadsAndIsFound()
		{
			// Coordinates are passed as integers scaled by one million: 39790000 is 39.79 degrees,
			// the same scale as the GPS test below.
			var added = await CustomerController.Add("100", "Gina", "Hall", "9 Pine St", "", "Springfield", "IL", "62704", "217-555-0199", "gina@example.com", 39790000, -89640000);
			var bundle = await CustomerController.LoadBundle(added.CustNo, added.LocNo);
			var location = bundle.Customer.Locations.Single(l => l.LocNo == added.LocNo);
			Assert.Equal(("Gina", "Hall, Gina", "9 Pine St", 39790000), (bundle.Customer.FirstName, location.Name, location.Address.Address1, location.Latitude));
			// The bundle's tax code is the one named on the new location.
			Assert.Equal(location.TaxCode, bundle.TaxCode.Name);
			Assert.Equal("217-555-0199", (await CustomerController.Load(added.CustNo, added.LocNo)).Phones.Single().Number);
			// The new location is named "Last, First", and search by that name finds exactly the
			// new customer.
			Assert.Equal(added.CustNo, (await CustomerController.List("Hall, Gina")).Single().CustNo);
		}

		[Fact]
		public async Task AContactAddedToALocationGetsTheEmailsItAsksFor()
		{
			var location = (await CustomerController.LoadBundle("100", "2")).Customer.Locations.Single(l => l.LocNo == "2");
			// `OperationStateEnum.Add` marks the contact as new, so `Modify` inserts it instead of
			// updating an existing one.
			location.Contacts.Add(new CustomerLocationContactModel { Name = "Sam Ortiz", Number = "217-555-0121", Email = "sam@example.com", EmailTasks = 2, OperationState = BaseModel.OperationStateEnum.Add });
			await CustomerController.Modify(location);
			location = (await CustomerController.LoadBundle("100", "2")).Customer.Locations.Single(l => l.LocNo == "2");
			Assert.Equal(new[] { "Rita Gomez", "Sam Ortiz" }, location.Contacts.Select(c => c.Name));
			// Only contacts whose `EmailTasks` flag matches 2 are listed, so the location's
			// existing contact is not included.
			Assert.Equal("sam@example.com", CustomerLocationController.EmailAddressList(location, 2, false));
		}

		[Fact]
		public async Task AModifiedCustomerLoadsChanged()
		{
			var customer = await CustomerController.Load("102", "1");
			customer.LastName = "Foster-Lane";
			await CustomerController.Modify(customer);
			customer = await CustomerController.Load("102", "1");
			Assert.Equal("Foster-Lane", customer.LastName);
			// Changing the customer's last name leaves the location's stored name unchanged.
			Assert.Equal("Foster, Eve", customer.Locations.Single().Name);
		}

		// ---- agreements, equipment, documents ----

		[Fact]
		public async Task AgreementsListLoadAddAndModify()
		{
			Assert.Equal("Comfort Club", (await AgreementController.List("100", "1")).Single().AgreementType);
			Assert.Equal(199m, (decimal)(await AgreementController.Load("100", "1", "1")).ContractAmount);
			// Neither customer has an active agreement before the add. After it, customer 102
			// does.
			Assert.False(await AgreementController.HasActiveAgreement("101", "1"));
			Assert.False(await AgreementController.HasActiveAgreement("102", "1"));
			await AgreementController.Add(new AgreementModel { CustNo = "102", LocNo = "1", AgreementType = "Gold", ContractPeriod = AgreementModel.ContractPeriodEnum.Period1Year });
			var added = (await AgreementController.List("102", "1")).Single();
			Assert.True(await AgreementController.HasActiveAgreement("102", "1"));
			added.Notes = "Renewed.";
			await AgreementController.Modify(added);
			Assert.Equal("Renewed.", (await AgreementController.Load("102", "1", added.Agreement)).Notes);
		}

		[Fact]
		public async Task EquipmentListLoadAddAndModify()
		{
			Assert.Equal(new[] { "Carrier", "Trane" }, (await EquipmentController.List("100", "1")).Select(e => e.Mfg));
			Assert.Equal("T7654321", (await EquipmentController.Load("100", "1", "2")).Serial);
			await EquipmentController.Add(new EquipmentModel { CustNo = "102", LocNo = "1", Mfg = "Rheem", Model = "R95", Serial = "R1" });
			var added = (await EquipmentController.List("102", "1")).Single();
			added.Serial = "R2";
			await EquipmentController.Modify(added);
			// The same record is loaded twice to read two fields after the modify.
			Assert.Equal(("Rheem", "R2"), ((await EquipmentController.Load("102", "1", added.Counter)).Mfg, (await EquipmentController.Load("102", "1", added.Counter)).Serial));
			// The third argument limits the list to equipment on dispatch 1003.
			var onDispatch = await EquipmentController.List("101", "1", "1003");
			Assert.Equal(("Lennox", "Roof"), (onDispatch.Single().Mfg, onDispatch.Single().EquipLoc));
		}

		[Fact]
		public async Task EquipmentChoicesLoad()
		{
			var choices = await EquipmentController.LoadEquipmentAddSettings();
			Assert.Equal(new[] { "Carrier", "Lennox", "Trane" }, choices.Mfg);
			Assert.Equal(new[] { "Attic", "Basement", "Roof" }, choices.Loc);
			Assert.Contains("AC", choices.EqType);
			// The custom field's list values arrive in server order.
			Assert.Equal(new[] { "R-410A", "R-22" }, choices.CustomFields.Items.Single(f => f.Label == "Refrigerant").ListItems);
		}

		[Fact]
		public async Task AnAttachedPictureIsListedAndDownloads()
		{
			var picture = new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 };
			await AttachedDocumentsController.AddImage("jsmith", "1003", "roof.jpg", Convert.ToBase64String(picture));
			var entry = (await AttachedDocumentsController.List("101", "1", "1003")).Single(d => d.Name == "roof.jpg");
			// The extra tech and user arguments do not change what is loaded; the picture comes
			// back with the same bytes and its extension taken from the name.
			var doc = await AttachedDocumentsController.Load(entry.ID, "100", "jsmith");
			Assert.Equal("jpg", doc.Extension);
			Assert.Equal(picture, doc.Document);
			// Listing the location without a dispatch still includes the picture, marked with the
			// dispatch source.
			Assert.Contains(await AttachedDocumentsController.List("101", "1"), d => d.ID == entry.ID && d.Source == AttachedDocumentModel.SourceEnum.Dispatch);
		}

		[Fact]
		public async Task ADocumentAddedToALocationLoadsAndIsRenamed()
		{
			// A document attached to a location instead of a dispatch, stored through `Add` and
			// read back by the id from the list.
			await AttachedDocumentsController.Add(new AttachedDocumentModel { Name = "Plan.txt", Extension = "txt", Document = Encoding.UTF8.GetBytes("plan"), CustNo = "102", LocNo = "1", Source = AttachedDocumentModel.SourceEnum.Location });
			var added = (await AttachedDocumentsController.List("102", "1")).Single(d => d.Name == "Plan.txt");
			var doc = await AttachedDocumentsController.Load(added.ID);
			Assert.Equal("plan", Encoding.UTF8.GetString(doc.Document));
			doc.Name = "Plan 2.txt";
			await AttachedDocumentsController.Modify(doc);
			Assert.Equal("Plan 2.txt", (await AttachedDocumentsController.Load(added.ID)).Name);
		}

		// ---- history, invoices, quotes, inventory ----

		[Fact]
		public async Task HistoryListsTheLocationsRecordsAndTheirEntries()
		{
			// Page 0 of the history. `More` false means this single page holds every record of
			// location 100/1.
			var history = await HistoryController.List("100", "1", 0);
			Assert.Contains(history.Items, i => i.Key == "5002" && i.RecordType == HistoryItemModel.RecordTypeEnum.Invoice);
			Assert.Contains(history.Items, i => i.Key == "5003" && i.RecordType == HistoryItemModel.RecordTypeEnum.Quote);
			Assert.False(history.More);
			// The entries of invoice 5001 come back in server order.
			Assert.Equal(new[] { "Replaced filters", "Checked belts" }, (await HistoryController.Load("5001", "jsmith")).Select(e => e.Description));
		}

		[Fact]
		public async Task AnInvoiceLoadsShowsAndIsEmailed()
		{
			var invoice = await InvoiceController.Load("5001", "jsmith");
			Assert.Equal(new[] { "FLT-1625", "LAB" }, invoice.Sales.Select(s => s.Part));
			var view = await InvoiceController.View("1006", "5001", "100", 145, 4.38);
			Assert.Equal("txt", view.Extension);
			Assert.Contains("Filter 16x25", Encoding.UTF8.GetString(view.Document));
			await InvoiceController.Email("1006", "5001", "100", 145, 4.38, "carl@example.com", "Your invoice", "Thank you.");
			Assert.Equal("invoice 5001 to carl@example.com: Your invoice", StandIn.LastLog);
		}

		[Fact]
		public async Task ADispatchGetsAnInvoiceNumberAndItsHours()
		{
			// The new number is higher than the existing 5003, and asking again for the same
			// dispatch returns the same number instead of a new one.
			var number = await InvoiceController.AssignNumber("1004");
			Assert.True(int.Parse(number) > 5003);
			Assert.Equal(number, await InvoiceController.AssignNumber("1004"));
			Assert.Equal(1.5m, (await InvoiceController.GetInfo("1001", DateTime.Now, false)).TotalLaborHours);
			var culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");   // a phone that writes 1,5 reads the server's 1.5 alike
			try
			{
				Assert.Equal(1.5m, (await InvoiceController.GetInfo("1001", DateTime.Now, false)).TotalLaborHours);
			}
			finally
			{
				// The culture is restored in `finally`, so a failure here cannot leave later tests
				// running under de-DE.
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public async Task ScannedPartsArePricedFromInventory()
		{
			var sales = await InvoiceController.BatchProcessScanned("101", "1", new List<SaleEntry> { new SaleEntry { Part = "TSTAT-1", Quan = 2 } });
			// The price comes from inventory and the amount is quantity × price: 2 × 149.0 =
			// 298.0.
			Assert.Equal(("Programmable thermostat", 149.0, 298.0), (sales.Single().Description, sales.Single().Price, sales.Single().Amount));
			Assert.Equal("Thermostat", (await InventoryController.List("honeywell")).Single().Name);
		}

		[Fact]
		public async Task AQuoteIsStartedAddedChangedShownAndEmailed()
		{
			var quote = await QuoteController.PreAddQuote(new MobileQuote { CustNo = "100", LocNo = "2" });
			// `PreAddQuote` fills the labor rate, price code and first tax from the location
			// before any sales line is added.
			Assert.Equal((85.0, "A", 6.25, true), (quote.LaborRate, quote.PriceCode, quote.Taxes[0].Rate, quote.Taxes[0].Material));
			quote.Sales.Add(new SaleEntry { Part = "TSTAT-1", Description = "Programmable thermostat", Price = 149, Quan = 1 });
			// `Add` keeps the number that `PreAddQuote` assigned.
			Assert.Equal(quote.Invoice, (await QuoteController.Add("100", quote)).Invoice);
			quote.Sales[0].Quan = 3;
			await QuoteController.Modify("100", quote);
			// `Modify` stores the changed quantity, and the reload shows 3.
			Assert.Equal(3.0, (double)(await QuoteController.Load(quote.Invoice, "jsmith")).Sales.Single().Quan);
			var view = await QuoteController.View(quote.Invoice, "100", "2", "100");
			Assert.StartsWith("Quote " + quote.Invoice, Encoding.UTF8.GetString(view.Document));
			await QuoteController.Email("100", "2", quote.Invoice, "100", "rita@example.com", "Your quote", "See attached.");
			Assert.Equal("quote " + quote.Invoice + " to rita@example.com: Your quote", StandIn.LastLog);
		}

		[Fact]
		public async Task ATextMessageIsSent()
		{
			await MessageController.Send("High", "Parts", "Need a 16x25 filter.", "jsmith", "100");
			Assert.Equal("High Parts: Need a 16x25 filter.", StandIn.LastLog);
		}

		// ---- maps ----

		[Fact]
		public async Task APostedGpsPositionShowsOnTheTechsMap()
		{
			// The position is sent in decimal degrees and the map returns it scaled by one
			// million: 39.8 → 39800000, −89.6 → −89600000.
			await GPSController.Add("101", 180, 90, 39.8, -89.6, 12, DateTime.Now, "GPS");
			var map = await MappingController.GetTechMappingData(new MapTechLocationsCriteriaModel { Date = DateTime.Today, TechID = "101" });
			var tech = map.Locations.Single(l => l.Type == MapLocationModel.TypeEnum.Technician);
			Assert.Equal(("101", 39800000, -89600000), (tech.ID, tech.Location.Latitude, tech.Location.Longitude));
			Assert.Contains(map.Locations, l => l.Type == MapLocationModel.TypeEnum.Task && l.ID == "1003");
		}

		[Fact]
		public async Task TheBoardsMapShowsTheTechsOnlyOrTheirJobsAtFirstAvailability()
		{
			// `CurrentLocation` mode returns just the tech's marker. Switching the same criteria
			// to `Availability` adds the tech's jobs.
			var criteria = new MapLocationCriteriaModel { Mode = MapLocationCriteriaModel.ModeEnum.CurrentLocation, Date = DateTime.Today, TechIDList = new List<string> { "100" } };
			var tech = (await MappingController.GetMappingData(criteria)).Locations.Single();
			Assert.Equal((MapLocationModel.TypeEnum.Technician, "100", "John Smith"), (tech.Type, tech.ID, tech.Name));
			criteria.Mode = MapLocationCriteriaModel.ModeEnum.Availability;
			var job = (await MappingController.GetMappingData(criteria)).Locations.Single(l => l.Type == MapLocationModel.TypeEnum.Task && l.ID == "1001");
			// 39781700 is 39.7817 degrees scaled by one million, the same latitude as the first
			// route stop below.
			Assert.Equal(("12 Oak St", 39781700), (job.Location.Address.Address1, job.Location.Latitude));
		}

		[Fact]
		public async Task AKnownAddressIsGeocodedAndAnUnknownOneIsNot()
		{
			var at = await GoogleMapServicesController.GeocodeAsync(new CustomerLocationModel { Address = new AddressModel { Address1 = "77 Maple Rd", City = "Chatham", State = "IL", Zip = "62629" } });
			Assert.Equal((39.6762, -89.7043), (at.lat, at.lng));
			// An address the geocoder cannot resolve gives null rather than an exception, here
			// through the `GeoLocationModel` overload.
			Assert.Null(await GoogleMapServicesController.GeocodeAsync(new GeoLocationModel { Address = new AddressModel { Address1 = "1 Nowhere Rd", City = "Springfield" } }));
		}

		[Fact]
		public async Task ARouteHasALegBetweenEachStop()
		{
			// Three stops give two legs, one between each neighbouring pair.
			var stops = new[] { (39.7817, -89.6501), (39.7994, -89.6438), (39.6762, -89.7043) }.Select(p => new LocationMarkerDetailsModel { Lat = p.Item1, Lng = p.Item2 }).ToList();
			var route = await GoogleMapServicesController.GetRouteAsync(stops);
			Assert.Equal(2, route.legs.Count);
			Assert.InRange(route.legs[0].distance.value, 1900, 2200);
			// The second leg must be five to eight times the length of the first.
			Assert.InRange(route.legs[1].distance.value, route.legs[0].distance.value * 5, route.legs[0].distance.value * 8);
			// Each leg's duration equals its distance × 0.09, rounded to whole units: a leg of
			// 2,000 has a duration of 180.
			Assert.All(route.legs, l => Assert.Equal(l.distance.value * 0.09, l.duration.value, 0));
		}

		// ---- web service ----

		[Fact]
		public async Task TheLicenceServerRefusesTheAccountsLicensingDetails()
		{
			var info = await RENBEDORWebServiceController.GetAccountLicensingInfo(StandIn.ServerID);
			Assert.False(info.IsSuccess);
			Assert.Equal("License refused: GetDetailsByServerID is not available.", info.Result);
		}

		// ---- payment gateways (unpaid: every charge is declined) ----

		[Fact]
		public async Task EveryClearentCallIsDeclined()
		{
			// `using` disposes the gateway after all calls, including the ones expected to throw.
			using (var gateway = new ClearentGateway("test-key-0591"))
			{
				var check = new ClearentCheckTransaction { Amount = "25.00", OrderId = "Q7", IndividualName = "Carl Dunn", AccountType = "CHECKING", RoutingNumber = "011000015", AccountNumber = "1234", PurchaseOrder = "PO7" };
				var calls = new Func<Task>[] { () => gateway.RunCreditTransactionAsync("tok", new DateTime(2030, 1, 1), 25m, "O7", "101", "Repair", false),
					() => gateway.RunCheckTransactionAsync(check), () => gateway.RunCompleteCheckTransactionAsync(check), () => gateway.GetCheckTransactionAsync("PO7"),
					() => gateway.DeleteTokenAsync("tok"), () => gateway.GetLegacyTokenAsync("L1") };
				// Each of the six calls must throw a plain `Exception` whose message has the
				// gateway's failure prefix.
				foreach (var call in calls)
					Assert.StartsWith("Clearent payment failed with error", (await Assert.ThrowsAsync<Exception>(call)).Message);
				// The credit call is run again to check that its message also carries the decline
				// text and code.
				Assert.Contains("Transaction declined..  Code 005", (await Assert.ThrowsAsync<Exception>(calls[0])).Message);
			}
		}

		[Fact]
		public async Task AMerchantWareChargeIsDeclined()
		{
			// `BuildTransactionID` makes the id from dispatch and counter, giving
			// "MOBDISP-1001_CTR:1" as asserted below.
			var charge = new MerchantWareTransaction { Mobile = true, SiteID = "S1", Key = "K1", Name = "Prairie", Amount = 25.5, TechID = "100", OrderNumber = "O8", RedirectLocation = "http://127.0.0.1/done", TransactionID = MerchantWareTransaction.BuildTransactionID("1001", "1", "", "", "", "") };
			Assert.True(charge.Validate());
			var post = (HttpWebRequest)WebRequest.Create(charge.RequestURL());
			post.Method = "POST";
			// The gateway answers with a redirect. Turning off auto-redirect lets the test read
			// the `Location` header instead of following it.
			post.AllowAutoRedirect = false;
			post.ContentType = "application/x-www-form-urlencoded";
			using (var body = new StreamWriter(post.GetRequestStream()))
				body.Write(charge.RequestParams());
			using (var answer = post.GetResponse())
				Assert.False(charge.Parse(answer.Headers["Location"]));
			Assert.Equal(("DECLINED", "DECLINED", false, "MOBDISP-1001_CTR:1"), (charge.Status, charge.ErrorDescription, charge.Success, charge.TransactionID));
		}

		// ---- errors the transport handles ----

		[Fact]
		public async Task ACancelledCallFailsAndTheNextCallIsAnswered()
		{
			Task<CustomerModel> first;
			// While the test holds `StandIn.Lock`, the server cannot answer, so the call is still
			// pending when it is cancelled.
			Monitor.Enter(StandIn.Lock);   // the stand-in answers nothing until the call is cancelled
			try
			{
				first = CustomerController.Load("100", "1");
				CustomerController.CancelTransaction();   // as every call of the controller does first
			}
			finally
			{
				Monitor.Exit(StandIn.Lock);
			}
			// The pending call ends with `RestTaskCanceledException`, and the next load on the
			// same controller still gets an answer.
			var ex = await Assert.ThrowsAsync<RestTaskCanceledException>(() => first);
			Assert.Equal("Transaction canceled", ex.Message);
			Assert.Equal("Dunn", (await CustomerController.Load("101", "1")).LastName);
		}

		[Fact]
		public async Task WithoutAServerTheCallFailsWithTheTransportsMessage()
		{
			// The current URL is saved so `finally` can restore it whether or not the assertion
			// passes.
			var url = Environment.GetEnvironmentVariable("MIDDLETIER_URL");
			Environment.SetEnvironmentVariable("MIDDLETIER_URL", "http://127.0.0.1:9/MiddleTier130000.ashx");
			try
			{
				// With nothing listening at the URL, the transport reports "No Internet
				// Connection".
				Assert.Equal("No Internet Connection", (await Assert.ThrowsAsync<RestCommunicationException>(() => CustomerController.List("baker"))).Message);
			}
			finally
			{
				Environment.SetEnvironmentVariable("MIDDLETIER_URL", url);
			}
			// An unknown server id fails with a message that names it. An empty id fails with
			// `RestValidationException`.
			RestBaseController.Credentials.ServerID = "77";
			Assert.Equal("Connection Server 77 is not connected.", (await Assert.ThrowsAsync<RestCommunicationException>(() => CustomerController.List("baker"))).Message);
			RestBaseController.Credentials.ServerID = "";
			await Assert.ThrowsAsync<RestValidationException>(() => CustomerController.List("baker"));
		}
	}
}
