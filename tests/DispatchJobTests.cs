/*
 * Runs dispatch jobs from the board: dispatch details, the details and tech maps, editing and
 * adding dispatches, the generic picker and the schedule map. Most tests start a phone, log in,
 * step the board forward with Board and touch a dispatch found by its drawn text in
 * Device.Describe. Until(condition, label) is used wherever a screen fills in later. Changes are
 * checked against server dispatches read under StandIn.Lock through the servers alias. Only the
 * travel-time test calls a view model directly, with a route it builds itself.
 */
extern alias servers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Google.Android.M4b.Maps;
using Launcher;
using melleLor.MvvmCross.Permissions.Core;
using MvvmCross.Platform;
using RENBEDORGoogleMaps.Models;
using SolteRex.Core.ViewModels;
using Xunit;
using static Tests.Phone;

namespace Tests
{
	// Jobs of the dispatch details, add and edit dispatch, generic picker, schedule map and tech map screens, from the board.
	public class DispatchJobTests
	{
		/// <summary>
		/// Each test starts from reset server data, since xUnit builds a new instance per test.
		/// </summary>
		public DispatchJobTests() => StandIn.Reset();

		// ---- dispatch details ----

		[Fact]
		public void DetailsLoadTheDispatchTappedOnTheBoardAndGoBack()
		{
			Board(3);
			TouchBoard("Baker, Alice");
			// Details fill in later, so the test waits for the dispatch number first.
			Until(() => Phone.Text("dispatch_no") == "1302", "the dispatch");
			Assert.Equal("Baker, Alice", Phone.Text("customer_name"));
			Assert.Equal("MAINT", Phone.Text("DispatchDetails_Task"));
			Assert.Equal("Mary Jones", Phone.Text("DispatchDetails_Tech"));
			// Expected date and time use the current culture's short formats, for 10:00 three days
			// ahead.
			Assert.Equal(DateTime.Today.AddDays(3).ToShortDateString(), Phone.Text("DispatchDetails_Date"));
			Assert.Equal(DateTime.Today.AddHours(10).ToShortTimeString(), Phone.Text("DispatchDetails_Time"));
			Assert.Equal("1.50", Phone.Text("DispatchDetails_Duration"));
			Until(() => Phone.Text("DispatchDetails_Agreement") == "Yes", "the agreement flag");
			// Edit is enabled for a dispatch not sent to a mobile; compare the sent one below.
			Assert.True(Device.Find("DispatchDetails_Edit").Enabled);
			Phone.Do("tap DispatchDetails_Back");
			Assert.Equal("MainView", Phone.Screen);
		}

		[Fact]
		public void DetailsGoToTheCustomerHistoryEquipmentAgreementsAndDocuments()
		{
			Board(3);
			TouchBoard("Baker, Alice");
			Until(() => Phone.Text("dispatch_no") == "1302", "the dispatch");
			// Dispatch must be set before the other screens open, as they are reached through it.
			Until(() => Phone.ViewModel<DispatchDetailsViewModel>().Dispatch != null, "the dispatch kept for the other screens");
			Phone.Do("tap DispatchDetails_Customer");
			Until(() => Phone.Screen == "CustomerDetailsView" && Phone.Text("CustomerDetail_Location") == "Baker, Alice", "the customer");
			BackToDetails();
			Phone.Do("tap DispatchDetails_History");
			Until(() => Phone.Screen == "HistoryListView" && Rows("History_List").Any(r => r.Contains("Dispatch 1302")), "the history");
			BackToDetails();
			Phone.Do("tap DispatchDetails_Equipment");
			Until(() => Phone.Screen == "EquipmentListView" && Device.Describe().Contains("Carrier"), "the equipment");
			BackToDetails();
			Phone.Do("tap DispatchDetails_Agreements");
			Until(() => Phone.Screen == "AgreementListView" && Device.Describe().Contains("Comfort Club"), "the agreements");
			BackToDetails();
			Phone.Do("tap DispatchDetails_Documents");
			Until(() => Phone.Screen == "DocumentListView" && Device.Describe().Contains("Filter sizes.txt"), "the documents");
			BackToDetails();
			// the first of two lines stays in view when the details come back
			Phone.Do("tap DispatchDetails_Back", "tap Main_Today");
			TouchBoard("Dunn Hardware");
			// Checks the first of the dispatch's lines before leaving and again after returning.
			Until(() => Phone.ViewModel<DispatchDetailsViewModel>().Dispatch != null && Phone.Text("DispatchDetails_Tech") == "Mary Jones", "the first line");
			Phone.Do("tap DispatchDetails_Customer");
			BackToDetails();
			Assert.Equal("Mary Jones", Phone.Text("DispatchDetails_Tech"));
		}

		[Fact]
		public void DetailsMapShowsTheLocationsAndTogglesToFirstAvailability()
		{
			Board(3);
			TouchBoard("Foster, Eve");
			Until(() => Phone.Text("dispatch_no") == "1301", "the dispatch");
			// three techs about 22 m apart in a row: two clusters that overlap on the map
			lock (StandIn.Lock)
				foreach (var (tech, north) in new[] { ("100", 0), ("101", 200), ("102", 400) })
					servers::Servers.State.D.LastGps[tech] = new SolveTia.Models.GeoLocationModel { Latitude = 39800000 + north, Longitude = -89600000 };
			Phone.Do("tap DispatchDetails_Map");
			Until(() => Rows("DispatchDetails_Locations").Contains("Foster, Eve | Current Dispatch | Dispatch"), "the current locations");
			// The second marker's cluster overlaps the others, so its popup lists all three techs;
			// rows are sorted because their order is not fixed.
			Phone.Do("marker 1");
			Assert.Equal(new[] { "John Smith", "Mary Jones", "Pat Lee" }, Rows("techsListViewDiag").OrderBy(r => r));
			Phone.Do("back");
			// While the map shows, Edit is gone; tapping the map button again brings it back.
			Assert.DoesNotContain("[DispatchDetails_Edit]", Device.Describe());
			Phone.Do("tap CalendarToggleButton");
			// In first availability, rows read "tech | time | Open | Task".
			Until(() => Rows("DispatchDetails_Locations").Contains("Mary Jones | 11:30 | Open | Task"), "the first availability");
			Assert.Contains("Baker, Alice | 10:00-11:30 | MAINT | Task", Rows("DispatchDetails_Locations"));
			Assert.Contains("[CalendarToggleButton] ToggleButton \"First availability\" (on)", Device.Describe());
			Phone.Do("tap DispatchDetails_Map");
			Assert.Contains("[DispatchDetails_Edit]", Device.Describe());
		}

		[Fact]
		public void DetailsTechMarkerOpensTheTechMap()
		{
			OpenTechMap(3, "Foster, Eve", "Mary Jones");
			// The tech map is titled with the tech and the board's date.
			Assert.Equal("Mary Jones - " + DateTime.Today.AddDays(3).ToShortDateString(), ActivityHost.Current.Title);
		}

		[Fact]
		public void DetailsTurnTheMapOffWhenLocationPermissionIsRefused()
		{
			Board(3);
			// Registered after Board so the refusing permissions are what the details screen asks.
			Mvx.RegisterSingleton<IMvxPermissions>(new Refused());
			TouchBoard("Foster, Eve");
			Until(() => Phone.Text("dispatch_no") == "1301", "the dispatch");
			Assert.DoesNotContain("[DispatchDetails_Map]", Device.Describe());
			Assert.False(Phone.ViewModel<DispatchDetailsViewModel>().AllowMap);
		}

		[Fact]
		public void DetailsOfADispatchSentToAMobileCannotBeEdited()
		{
			Board(8);
			TouchBoard("Baker Rental");
			Until(() => Phone.Text("dispatch_no") == "1305", "the dispatch");
			Assert.Equal("This dispatch is uneditable because it was sent to a mobile device", Phone.Text("DispatchDetails_StatusText"));
			Assert.False(Device.Find("DispatchDetails_Edit").Enabled);
		}

		// ---- tech map ----

		[Fact]
		public void TechMapRoutesTheTechsDayAndFitsTheDispatchAfterTheLastJob()
		{
			OpenTechMap(3, "Foster, Eve", "Mary Jones");
			// Waits until the map carries two polylines before reading markers.
			Until(() => Map().Polylines.Count == 2, "the route");
			Assert.DoesNotContain("[TechMap_Markers]", Device.Describe());
			Phone.Do("tap MarkerPopupInfo");
			var rows = Rows("TechMap_Markers");
			Assert.Contains("Foster, Eve | 8:00-9:00 | REPAIR | Job", rows);
			Assert.Contains("Baker, Alice | 10:00-11:30 | MAINT | Job", rows);
			// The dispatch comes last: the 10:00–11:30 job plus 15 minutes gives 11:45, and its
			// hour ends at 12:45.
			Assert.Equal("Foster, Eve | 11:45-12:45 | Current Dispatch | Dispatch", rows.Last());
			// The map has one more marker than the popup has rows.
			Assert.Equal(rows.Count + 1, Map().Markers.Count);
			Phone.Do("tap MarkerPopupInfo");
			Assert.DoesNotContain("[TechMap_Markers]", Device.Describe());
		}

		[Fact]
		public void TechMapSchedulesIntoEditDispatchAndCancelLeavesTheDispatch()
		{
			OpenTechMap(3, "Foster, Eve", "Mary Jones");
			Until(() => Map().Polylines.Count == 2, "the route");
			Phone.Do("tap schedule_dispatch_btn");
			Assert.Equal("EditDispatchView", Phone.Screen);
			Assert.Equal("Mary Jones", Phone.Text("EditDispatch_Tech"));
			Assert.Equal(DateTime.Today.AddDays(3).ToString("MM/dd/yyyy"), Phone.Text("ScheduleForDate"));
			// The time chosen on the map is carried into edit dispatch; Cancel leaves the server
			// line at 8:00.
			Assert.Equal("11:45 am", Phone.Text("ScheduleForTime"));
			Phone.Do("tap EditDispatch_Cancel");
			Assert.Equal("TechMapView", Phone.Screen);
			Assert.Equal(DateTime.Today.AddDays(3).AddHours(8), Line("1301").Scheduled);
		}

		[Fact]
		public void TechMapClosesAfterTheDispatchWasUpdated()
		{
			OpenTechMap(6, "Foster, Eve", "John Smith");
			Until(() => Map().Polylines.Count == 2, "the route");
			Phone.Do("tap schedule_dispatch_btn");
			// On this day and tech the slot is 10:15, and Update stores 10.25 hours into the day.
			Assert.Equal("10:15 am", Phone.Text("ScheduleForTime"));
			Phone.Do("tap EditDispatch_Update");
			Until(() => Phone.Screen == "DispatchDetailsView", "the details");
			Until(() => Phone.Text("DispatchDetails_Time") == DateTime.Today.AddHours(10.25).ToShortTimeString(), "the new time");
			Assert.Equal(DateTime.Today.AddDays(6).AddHours(10.25), Line("1304").Scheduled);
		}

		// Leg k is the trip from marker k to k + 1: a longer leg than the assumed 15 minutes moves the dispatch later, and
		// the next stop becomes a conflict when the dispatch's end plus the next leg passes its start.
		[Fact]
		public void TravelTimeMovesTheDispatchAndMarksTheConflict()
		{
			Phone.Start();
			var map = new TechMapViewModel(new MvvmCross.Plugins.Messenger.MvxMessengerHub());
			// Leg 0 is 1750 s, about 29 minutes, longer than the assumed 15, so the dispatch moves
			// from 10:00 to 10:15; its hour ends 11:15, and leg 1 of 1200 s, 20 minutes, reaches
			// 11:35, past the last job's 11:15 start, so that job turns Priority.
			map.CalculatedRoute = new Route { legs = new List<Leg> { new Leg { duration = new RouteValue { value = 1750 } }, new Leg { duration = new RouteValue { value = 1200 } } } };
			var nine = DateTime.Today.AddHours(9);
			var markers = new List<LocationMarkerDetailsModel>
			{
				new LocationMarkerDetailsModel { Type = LocationMarkerDetailsModel.TypeEnum.Job, StartTime = nine, Duration = 45 },
				new LocationMarkerDetailsModel { Type = LocationMarkerDetailsModel.TypeEnum.Dispatch, StartTime = nine.AddHours(1), Duration = 60 },
				new LocationMarkerDetailsModel { Type = LocationMarkerDetailsModel.TypeEnum.Job, StartTime = nine.AddHours(2.25), Duration = 30 },
			};
			map.SetTravelTime(ref markers);
			Assert.Equal(nine.AddMinutes(75), map.CurrentTime);
			Assert.Equal("10:15-11:15", markers[1].TimeSpan);
			Assert.Equal(LocationMarkerDetailsModel.TypeEnum.Priority, markers[2].Type);
		}

		// ---- edit dispatch ----

		[Fact]
		public void EditDispatchLoadsTheDispatchFromTheDetails()
		{
			Board(3);
			TouchBoard("Foster, Eve");
			Until(() => Phone.Text("dispatch_no") == "1301", "the dispatch");
			Phone.Do("tap DispatchDetails_Edit");
			Assert.Equal("EditDispatchView", Phone.Screen);
			Assert.Equal("1301", Phone.Text("dispatch_no"));
			Assert.Equal("Mary Jones", Phone.Text("EditDispatch_Tech"));
			Assert.Equal(DateTime.Today.AddDays(3).ToString("MM/dd/yyyy"), Phone.Text("ScheduleForDate"));
			Assert.Equal("8:00 am", Phone.Text("ScheduleForTime"));
			Assert.Equal("1.00", Phone.Text("EditDispatch_Hours"));
			Assert.Equal("Thermostat reads two degrees high.", Phone.Text("EditDispatch_Notes"));
			Phone.Do("type EditDispatch_Hours abc");   // a slip in the hours keeps the screen
			Assert.Equal("EditDispatchView", Phone.Screen);
		}

		[Fact]
		public void EditDispatchUpdatesTechDateAndTimeAndTheBoardShowsIt()
		{
			Board(8);
			// Kept to compare where the dispatch is drawn after the update.
			var before = BoardPoint("Dunn Hardware");
			TouchBoard("Dunn Hardware");
			Until(() => Phone.Text("dispatch_no") == "1303", "the dispatch");
			Phone.Do("tap DispatchDetails_Edit", "tap EditDispatch_Tech");
			Pick("John Smith");
			Phone.Do("tap ScheduleForDate", "date " + DateTime.Today.AddDays(8).ToString("yyyy-MM-dd"), "tap ScheduleForTime", "time 15:30");
			Assert.Equal("3:30 pm", Phone.Text("ScheduleForTime"));
			Phone.Do("tap EditDispatch_Update");
			Until(() => Phone.Screen == "DispatchDetailsView" && Phone.Text("DispatchDetails_Tech") == "John Smith", "the details");
			Assert.Equal(DateTime.Today.AddHours(15.5).ToShortTimeString(), Phone.Text("DispatchDetails_Time"));
			var line = Line("1303");
			// The server line now carries the picked tech's number and the new date and time.
			Assert.Equal("100", line.Tech);
			Assert.Equal(DateTime.Today.AddDays(8).AddHours(15.5), line.Scheduled);
			Phone.Do("tap DispatchDetails_Back");
			// The later time draws the dispatch lower and the new tech places it further left.
			Until(() => BoardPoint("Dunn Hardware")?.Y > before.Y, "the dispatch moved on the board");
			Assert.True(BoardPoint("Dunn Hardware").X < before.X);
		}

		// ---- add dispatch, generic picker, schedule map ----

		[Fact]
		public void AddDispatchOpensFromTheBoardWithTheDefaults()
		{
			OpenAddDispatch();
			Assert.Equal("Select Customer", Phone.Text("AddDispatch_Customer"));
			Assert.Equal(DateTime.Today.ToString("MM/dd/yyyy"), Phone.Text("m_ScheduleForDate"));
			var model = Phone.ViewModel<AddDispatchViewModel>().Model;
			// Defaults are the logged-in user and tech number, and no map button shows before a
			// customer is picked.
			Assert.Equal("100", model.Tech);
			Assert.Equal("jsmith", model.UserName);
			Assert.DoesNotContain("[AddDispatch_ScheduleUsingMap]", Device.Describe());
		}

		[Fact]
		public void AddDispatchPicksTechTaskAndPriorityInTheGenericPicker()
		{
			OpenAddDispatch();
			Phone.Do("tap AddDispatch_Tech");
			Assert.Equal("Select Tech", Phone.Text("GenericPicker_Title"));
			Pick("Pat Lee");
			Phone.Do("tap AddDispatch_Task");
			Pick("INSTALL Install");
			Phone.Do("tap AddDispatch_Priority");
			Pick("High");
			Assert.Equal("Pat Lee", Phone.Text("AddDispatch_Tech"));
			Assert.Equal("INSTALL Install", Phone.Text("AddDispatch_Task"));
			// Picking the task also fills in its duration.
			Assert.Equal("4", Phone.Text("AddDispatch_Duration"));
			Assert.Equal("High", Phone.Text("AddDispatch_Priority"));
		}

		[Fact]
		public void GenericPickerCancelKeepsTheChoice()
		{
			OpenAddDispatch();
			Phone.Do("tap AddDispatch_Tech", "tap GenericPicker_Cancel");
			Assert.Equal("AddDispatchView", Phone.Screen);
			// Cancel returns without a choice, leaving the placeholder.
			Assert.Equal("Select Tech", Phone.Text("AddDispatch_Tech"));
		}

		[Fact]
		public void AddDispatchDateAndTimePickersSetTheSchedule()
		{
			OpenAddDispatch();
			Phone.Do("tap m_ScheduleForDate", "date " + DateTime.Today.AddDays(4).ToString("yyyy-MM-dd"), "tap m_ScheduleForTime", "time 09:30");
			Assert.Equal(DateTime.Today.AddDays(4).ToString("MM/dd/yyyy"), Phone.Text("m_ScheduleForDate"));
			Assert.Equal("9:30 am", Phone.Text("m_ScheduleForTime"));
			// The view model joins the picked date and time into one value.
			Assert.Equal(DateTime.Today.AddDays(4).AddHours(9.5), Phone.ViewModel<AddDispatchViewModel>().ScheduleForDateTime);
		}

		[Fact]
		public void AddDispatchSchedulesUsingTheMapAndGetsTechAndTimeBack()
		{
			OpenAddDispatch();
			PickCustomer("Foster", "Foster, Eve");
			Phone.Do("tap m_ScheduleForDate", "date " + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"), "tap AddDispatch_ScheduleUsingMap");
			Assert.Equal("ScheduleDispatchMapView", Phone.Screen);
			Until(() => Rows("ScheduleMap_Locations").Contains("Foster, Eve | Current Location | Dispatch"), "the current locations");
			Phone.Do("tap customer_name");
			// Tapping the customer name hands its address to the phone as a geo URI.
			Assert.Equal("WebBrowser.ShowWebPage geo:0,0?q=5%20Lake%20Shore%20Dr%0ASpringfield%2C%20IL%2062712", LastTask());
			Phone.Do("tap map_toggle_awailability_button");
			Until(() => Rows("ScheduleMap_Locations").Contains("Mary Jones | 11:30 | Open | Task"), "the first availability");
			TapTechMarker("ScheduleMap_Locations", "Mary Jones");
			Until(() => Map()?.Polylines.Count == 2, "the route");
			Phone.Do("tap schedule_dispatch_btn");
			Until(() => Phone.Screen == "AddDispatchView", "back at add dispatch");
			Assert.Equal("Mary Jones", Phone.Text("AddDispatch_Tech"));
			Assert.Equal("11:45 am", Phone.Text("m_ScheduleForTime"));
			// After scheduling, the map activity is no longer open.
			Assert.DoesNotContain(ActivityHost.Activities, a => a is SolteRex.Android.Views.ScheduleDispatchMapView);
		}

		[Fact]
		public void ScheduleMapRefusesACustomerLocationItCannotPlace()
		{
			OpenAddDispatch();
			PickCustomer("Quinn", "Quinn Storage");
			Phone.Do("tap m_ScheduleForDate", "date " + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"), "tap AddDispatch_ScheduleUsingMap");
			// A location the map cannot place is flagged at once; picking a tech then brings the
			// refusal dialog and the screen stays.
			Assert.True(Phone.ViewModel<ScheduleDispatchMapViewModel>().InvalidTarget);
			Phone.Do("tap map_toggle_awailability_button");
			Until(() => Rows("ScheduleMap_Locations").Contains("Mary Jones | 11:30 | Open | Task"), "the first availability");
			TapTechMarker("ScheduleMap_Locations", "Mary Jones");
			Until(() => Phone.Dialog == "The Customer Location is invalid!!!", "the refusal");
			Assert.Equal("ScheduleDispatchMapView", Phone.Screen);
		}

		[Fact]
		public void AddDispatchCreatesTheDispatchAndTheBoardShowsIt()
		{
			// Unique notes let Added find exactly this new dispatch.
			var notes = "Add test " + Guid.NewGuid().ToString("N");
			OpenAddDispatch();
			PickCustomer("Foster", "Foster, Eve");
			Phone.Do("tap AddDispatch_Tech");
			Pick("Pat Lee");
			Phone.Do("tap AddDispatch_Task");
			Pick("MAINT Maintenance");
			Phone.Do("tap m_ScheduleForDate", "date " + DateTime.Today.AddDays(4).ToString("yyyy-MM-dd"), "tap m_ScheduleForTime", "time 13:00", "type AddDispatch_Notes " + notes, "tap AddDispatch_Create");
			Until(() => Phone.Screen == "MainView", "the board");
			var added = Added(notes);
			Assert.Equal("102", added.CustNo);
			// The user name is stored upper-cased as ReceivedBy.
			Assert.Equal("JSMITH", added.ReceivedBy);
			Assert.Equal("102", added.Lines[0].Tech);
			Assert.Equal("MAINT", added.Lines[0].Task);
			Assert.Equal(DateTime.Today.AddDays(4).AddHours(13), added.Lines[0].Scheduled);
			NextDays(4);
			Until(() => BoardPoint("Foster, Eve") != null, "the new dispatch on the board");
		}

		[Fact]
		public void AddDispatchManagementVariantCreatesTheDispatchOnceATechIsPicked()
		{
			var notes = "Management test " + Guid.NewGuid().ToString("N");
			OpenAddDispatch();
			PickCustomer("Rental", "Baker Rental");
			Phone.Do("tap m_ScheduleForDate", "date " + DateTime.Today.AddDays(4).ToString("yyyy-MM-dd"), "type AddDispatch_Notes " + notes, "tap AddDispatch_CreateManagement");
			// The management variant reports a missing tech in the status text rather than a
			// dialog.
			Assert.Equal("Tech must be selected to create dispatch.", Phone.Text("AddDispatch_StatusText"));
			Phone.Do("tap AddDispatch_Tech");
			Pick("John Smith");
			Phone.Do("tap AddDispatch_CreateManagement");
			Until(() => Phone.Screen == "MainView", "the board");
			var added = Added(notes);
			Assert.Equal("100", added.CustNo);
			Assert.Equal("2", added.LocNo);
			Assert.Equal("100", added.Lines[0].Tech);
		}

		[Fact]
		public void AddDispatchRequiresACustomerAndThePurchaseOrderTheCustomerNeeds()
		{
			OpenAddDispatch();
			Phone.Do("tap AddDispatch_Create");
			// The customer is checked first, then the purchase order the picked customer requires.
			Assert.Equal("Customer must be selected to create dispatch.", Phone.Dialog);
			Phone.Do("dialog ok");
			PickCustomer("Dunn", "Dunn Hardware");
			Phone.Do("tap AddDispatch_Create");
			Assert.Equal("Purchase order is required for this customer.", Phone.Dialog);
			Phone.Do("dialog ok");
			Assert.Equal("AddDispatchView", Phone.Screen);
		}

		// ---- helpers ----

		// A new phone logged in as jsmith, its board on the day this many days from today.
		static void Board(int days)
		{
			Phone.Start();
			Phone.LogIn();
			Until(() => Phone.Screen == "MainView", "the board");
			NextDays(days);
		}

		static void NextDays(int days)
		{
			for (int i = 0; i < days; i++)
				Phone.Do("tap Main_NextDay");
			// Waits until the previous-day button ends with the target date; since Day counts from
			// today, this holds only when the board starts on today.
			Until(() => Phone.Text("main_previous_button").EndsWith(Day(days)), "the board's day");
		}

		static string Day(int days) => DateTime.Today.AddDays(days).ToString("MM/dd/yyyy");

		// Where the board draws the dispatch with this text (null if it does not).
		static Point BoardPoint(string text)
		{
			// Within the [view1] entry, before the next bracket, finds the quoted text followed by
			// " at x,y"; the text is escaped so its characters match literally.
			var m = Regex.Match(Device.Describe(), @"\[view1\][^\[]*?""" + Regex.Escape(text) + @""" at (\d+),(\d+)");
			return m.Success ? new Point(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value)) : null;
		}

		static void BackToDetails()
		{
			Phone.Do("back");
			Until(() => Phone.Screen == "DispatchDetailsView" && !Phone.ViewModel<DispatchDetailsViewModel>().IsBusy, "the details");
		}

		static void TouchBoard(string text)
		{
			Until(() => BoardPoint(text) != null, text + " on the board");
			// Read again after waiting, since the first lookups only tested for presence.
			var p = BoardPoint(text);
			Phone.Do("touch view1 " + p.X + " " + p.Y);
			Until(() => Phone.Screen == "DispatchDetailsView", "the details");
		}

		// Taps the tech's marker (markers follow the screen's location list), then the tech in the popup of nearby markers.
		static void TapTechMarker(string list, string tech)
		{
			// Marker indexes follow the row order; a tech missing from the rows gives index -1. A
			// cluster opens the popup, where the row beginning "tech (" is picked.
			Phone.Do("marker " + Rows(list).FindIndex(r => r.StartsWith(tech + " |")));
			if (ActivityHost.CurrentDialog?.Title == "Multiple Techs Selected")
				Phone.Do("item techsListViewDiag " + Rows("techsListViewDiag").FindIndex(r => r.StartsWith(tech + " (")));
		}

		// From the board's day: the dispatch's details, its map at first availability, the tech's marker.
		static void OpenTechMap(int days, string dispatch, string tech)
		{
			Board(days);
			TouchBoard(dispatch);
			Until(() => Phone.ViewModel<DispatchDetailsViewModel>().Dispatch != null, "the dispatch");
			Phone.Do("tap DispatchDetails_Map", "tap CalendarToggleButton");
			Until(() => Rows("DispatchDetails_Locations").Any(r => r.StartsWith(tech + " |")), "the tech on the map");
			TapTechMarker("DispatchDetails_Locations", tech);
			Until(() => Phone.Screen == "TechMapView", "the tech map");
		}

		/// <summary>
		/// Null when no map fragment is tagged MAP_FRAG.
		/// </summary>
		static GoogleMap Map() => (ActivityHost.Current.FragmentManager.FindFragmentByTag("MAP_FRAG") as MapFragment)?.Map;

		static void OpenAddDispatch()
		{
			Board(0);
			Phone.Do("menu menu_addnew");
			Assert.Equal("AddDispatchView", Phone.Screen);
		}

		static void PickCustomer(string search, string name)
		{
			Phone.Do("tap AddDispatch_Customer", "type etSearchTerm " + search, "search etSearchTerm");
			Until(() => Rows("lvSearchResults").Any(r => r.StartsWith(name + " |")), "the customer found");
			Phone.Do("item lvSearchResults " + Rows("lvSearchResults").FindIndex(r => r.StartsWith(name + " |")));
			Until(() => Phone.Text("CustomerDetail_Location") == name, "the customer");
			Phone.Do("tap CustomerSelect_Select");
			Until(() => Phone.Screen == "AddDispatchView" && Phone.Text("AddDispatch_Customer") == name, "the customer picked");
		}

		// Picks the item in the open generic picker.
		static void Pick(string item)
		{
			Assert.Equal("GenericPickerView", Phone.Screen);
			// The item must be in the list; a missing one gives index -1.
			Phone.Do("item GenericPicker_Items " + Rows("GenericPicker_Items").IndexOf(item));
		}

		static servers::Servers.Line Line(string dispatch)
		{
			// The dispatch's first line, which holds its tech and schedule.
			lock (StandIn.Lock)
				return servers::Servers.State.D.Dispatches.Single(d => d.No == dispatch).Lines[0];
		}

		static servers::Servers.Disp Added(string notes)
		{
			lock (StandIn.Lock)
				return servers::Servers.State.D.Dispatches.Single(d => d.Notes.Contains(notes));
		}

		/// <summary>
		/// A class rather than a struct so BoardPoint can return null when nothing is drawn.
		/// </summary>
		class Point
		{
			public Point(int x, int y) { X = x; Y = y; }
			public int X { get; }
			public int Y { get; }
		}

		// A phone whose user refuses the location permission.
		class Refused : IMvxPermissions
		{
			/// <summary>
			/// Every permission asked for comes back Denied, and a request only checks again, so
			/// the permission is never granted.
			/// </summary>
			public Task<Dictionary<MvxPermission, MvxPermissionStatus>> CheckPermissionStatusAsync(params MvxPermission[] permissions) => Task.FromResult(permissions.ToDictionary(p => p, p => MvxPermissionStatus.Denied));

			public bool ShouldRequestPermissions(Dictionary<MvxPermission, MvxPermissionStatus> statuses) => statuses.Values.Any(s => s != MvxPermissionStatus.Authorized);

			public Task<bool> ShouldShowRequestPermissionRationaleAsync(MvxPermission permission) => Task.FromResult(false);

			public Task<Dictionary<MvxPermission, MvxPermissionStatus>> RequestPermissionsAsync(Dictionary<MvxPermission, MvxPermissionStatus> statuses) => CheckPermissionStatusAsync(statuses.Keys.ToArray());
		}
	}
}
