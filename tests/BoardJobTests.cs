extern alias servers;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Launcher;
using Xunit;
using State = servers::Servers.State;

namespace Tests
{
	// Jobs of the welcome, setup-account and dispatch board screens, driven from the launcher activity.
	public class BoardJobTests
	{
		/// <summary>
		/// xUnit builds a new instance of the class for every [Fact], so StandIn.Reset runs before
		/// each test.
		/// </summary>
		public BoardJobTests() => StandIn.Reset();

		// Where the text is drawn in the view (the launcher prints: "text" at x,y under [view]).
		static string At(string view, string text)
		{
			// The search starts at the first "[view]" marker. If the view is absent, IndexOf gives
			// -1 and Substring throws instead of the assertion failing.
			var screen = Device.Describe();
			var block = screen.Substring(screen.IndexOf("[" + view + "]"));
			// The text is escaped, so commas and dots in a name match literally. A match such as
			// "\"Acme\" at 120,40" returns "120 40", the form TapOnTablet appends to its touch
			// command.
			var m = Regex.Match(block, "\"" + Regex.Escape(text) + "\" at (\\d+),(\\d+)");
			Assert.True(m.Success, text + " is not drawn in " + view + ":\n" + screen);
			return m.Groups[1].Value + " " + m.Groups[2].Value;
		}

		// The texts drawn in the view.
		static string Drawn(string view)
		{
			// Only the consecutive lines after the view's header that hold a drawn text are kept.
			// A view with nothing drawn, or one not on screen at all, gives "", so DoesNotContain
			// also passes for a hidden view.
			var lines = Device.Describe().Split('\n').SkipWhile(l => !l.Contains("[" + view + "]")).Skip(1).TakeWhile(l => l.Contains("\" at "));
			return string.Join("\n", lines);
		}

		/// <summary>
		/// The file is read afresh on each use, so the value shows what the app has saved up to
		/// that point.
		/// </summary>
		static string Prefs => File.ReadAllText(Path.Combine(Phone.Folder, "shared_prefs", "GarviLio.xml"));

		// Runs the job with the server's state changed, then puts it back.
		static void With(Action change, Action undo, Action job)
		{
			// The change is made before the try, so if it throws, undo does not run. The undo sits
			// in finally, so a failed assertion in the job still puts the shared state back for
			// later tests.
			lock (StandIn.Lock)
				change();
			try { job(); }
			finally { lock (StandIn.Lock) undo(); }
		}

		[Fact]
		public void LoggingInOpensTheBoardAndTheSavedAccountLogsInAtTheNextStart()
		{
			Phone.Start();
			Phone.LogIn();
			Assert.Equal("MainView", Phone.Screen);
			Assert.Contains("\"Baker, Alice\"", Drawn("view1"));
			Assert.Contains("<string name=\"UserName\">jsmith</string>", Prefs);

			// Starting again on the same folder keeps the saved preferences, so the board is
			// expected to open without a new login.
			Phone.Start(Phone.Folder);
			Assert.Equal("MainView", Phone.Screen);
			Assert.Equal("All Techs", Phone.Text("Main_TechGroup"));
		}

		[Fact]
		public void AWrongPasswordShowsTheServersRefusalAndStays()
		{
			Phone.Start();
			Phone.LogIn("wrong");
			Assert.Equal("SetupAccountView", Phone.Screen);
			Assert.Equal("The password is incorrect", Phone.Text("LoginScreen_tvError"));
		}

		[Fact]
		public void OpenSampleMakesADemoTechnicianAndOpensTheBoardButNotAtTheNextStart()
		{
			With(() => { }, () => State.D.Settings.Technicians.RemoveAll(t => t.Name == "Demo Technician"), () =>
			{
				Phone.Start();
				Phone.Do("tap LoginScreen_OpenSample");
				Assert.Equal("MainView", Phone.Screen);
				Assert.Equal("", Phone.Text("Main_Error"));
				Assert.Contains("\"John Smith\"", Drawn("techGroupLayout"));
				string tech;
				lock (StandIn.Lock)
					tech = State.D.Settings.Technicians.Single(t => t.Name == "Demo Technician").Number;
				Assert.Contains("<string name=\"ServerID\">6</string>", Prefs);
				Assert.Contains("<string name=\"TechNo\">" + tech + "</string>", Prefs);
				Assert.Contains("<boolean name=\"AcquireLocation\" value=\"false\" />", Prefs);

				// The sample account is not kept, so a restart on the same folder lands on the
				// welcome screen.
				Phone.Start(Phone.Folder);
				Assert.Equal("WelcomeView", Phone.Screen);
			});
		}

		[Fact]
		public void AConnectionServerBelow13_0_62IsRefusedAndTheAccountCleared()
		{
			string version = null;
			With(() => { version = State.D.ClientVersion; State.D.ClientVersion = "13.0.50"; }, () => State.D.ClientVersion = version, () =>
			{
				Phone.Start();
				Phone.LogIn();
				Assert.Equal("WelcomeView", Phone.Screen);
				Assert.Equal("You need to update your Connection server to version 13.0.62 before using the Management app", Phone.Dialog);
				Assert.Contains("<string name=\"UserName\"></string>", Prefs);
			});
		}

		[Fact]
		public void WithoutMobileManagementTheAccountIsWipedAndWelcomeWarnsOnce()
		{
			With(() => State.D.Settings.AllowMobileManagement = false, () => State.D.Settings.AllowMobileManagement = true, () =>
			{
				Phone.Start();
				Phone.LogIn();
				Assert.Equal("WelcomeView", Phone.Screen);
				Assert.Equal("You are not authorized to use the Management app.", Phone.Dialog);
				Assert.Contains("<string name=\"UserName\"></string>", Prefs);
				// Dismissing the dialog, then going to setup and back, must not raise the warning
				// a second time.
				Phone.Do("dialog ok", "tap LoginScreen_SetupAccount", "back");
				Assert.Null(Phone.Dialog);
			});
		}
			/// <summary>
			/// For a day that is a Wednesday, 2 January 2030, this gives "Wed 01/02/2030". The day
			/// name and the "/" separator follow the current culture.
			/// </summary>
			static string Day(int days) => DateTime.Today.AddDays(days).ToString("ddd MM/dd/yyyy");

		[Fact]
		public void TheBoardGoesToTheNextAndPreviousDayAndBackToToday()
		{
			Phone.Start();
			Phone.LogIn();
			Assert.Equal(Day(0), Phone.Text("main_previous_button"));
			// Each board step moves one day. Two steps back from tomorrow reach yesterday (+1, 0,
			// -1).
			Phone.Do("tap Main_NextDay");
			Assert.Equal(Day(1), Phone.Text("main_previous_button"));
			Assert.Contains("\"Foster, Eve\"", Drawn("view1"));
			Phone.Do("tap Main_PreviousDay", "tap Main_PreviousDay");
			Assert.Equal(Day(-1), Phone.Text("main_previous_button"));
			Assert.DoesNotContain("Baker, Alice", Drawn("view1"));
			Phone.Do("tap Main_Today");
			Assert.Contains("\"Baker, Alice\"", Drawn("view1"));
			// the date picker moves the board to the picked day
			Phone.Do("tap main_previous_button", "date 2030-01-02");
			Assert.Equal("Wed 01/02/2030", Phone.Text("main_previous_button"));
			Phone.Do("tap main_previous_button", "date " + DateTime.Today.AddDays(2).ToString("yyyy-MM-dd"));
			Assert.Contains("\"Quinn Storage\"", Drawn("view1"));
		}

		[Fact]
		public void OverlappingDispatchesAreDrawnSideBySideEvenWhenNarrow()
		{
			StandIn.Begin();
			var day = DateTime.Today.AddDays(10);
			// Starts at 9:00, 9:15, 9:30 and 9:45, each lasting 240 minutes, so all four are
			// running between 9:45 and 13:00.
			foreach (var start in new[] { 9, 9.25, 9.5, 9.75 })
				NorlaVo.RestControllers.DispatchController.Add(new SolveTia.Models.DispatchMobileAddModel { CustNo = "101", LocNo = "1", Tech = "100", Task = "MAINT", Priority = "High", Duration = 240, ScheduleDateTime = day.AddHours(start), CalledInBy = "Carl Dunn" }).Wait();
			Phone.Start();
			Phone.LogIn();
			// Ten steps forward bring the board to today + 10, the day the dispatches were added
			// on.
			for (int i = 0; i < 10; i++)
				Phone.Do("tap Main_NextDay");
			// each of the four narrow items is drawn, its name cut to what fits
			Assert.True(Regex.Matches(Drawn("view1"), " at ").Count >= 4);
			var items = Phone.ViewModel<SolteRex.Core.ViewModels.MainViewModel>().AssignedDispatchcolumns.Single(c => c.ID == "100").Items;
			// Hours are measured from midnight of that day, so they must equal the start times
			// given.
			Assert.Equal(new[] { 9, 9.25, 9.5, 9.75 }, items.Select(i => (i.StartDateTime - day).TotalHours));
			Assert.All(items, i => Assert.Equal("Dunn Hardware", i.Name));
			// Four overlapping items share the column: each is 25 wide and starts at X 0, 25, 50
			// and 75.
			Assert.Equal(new[] { 0m, 25m, 50m, 75m }, items.Select(i => (decimal)i.Rect.X));
			Assert.All(items, i => Assert.Equal(25m, (decimal)i.Rect.Width));
		}

		[Fact]
		public void ASixthOverlappingDispatchIsStillDrawn()
		{
			StandIn.Begin();
			var day = DateTime.Today.AddDays(10);
			// Six starts from 9:00 to 10:15, all inside the first one's 9:00 to 13:00, so all six
			// overlap at 10:15. Only the presence of a Rect is checked, not its position.
			foreach (var start in new[] { 9, 9.25, 9.5, 9.75, 10, 10.25 })
				NorlaVo.RestControllers.DispatchController.Add(new SolveTia.Models.DispatchMobileAddModel { CustNo = "101", LocNo = "1", Tech = "100", Task = "MAINT", Priority = "High", Duration = 240, ScheduleDateTime = day.AddHours(start), CalledInBy = "Carl Dunn" }).Wait();
			Phone.Start();
			Phone.LogIn();
			for (int i = 0; i < 10; i++)
				Phone.Do("tap Main_NextDay");
			var items = Phone.ViewModel<SolteRex.Core.ViewModels.MainViewModel>().AssignedDispatchcolumns.Single(c => c.ID == "100").Items;
			Assert.Equal(6, items.Count);
			Assert.All(items, i => Assert.NotNull(i.Rect));
		}

		[Fact]
		public void ATabletBoardOpensWhenTheCompanyHasNoMaps()
		{
			With(() => State.D.Settings.AllowMaps = false, () => State.D.Settings.AllowMaps = true, () =>
			{
				Phone.Start(tablet: true);
				Phone.LogIn();
				Assert.Equal("MainView", Phone.Screen);
			});
		}

		[Fact]
		public void RefreshShowsWhatTheServerHasNow()
		{
			// Scheduled is set directly because State.Load works it out from Day and Time only
			// when the seed is read. The dispatch reaches the server only inside With, after the
			// board has been drawn.
			var added = new servers::Servers.Disp { No = "1299", CustNo = "901", LocNo = "1" };
			added.Lines.Add(new servers::Servers.Line { Counter = "1", Tech = "102", Status = "Open", Minutes = 30, Scheduled = DateTime.Today.AddHours(21) });
			Phone.Start();
			Phone.LogIn();
			Assert.DoesNotContain("Quinn Storage", Drawn("view1"));
			With(() => State.D.Dispatches.Add(added), () => State.D.Dispatches.Remove(added), () =>
			{
				Phone.Do("menu menu_refresh");
				Assert.Contains("\"Quinn Storage\"", Drawn("view1"));
			});
		}

		[Fact]
		public void MoreDispatchesFetchesTheNextPageOfAColumn()
		{
			Phone.Start();
			Phone.LogIn();
			Phone.Do("tap Main_NextDay", "tap Main_NextDay");
			// Two days ahead the first page shows ten items, and More adds the eleventh. The
			// button must then be gone.
			Assert.Equal(10, Regex.Matches(Drawn("view1"), "Quinn Storage").Count);
			Phone.Do("tap Main_GetMore");
			Assert.Equal(11, Regex.Matches(Drawn("view1"), "Quinn Storage").Count);
			Assert.DoesNotContain("[Main_GetMore]", Device.Describe());
		}

		[Fact]
		public void TheUnassignedListIsHiddenAndShownAgain()
		{
			Phone.Start();
			Phone.LogIn();
			Assert.Contains("\"Baker Rental\"", Drawn("unAssignedView"));
			// The same two menu commands hide the list and then show it again.
			Phone.Do("menu menu_settings", "menu pmenu_uad");
			Assert.DoesNotContain("[unAssignedView]", Device.Describe());
			Phone.Do("menu menu_settings", "menu pmenu_uad");
			Assert.Contains("\"Baker Rental\"", Drawn("unAssignedView"));
		}

		[Fact]
		public void CompletedDispatchesAreShownOnRequest()
		{
			Phone.Start();
			Phone.LogIn();
			Phone.Do("tap Main_PreviousDay");
			Assert.DoesNotContain("Dunn Hardware", Drawn("view1"));
			Phone.Do("menu menu_settings", "menu pmenu_sheet_style");
			Assert.Contains("\"Dunn Hardware\"", Drawn("view1"));
		}

		[Fact]
		public void TheListStyleShowsOpenDispatchesOfEveryDay()
		{
			Phone.Start();
			Phone.LogIn();
			Assert.DoesNotContain("Quinn Storage", Drawn("view1"));
			// The ScrollView is four parents above view1. The cast throws if the layout nests
			// differently.
			var scroll = (Android.Widget.ScrollView)Device.Find("view1").Parent.Parent.Parent.Parent;
			scroll.ScrollY = 100;
			Phone.Do("menu menu_settings", "menu pmenu_switch_view");
			Assert.Contains("\"Quinn Storage\"", Drawn("view1"));
			// The day's date is drawn in the current culture's short date pattern.
			Assert.Contains("\"" + DateTime.Today.AddDays(2).ToString("d") + "\"", Drawn("view1"));
			// Switching style resets the scroll to the top. Scrolling afterwards is kept.
			Assert.Equal(0, scroll.ScrollY);
			scroll.ScrollY = 100;
			Assert.Contains("\"Quinn Storage\"", Drawn("view1"));
			Assert.Equal(100, scroll.ScrollY);
			Phone.Do("menu menu_settings", "menu pmenu_switch_view");
			Assert.DoesNotContain("Quinn Storage", Drawn("view1"));
		}

		[Fact]
		public void TheMenusLeadToTheirScreens()
		{
			Phone.Start();
			Phone.LogIn();
			foreach (var (command, screen) in new[] { ("nav 1", "CustomerSelectView"), ("tap Main_Customers", "CustomersView"), ("menu menu_addnew", "AddDispatchView"),
				("menu pmenu_technicians", "TechGroupListView"), ("menu pmenu_settings", "SettingsView"), ("menu pmenu_feedback", "FeedbackView") })
			{
				// The pmenu items are in the settings menu, which has to be opened first. Every
				// command must return to MainView before the next one runs.
				if (command.StartsWith("menu pmenu"))
					Phone.Do("menu menu_settings");
				Phone.Do(command);
				Assert.Equal(screen, Phone.Screen);
				Phone.Do("back");
				Assert.Equal("MainView", Phone.Screen);
			}
		}

		// A tablet with jsmith logged in and a dispatch tapped: its details in the pane beside the board.
		static void TapOnTablet(string place)
		{
			Phone.Start(tablet: true);
			Phone.LogIn();
			// At gives "x y", so the command becomes "touch view1 x y" at the spot where the text
			// is drawn.
			Phone.Do("touch view1 " + At("view1", place));
		}

		[Fact]
		public void OnATabletATappedDispatchOpensBesideANarrowerBoardThatMovesByTechAndGroup()
		{
			TapOnTablet("Foster, Eve");
			Assert.Equal("MainView", Phone.Screen);
			Assert.Equal("1002", Phone.Text("Main_DispatchNo"));
			Assert.Equal("No cooling upstairs.", Phone.Text("Main_Notes"));
			Assert.True(Device.Find("Main_Edit").Enabled);
			// With the pane open the board is narrower, so fewer techs fit. The next and previous
			// buttons move by one tech, the group buttons by one group.
			Assert.DoesNotContain("Pat Lee", Drawn("techGroupLayout"));
			Phone.Do("tap nextButton");
			Assert.DoesNotContain("John Smith", Drawn("techGroupLayout"));
			Assert.Contains("\"Pat Lee\"", Drawn("techGroupLayout"));
			Phone.Do("tap previousButton");
			Assert.Contains("\"John Smith\"", Drawn("techGroupLayout"));
			Phone.Do("tap Main_NextGroup");
			Assert.Contains("\"Pat Lee\"", Drawn("techGroupLayout"));
			Phone.Do("tap Main_PreviousGroup");
			Assert.Contains("\"John Smith\"", Drawn("techGroupLayout"));
			// Closing the pane keeps the tech the board was moved to.
			Phone.Do("tap Main_BackToBoard");
			Assert.DoesNotContain("[Main_DispatchNo]", Device.Describe());
			Assert.Contains("\"Pat Lee\"", Drawn("techGroupLayout"));
		}

		[Fact]
		public void TheTabletPaneLeadsToTheDispatchsScreens()
		{
			TapOnTablet("Foster, Eve");
			foreach (var (button, screen) in new[] { ("Main_Edit", "EditDispatchView"), ("Main_CustomerDetails", "CustomerDetailsView"), ("Main_History", "HistoryListView"),
				("Main_Equipment", "EquipmentListView"), ("Main_Agreements", "AgreementListView"), ("Main_Documents", "DocumentListView") })
			{
				Phone.Do("tap " + button);
				Assert.Equal(screen, Phone.Screen);
				Phone.Do("back");
				Assert.Equal("MainView", Phone.Screen);
			}
			// After the round of screens, Edit must still open the dispatch that was tapped.
			Phone.Do("tap Main_Edit");
			Assert.Equal("1002", Phone.Text("dispatch_no"));
		}

		[Fact]
		public void TheTabletMapShowsTechsOrTheirFirstAvailabilityAndATechLeadsToItsMap()
		{
			TapOnTablet("Baker, Alice");
			Phone.Do("tap Main_Map");
			// The map opens with current positions selected. Pressing availabilitySpot adds time
			// ranges to the markers, and pressing currentSpot removes them again.
			Assert.True(((Android.Widget.ToggleButton)Device.Find("currentSpot")).Checked);
			var map = Device.Describe();
			Assert.Contains("marker 1: Dispatch", map);
			Assert.Contains("marker 2: Cluster", map);
			Phone.Do("tap availabilitySpot");
			Assert.Contains("| 8:00-9:30", Device.Describe());
			Phone.Do("tap currentSpot");
			Assert.DoesNotContain("| 8:00-9:30", Device.Describe());
			// Tapping the first marker opens that tech's map, titled with the tech's name and
			// today's short date.
			Phone.Do("marker 0");
			Assert.Equal("TechMapView", Phone.Screen);
			Assert.Equal("John Smith - " + DateTime.Today.ToShortDateString(), Android.App.ActivityHost.Current.Title);
		}
	}
}
