// Jobs of the equipment, agreement, technician group, settings and feedback screens, driven through their views from the board.
extern alias servers;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Launcher;
using SolveTia.Models;
using Xunit;
using State = servers::Servers.State;

namespace Tests
{
	public class EquipmentJobTests
	{
		/// <summary>
		/// xUnit builds a new instance for every fact, so StandIn.Reset runs before each test.
		/// Records that one test adds or edits are not seen by the next.
		/// </summary>
		public EquipmentJobTests() => StandIn.Reset();

		// Logs in; the board opens.
		private static void Board()
		{
			Phone.Start();
			Phone.LogIn();
			// Every later step assumes the board, so a failed login stops the test here rather
			// than at some unrelated view id.
			Assert.Equal("MainView", Phone.Screen);
		}

		// Logs in and picks the item of the board's popup menu.
		private static void FromBoard(string item)
		{
			Board();
			// The popup menu has to be opened before one of its items can be picked.
			Phone.Do("menu menu_settings", "menu " + item);
		}

		// Touches the board's dispatch shown with this text (listed as "text" at x,y), then the button of its details.
		private static void FromDispatch(string text, string button)
		{
			// The lazy [^\[]*? keeps the match inside the [view1] part of the description, so a
			// text shown in another view is not picked up. Regex.Escape makes the text match
			// literally. For "Baker, Alice" at 120,340, groups 1 and 2 are 120 and 340.
			var at = Regex.Match(Device.Describe(), "\\[view1\\][^\\[]*?\"" + Regex.Escape(text) + "\" at (\\d+),(\\d+)");
			Assert.True(at.Success, text + " is not on the board");
			// The captured x and y are passed on unchanged, for example "touch view1 120 340".
			Phone.Do("touch view1 " + at.Groups[1].Value + " " + at.Groups[2].Value);
			// The button is only tapped once the details screen is open, since its id belongs to
			// that screen.
			Assert.Equal("DispatchDetailsView", Phone.Screen);
			Phone.Do("tap " + button);
		}

		// The place of the item with this text in the list.
		private static int Item(string id, string text)
		{
			// A text that is not listed gives -1, which is turned into a failed assertion.
			// Otherwise the position is used in the "item <id> <n>" commands.
			int at = Phone.Rows(id).IndexOf(text);
			Assert.True(at >= 0, text + " is not listed in " + id);
			return at;
		}

		// A downloaded, pending dispatch line of tech 100 at 16:00 today, at a customer location of its own ("Quinn Row", no equipment or
		// agreements), put into the stand-in's state for one test; Dispose takes both out again.
		private sealed class OwnDispatch : IDisposable
		{
			/// <summary>
			/// Line is public so that a test can read its Tech and SentToMobile after logging out.
			/// </summary>
			public readonly servers::Servers.Line Line = new servers::Servers.Line { Counter = "1", Tech = "100", Status = "Pending", Task = "MAINT", Scheduled = DateTime.Today.AddHours(16), SentToMobile = true };
			/// <summary>
			/// CustNo and LocNo match the customer and location added in the constructor, which
			/// joins the dispatch to "Quinn Row".
			/// </summary>
			private readonly servers::Servers.Disp _dispatch = new servers::Servers.Disp { No = "9101", CustNo = "9101", LocNo = "1" };
			private readonly CustomerModel _customer = new CustomerModel { CustNo = "9101", FirstName = "Quinn", LastName = "Row" };

			public OwnDispatch()
			{
				_customer.Locations.Add(new CustomerLocationModel { CustNo = "9101", LocNo = "1", Name = "Quinn Row" });
				_dispatch.Lines.Add(Line);
				// Like every change to State.D in this file, the adds are made under StandIn.Lock.
				lock (StandIn.Lock)
				{
					State.D.Customers.Add(_customer);
					State.D.Dispatches.Add(_dispatch);
				}
			}

			/// <summary>
			/// Called at the end of the using block, even when an assertion fails. It removes in
			/// the reverse order of the adds.
			/// </summary>
			public void Dispose()
			{
				lock (StandIn.Lock)
				{
					State.D.Dispatches.Remove(_dispatch);
					State.D.Customers.Remove(_customer);
				}
			}
		}

		/// <summary>
		/// Throws if the view found is not a CompoundButton.
		/// </summary>
		private static bool Checked(string id) => ((Android.Widget.CompoundButton)Device.Find(id)).Checked;

		/// <summary>
		/// Reads a file the app stored under the "files" folder inside Phone.Folder. It throws if
		/// the file is missing.
		/// </summary>
		private static string Stored(string file) => File.ReadAllText(Path.Combine(Phone.Folder, "files", file));

		[Fact]
		public void TheEquipmentListShowsTheDispatchEquipmentAndGetsAllFromTheServer()
		{
			Board();
			FromDispatch("Baker, Alice", "DispatchDetails_Equipment");
			Assert.Equal("EquipmentListView", Phone.Screen);
			Assert.Contains("Carrier 59SC5 | s/n C1234567", Phone.Rows("EquipmentList_Other"));
			Assert.Contains("Trane XR14 | s/n T7654321", Phone.Rows("EquipmentList_Other"));
			Assert.DoesNotContain("Rheem R96 | s/n RH1", Phone.Rows("EquipmentList_Other"));
			// This record exists only on the server side, so it is absent from the list until
			// EquipmentList_GetAll fetches everything.
			var added = new EquipmentModel { CustNo = "100", LocNo = "1", Counter = "91", Mfg = "Rheem", Model = "R96", Serial = "RH1" };
			lock (StandIn.Lock)
				State.D.Equipment.Add(added);
			// The finally removes the added record even when an assertion fails.
			try
			{
				Phone.Do("tap EquipmentList_GetAll");
				Assert.Contains("Rheem R96 | s/n RH1", Phone.Rows("EquipmentList_Other"));
			}
			finally
			{
				lock (StandIn.Lock)
					State.D.Equipment.Remove(added);
			}
		}

		[Fact]
		public void OpenedEquipmentIsEditedWithDatePickersAndAPickedAgreement()
		{
			Board();
			FromDispatch("Baker, Alice", "DispatchDetails_Equipment");
			// A Lennox unit is added first so that the end of the test can check that the
			// agreement pick did not land on it.
			Phone.Do("tap EquipmentList_Add", "type EquipmentEdit_Mfg Lennox", "tap EquipmentEdit_Save");
			Phone.Do("item EquipmentList_Other " + Item("EquipmentList_Other", "Carrier 59SC5 | s/n C1234567"));
			Assert.Equal("EquipmentDetailsView", Phone.Screen);
			Assert.Equal("Carrier", Phone.Text("EquipmentDetails_Mfg"));
			Assert.Equal("", Phone.Text("EquipmentDetails_Agreement"));
			Phone.Do("tap EquipmentDetails_Edit");
			Assert.Equal("EquipmentEditView", Phone.Screen);
			Assert.Equal("59SC5", Phone.Text("EquipmentEdit_Model"));
			// Dates are picked as year-month-day and shown as month/day/year, so 2020-06-01
			// becomes 06/01/2020.
			Phone.Do("type EquipmentEdit_Model 59SC6", "tap core_edit_InstallDate", "date 2020-06-01", "tap core_edit_WarrantyDate", "date 2030-01-31");
			Phone.Do("tap EquipmentEdit_SelectAgreement", "item GenericPicker_Items 0");
			// Picking row 0 of the picker fills in agreement "1".
			Assert.Equal("1", Phone.Text("EquipmentEdit_Agreement"));
			Phone.Do("tap EquipmentEdit_Save");
			Assert.Equal("EquipmentDetailsView", Phone.Screen);
			Assert.Equal("59SC6", Phone.Text("EquipmentDetails_Model"));
			Assert.Equal("06/01/2020", Phone.Text("EquipmentDetails_Install"));
			Assert.Equal("01/31/2030", Phone.Text("EquipmentDetails_Warranty"));
			Assert.Equal("1", Phone.Text("EquipmentDetails_Agreement"));
			// The saved edit must also reach the stored dispatch file, not just the screen.
			Assert.Contains("<Warranty>01/31/2030</Warranty>", Stored("MobileDispatches.xml"));
			// the pick went to the screen that asked for it, not to the Lennox added before
			Phone.Do("back");
			// The Lennox unit added earlier is listed under Attached, not Other.
			Phone.Do("item EquipmentList_Attached " + Item("EquipmentList_Attached", "Lennox"));
			Assert.Equal("", Phone.Text("EquipmentDetails_Agreement"));
		}

		[Fact]
		public void AddedEquipmentNeedsAManufacturerAndJoinsTheDispatch()
		{
			using (new OwnDispatch())
			{
				Board();
				FromDispatch("Quinn Row", "DispatchDetails_Equipment");
				// OwnDispatch's location has no equipment, so the attached list starts empty.
				Assert.Empty(Phone.Rows("EquipmentList_Attached"));
				Phone.Do("tap EquipmentList_Add", "tap EquipmentEdit_SelectAgreement");
				// With no agreements at the location, the picker is refused with a dialog instead
				// of being opened.
				Assert.Equal("There are no agreements for this location", Phone.Dialog);
				Phone.Do("dialog ok", "type EquipmentEdit_Model ML180", "tap EquipmentEdit_Save");
				// A model without a manufacturer is refused.
				Assert.Equal("Manufacturer is required to save the equipment!", Phone.Dialog);
				Phone.Do("dialog ok", "type EquipmentEdit_Mfg Lennox", "tap EquipmentEdit_Save");
				Assert.Equal("EquipmentListView", Phone.Screen);
				// The row is exactly "Lennox ML180" because no serial was typed.
				Assert.Equal(new[] { "Lennox ML180" }, Phone.Rows("EquipmentList_Attached"));
				Assert.Contains("<Mfg>Lennox</Mfg>", Stored("MobileDispatches.xml"));
			}
		}

		[Fact]
		public void CancellingAnEditAsksFirstAndTheBackKeyCancels()
		{
			Board();
			FromDispatch("Baker, Alice", "DispatchDetails_Equipment");
			Phone.Do("item EquipmentList_Other " + Item("EquipmentList_Other", "Trane XR14 | s/n T7654321"), "tap EquipmentDetails_Edit", "type EquipmentEdit_Mfg Goodman", "tap EquipmentEdit_Cancel");
			Assert.Equal("Are you sure you want to discard the changes?", Phone.Dialog);
			Phone.Do("dialog no");
			Assert.Equal("EquipmentEditView", Phone.Screen);
			// The back key asks the same question as Cancel.
			Phone.Do("back");
			Assert.Equal("Are you sure you want to discard the changes?", Phone.Dialog);
			Phone.Do("dialog yes");
			Assert.Equal("EquipmentDetailsView", Phone.Screen);
			// After discarding, the details still show the manufacturer from before the edit.
			Assert.Equal("Trane", Phone.Text("EquipmentDetails_Mfg"));
		}

		[Fact]
		public void TheDispatchAgreementsAreListedOpenedAndClosed()
		{
			// OwnDispatch is needed for the second half, which opens a dispatch that has no
			// agreements.
			using (new OwnDispatch())
			{
				Board();
				FromDispatch("Baker, Alice", "DispatchDetails_Agreements");
				Assert.Equal("AgreementListView", Phone.Screen);
				// The empty label is absent when agreements exist, and Device.Find throws
				// ArgumentException for a view that is not there.
				Assert.Throws<ArgumentException>(() => Device.Find("AgreementList_Empty"));
				Phone.Do("item AgreementList_List " + Item("AgreementList_List", "1 | Comfort Club"));
				Assert.Equal("AgreementDetailsView", Phone.Screen);
				Assert.Equal("Comfort Club", Phone.Text("AgreementDetails_Type"));
				Assert.Equal("Two visits a year.", Phone.Text("AgreementDetails_Notes"));
				Phone.Do("tap AgreementDetails_Close");
				Assert.Equal("AgreementListView", Phone.Screen);
				// The two backs go from the list to the dispatch details and then to the board,
				// which FromDispatch needs.
				Phone.Do("back", "back");
				FromDispatch("Quinn Row", "DispatchDetails_Agreements");
				Assert.Equal("No agreements", Phone.Text("AgreementList_Empty"));
				Assert.Empty(Phone.Rows("AgreementList_List"));
			}
		}

		[Fact]
		public void ASelectedGroupReloadsTheBoardForItsTechnicians()
		{
			FromBoard("pmenu_technicians");
			Assert.Equal("TechGroupListView", Phone.Screen);
			Assert.Equal("All Techs", Phone.Text("TechGroupList_Selected"));
			// Ticking the checkbox of row 1 puts a single technician into the group.
			Phone.Do("tap TechGroupList_Add", "type TechGroupDetails_Name North", "item TechGroupDetails_Techs 1 checkbox", "tap TechGroupDetails_Save");
			// Rows read "name | count", and only the new group offers Delete.
			Assert.Equal(new[] { "All Techs | 3", "North | 1 | Delete" }, Phone.Rows("TechGroupList_List"));
			// Picking a group goes back to the board, which is reloaded for that group.
			Phone.Do("item TechGroupList_List 1");
			Assert.Equal("MainView", Phone.Screen);
			Assert.Equal("North", Phone.Text("Main_TechGroup"));
			// With only the row-1 technician selected, the board lists that technician's
			// dispatches (Dunn Hardware) and not those of the others (Baker, Alice).
			var board = Device.Describe();
			Assert.Contains("\"Mary Jones\"", board);
			Assert.DoesNotContain("\"John Smith\"", board);
			Assert.Contains("\"Dunn Hardware\"", board);
			Assert.DoesNotContain("Baker, Alice", board);
		}

		[Fact]
		public void InEditModeGroupsAreEditedAndDeletedButAllTechsIsProtected()
		{
			FromBoard("pmenu_technicians");
			Phone.Do("tap TechGroupList_Add", "type TechGroupDetails_Name North", "item TechGroupDetails_Techs 1 checkbox", "tap TechGroupDetails_Save");
			// In edit mode, picking All Techs only shows a status message and leaves the row
			// unchanged.
			Phone.Do("tap TechGroupList_EditMode", "item TechGroupList_List 0");
			Assert.Equal("This Tech Group is not editable", Phone.Text("LoginScreen_tvStatus"));
			Assert.Equal("All Techs | 3", Phone.Rows("TechGroupList_List")[0]);
			Phone.Do("item TechGroupList_List 1");
			Assert.Equal("TechGroupDetailsView", Phone.Screen);
			// "(on)" marks the one member picked when the group was created.
			Assert.Equal(new[] { "John Smith (off)", "Mary Jones (on)", "Pat Lee (off)" }, Phone.Rows("TechGroupDetails_Techs"));
			// Ticking row 0 adds a second member, so the count becomes 2.
			Phone.Do("type TechGroupDetails_Name South", "item TechGroupDetails_Techs 0 checkbox", "tap TechGroupDetails_Save");
			// Saving from edit mode turns edit mode off again.
			Assert.False(Checked("TechGroupList_EditMode"));
			Assert.Equal(new[] { "All Techs | 3", "South | 2 | Delete" }, Phone.Rows("TechGroupList_List"));
			Phone.Do("item TechGroupList_List 1 delete_button");
			Assert.Equal(new[] { "All Techs | 3" }, Phone.Rows("TechGroupList_List"));
			// The group is also gone from the user's stored file.
			Assert.DoesNotContain("South", Stored("jsmith.xml"));
		}

		[Fact]
		public void AGroupNameInUseIsRefused()
		{
			FromBoard("pmenu_technicians");
			// "All Techs" is already taken, so saving stays on the details screen.
			Phone.Do("tap TechGroupList_Add", "type TechGroupDetails_Name All Techs", "tap TechGroupDetails_Save");
			Assert.Equal("TechGroupDetailsView", Phone.Screen);
			Assert.Equal("Group with this name already exist, please choose a different a name", Phone.Text("LoginScreen_tvStatus"));
			// Leaving with back after the refusal adds nothing.
			Phone.Do("back");
			Assert.Equal(new[] { "All Techs | 3" }, Phone.Rows("TechGroupList_List"));
		}

		[Fact]
		public void SettingsShowTheAccountAndSaveWithTheSaveButtonOrTheBackKey()
		{
			FromBoard("pmenu_settings");
			Assert.Equal("SettingsView", Phone.Screen);
			Assert.Equal("1001", Phone.Text("Settings_ServerID"));
			Assert.Equal("jsmith", Phone.Text("Settings_UserName"));
			Assert.True(Checked("Settings_AcquireLocation"));
			Phone.Do("tap Settings_AcquireLocation", "tap Settings_Save");
			Assert.Equal("MainView", Phone.Screen);
			// The back key saves as the Save button does; the last two checks prove both changes
			// stuck.
			Phone.Do("menu menu_settings", "menu pmenu_settings", "tap Settings_PushNotifications", "back");
			Assert.Equal("MainView", Phone.Screen);
			Phone.Do("menu menu_settings", "menu pmenu_settings");
			Assert.False(Checked("Settings_AcquireLocation"));
			Assert.False(Checked("Settings_PushNotifications"));
		}

		[Fact]
		public void SettingsCancelKeepsWhatWasSaved()
		{
			FromBoard("pmenu_settings");
			// Cancel drops the change, so the box is still ticked when the screen is opened again.
			Phone.Do("tap Settings_AcquireLocation", "tap Settings_Cancel");
			Assert.Equal("MainView", Phone.Screen);
			Phone.Do("menu menu_settings", "menu pmenu_settings");
			Assert.True(Checked("Settings_AcquireLocation"));
		}

		[Fact]
		public void LoggingOutFreesTheDownloadedDispatchAndWipesTheDevice()
		{
			using (var own = new OwnDispatch())
			{
				Board();
				// The dispatch opened here is the only step that differs from the refused logout
				// in the next test.
				FromDispatch("Quinn Row", "DispatchDetails_Back");
				Phone.Do("menu menu_settings", "menu pmenu_settings", "tap Settings_Logout");
				Assert.Equal("WelcomeView", Phone.Screen);
				// On the server side the line has lost its technician and is no longer marked as
				// sent to the device.
				Assert.Equal("", own.Line.Tech);
				Assert.False(own.Line.SentToMobile);
				// None of the three named files is left; other .xml files may remain.
				Assert.Empty(Directory.GetFiles(Path.Combine(Phone.Folder, "files"), "*.xml").Select(Path.GetFileName).Intersect(new[] { "jsmith.xml", "MobileDispatches.xml", "MobileSettings.xml" }));
				// Starting again from the same folder still lands on the welcome screen, so no
				// login survived.
				Phone.Start(Phone.Folder);
				Assert.Equal("WelcomeView", Phone.Screen);
			}
		}

		[Fact]
		public void LoggingOutIsRefusedWhileADispatchIsInProcess()
		{
			Board();
			FromDispatch("Baker, Alice", "DispatchDetails_Back");
			Phone.Do("menu menu_settings", "menu pmenu_settings", "tap Settings_Logout");
			Assert.Equal("There are in process dispatches on this device", Phone.Dialog);
			Phone.Do("dialog ok");
			Assert.Equal("SettingsView", Phone.Screen);
			// The refused logout leaves dispatch 1001 with technician 100 on the server.
			Assert.Equal("100", State.D.Dispatches.Single(d => d.No == "1001").Lines[0].Tech);
		}

		[Fact]
		public void FeedbackIsSubmittedToTheUtilitiesService()
		{
			FromBoard("pmenu_feedback");
			Assert.Equal("FeedbackView", Phone.Screen);
			// The Guid suffix makes the text unique, so matching LastLog proves that this
			// submission arrived.
			var text = "Board scrolls slowly " + Guid.NewGuid().ToString("N");
			Phone.Do("type Feedback_Email me@example.org", "item Feedback_Type 2", "type Feedback_Text " + text, "tap Feedback_Submit");
			Assert.Equal("Thank you for your feedback!", Phone.Dialog);
			// The logged text is "Android" followed directly by the feedback text, with no
			// separator.
			Assert.Equal("Android" + text, StandIn.LastLog);
			Phone.Do("dialog ok");
			Assert.Equal("MainView", Phone.Screen);
		}

		[Fact]
		public void FeedbackWithoutAnEmailAddressTextOrTypeIsRefused()
		{
			FromBoard("pmenu_feedback");
			// An address without "@" is refused as if none were given.
			Phone.Do("type Feedback_Email me.example.org", "type Feedback_Text Hello", "tap Feedback_Submit");
			Assert.Equal("Please enter your email so we can get back to you regarding your feedback!", Phone.Dialog);
			// "type" with no text clears the field.
			Phone.Do("dialog ok", "type Feedback_Email me@example.org", "type Feedback_Text", "tap Feedback_Submit");
			Assert.Equal("Please provide us some feedback!", Phone.Dialog);
			Phone.Do("dialog ok", "type Feedback_Text Hello", "tap Feedback_Submit");
			// The checks run in order (email, then text, then type), so each dialog appears only
			// once the earlier fields are valid.
			Assert.Equal("Please select the type of feedback you would like to submit!", Phone.Dialog);
			Phone.Do("dialog ok");
			Assert.Equal("FeedbackView", Phone.Screen);
		}
	}
}
