/*
 * Drives the customer screens end to end through the Phone and Device helpers and checks both what
 * they show and what the server stores. Each test starts from reset server data, starts a phone,
 * logs in and sends gestures as command strings to Phone.Do, such as "tap id", "type id text",
 * "item list index", "nav n", "back" and "dialog ok". Results are read as screen names, texts,
 * list rows, dialogs and recorded phone tasks. Server data, reached through the servers alias, is
 * read and changed only under StandIn.Lock.
 */
extern alias servers;
using System;
using System.IO;
using System.Linq;
using Android.Views;
using Launcher;
using LanvaVex.ViewModels;
using SolteRex.Core.ViewModels;
using SolveTia.Models;
using Xunit;
using static Tests.Phone;
using Server = servers::Servers.State;

namespace Tests
{
	// The customer screens (Customers, CustomerSelect, CustomerDetails, AddCustomer, CustomerContact, CustomerAgreement,
	// CustomerEquipment, CustomerDocumentList), driven from the board as the launcher drives them.
	public class CustomerJobTests
	{
		/// <summary>
		/// xUnit builds a new instance per test, so this resets the server data before every test.
		/// </summary>
		public CustomerJobTests() => StandIn.Reset();

		// Logs in and opens CustomerSelect from the board's action bar, with the customer found by the search term selected.
		private static void Select(string term)
		{
			Phone.Start();
			Phone.LogIn();
			// Takes the first result row, so the term must put the wanted customer first.
			Phone.Do("nav 1", "type etSearchTerm " + term, "search etSearchTerm", "item lvSearchResults 0");
		}

		// On screen: found, and neither it nor a view around it hidden.
		private static bool Shown(string id)
		{
			try
			{
				// Walks up the parent chain, and any view along it that is not Visible makes the
				// id count as hidden.
				for (var view = Device.Find(id); view != null; view = view.Parent as View)
					if (view.Visibility != ViewStates.Visible)
						return false;
				return true;
			}
			catch (ArgumentException)
			{
				// An id that Device.Find cannot resolve surfaces here and counts as not shown.
				return false;
			}
		}

		private static CustomerModel ServerCustomer(string lastName)
		{
			// Single throws on no match or several matches, so each test that adds a customer uses
			// its own last name.
			lock (StandIn.Lock)
				return Server.D.Customers.Single(c => c.LastName == lastName);
		}

		private static void AddCustomer(string lastName, string address, string city, string zip)
		{
			// Fills every form field, with the state and phone fixed, and taps Create.
			Phone.Do("type AddCustomer_FirstName Pat", "type AddCustomer_LastName " + lastName, "type AddCustomer_Address1 " + address, "type AddCustomer_City " + city, "type AddCustomer_State IL", "type EditText_Zip " + zip, "type EditText_Phone 217-555-0777", "tap AddCustomer_Create");
		}

		[Fact]
		public void CustomersSearchesOpensACustomerAndGoesBackToTheDispatches()
		{
			Phone.Start();
			Phone.LogIn();
			Phone.Do("tap Main_Customers", "type et_search foster", "search et_search");
			// Customers rows read "Last, First | address".
			Assert.Equal(new[] { "Foster, Eve | 5 Lake Shore Dr, Springfield, IL 62712" }, Rows("lv_search_view"));

			Phone.Do("item lv_search_view 0");
			Assert.Equal("CustomerDetailsView", Phone.Screen);
			Assert.Equal("Eve Foster", Phone.Text("customer_name"));

			// On the Customers screen the second navigation entry leads back to the board.
			Phone.Do("back", "nav 1");
			Assert.Equal("MainView", Phone.Screen);
		}

		[Fact]
		public void ACustomerAddedFromCustomersIsGeocodedAndOpens()
		{
			Phone.Start();
			Phone.LogIn();
			Phone.Do("tap Main_Customers", "tap CustomerSearch_Add");
			AddCustomer("Geocoded", "12 Oak St", "Springfield", "62704");

			Assert.Equal("CustomerDetailsView", Phone.Screen);
			Assert.Equal("Pat Geocoded", Phone.Text("customer_name"));
			// The server stores the geocoded coordinates as integers on the customer's single
			// location.
			var location = ServerCustomer("Geocoded").Locations.Single();
			Assert.Equal(39781700, location.Latitude);
			Assert.Equal(-89650100, location.Longitude);
		}

		[Fact]
		public void ACustomerWhoseAddressIsNotFoundIsSavedAtZeroOnceConfirmed()
		{
			Select("baker");
			Phone.Do("back", "tap CustomerSelect_Add");
			AddCustomer("Unfound", "1 Nowhere Rd", "Atlantis", "62000");
			Assert.Equal("The provided address could not be validated. Do you still wish to save?", Phone.Dialog);
			// Saying no keeps the form open and saves nothing on the server.
			Phone.Do("dialog no");
			Assert.Equal("AddCustomerView", Phone.Screen);
			lock (StandIn.Lock)
				Assert.DoesNotContain(Server.D.Customers, c => c.LastName == "Unfound");

			// Confirming on a second Create saves the customer at 0,0 and returns to
			// CustomerSelect showing it.
			Phone.Do("tap AddCustomer_Create", "dialog ok");
			Assert.Equal("CustomerSelectView", Phone.Screen);
			Assert.Equal("Pat Unfound", Phone.Text("customer_name"));
			var location = ServerCustomer("Unfound").Locations.Single();
			Assert.Equal(0, location.Latitude);
			Assert.Equal(0, location.Longitude);
		}

		[Fact]
		public void ACustomerWithoutANameIsRefused()
		{
			Phone.Start();
			Phone.LogIn();
			// Only an address is typed; after the first dialog is confirmed, the name check
			// refuses and the form stays open.
			Phone.Do("tap Main_Customers", "tap CustomerSearch_Add", "type AddCustomer_Address1 3 Pine St", "tap AddCustomer_Create", "dialog ok");
			Assert.Equal("AddCustomerView", Phone.Screen);
			Assert.Equal("A customer needs a name", Phone.Dialog);
		}

		[Fact]
		public void CustomerSelectSearchesRefreshesShowsACustomerAndGoesBack()
		{
			Select("baker");
			Assert.Equal("Alice Baker", Phone.Text("customer_name"));
			Assert.Equal("Yes", Phone.Text("CustomerDetail_Agreement"));
			// An unrestricted customer shows an empty status text.
			Assert.Equal("", Phone.Text("CustomerDetail_Status"));
			Assert.Equal(new[] { "Alice Baker | 217-555-0111 | alice@example.com | Call | E-mail | SMS" }, Rows("CustomerDetail_Contacts"));
			// The Select button stays hidden when CustomerSelect was opened from the board rather
			// than to pick a customer.
			Assert.False(Shown("CustomerSelect_Select"));

			Phone.Do("tap CustomerDetail_AllContacts");
			// All contacts lists both contacts; each row's first field before the bar is the name.
			Assert.Equal(new[] { "Alice Baker", "Tom Baker" }, Rows("CustomerDetail_Contacts").Select(r => r.Split('|')[0].Trim()));

			Phone.Do("tap CustomerSelect_BackToList");
			Assert.False(Shown("customer_name"));
			// Back to the list keeps the two earlier search results.
			Assert.Equal(2, Rows("lvSearchResults").Count);
			Phone.Do("type etSearchTerm dunn", "tap CustomerSelect_Refresh");
			Assert.Equal(new[] { "Dunn Hardware | 77 Maple Rd, Chatham, IL 62629" }, Rows("lvSearchResults"));

			// Back from a selected customer returns to the list within the same screen.
			Phone.Do("item lvSearchResults 0", "back");
			Assert.Equal("CustomerSelectView", Phone.Screen);
			Assert.True(Shown("lvSearchResults"));
			Phone.Do("nav 0");
			Assert.Equal("MainView", Phone.Screen);
		}

		[Fact]
		public void CustomerSelectHandsTheContactAndAddressesToThePhone()
		{
			Select("baker");
			Phone.Do("tap CustomerDetail_AllContacts", "item CustomerDetail_Contacts 1 call_button");
			// LastTask gives the last phone task as "Service.Method arguments".
			Assert.Equal("PhoneCall.MakePhoneCall Tom Baker 217-555-0112", LastTask());
			Phone.Do("item CustomerDetail_Contacts 1 email_button");
			Assert.Equal("Email.ComposeEmail to=tom@example.com cc= subject= body=", LastTask());
			Phone.Do("item CustomerDetail_Contacts 1 sms_button");
			Assert.Equal("SMS.SendSMS 217-555-0112 ", LastTask());
			Phone.Do("tap NavigateToCustomer");
			// The geo URI carries the address encoded, with %20 for spaces, %0A between street and
			// city and %2C for the comma.
			Assert.Equal("WebBrowser.ShowWebPage geo:0,0?q=12%20Oak%20St%0ASpringfield%2C%20IL%2062704", LastTask());

			// For the second location of the same customer, billing navigation gives the same
			// address as the first location.
			Phone.Do("back", "type etSearchTerm rental", "search etSearchTerm", "item lvSearchResults 0", "tap CustomerDetail_NavigateBilling");
			Assert.Equal("Baker Rental", Phone.Text("CustomerDetail_Location"));
			Assert.Equal("WebBrowser.ShowWebPage geo:0,0?q=12%20Oak%20St%0ASpringfield%2C%20IL%2062704", LastTask());
		}

		[Fact]
		public void CustomerSelectOpensTheCustomersDispatchQuoteAndHistory()
		{
			Select("baker");
			Phone.Do("tap CustomerDetail_AddDispatch");
			Assert.Equal("AddDispatchView", Phone.Screen);
			Assert.Equal("Baker, Alice", Phone.Text("AddDispatch_Customer"));
			// A dispatch begun from a customer has its customer field disabled.
			Assert.False(Device.Find("AddDispatch_Customer").Enabled);

			Phone.Do("back", "tap CustomerDetail_History");
			Assert.Equal("HistoryListView", Phone.Screen);
			Assert.Contains(Rows("History_List"), r => r.StartsWith("Invoice Invoice 5002"));

			Phone.Do("back", "tap CustomerDetail_AddQuote");
			// The new quote becomes the current invoicing object, carrying the customer and
			// location numbers and a generated invoice number.
			var quote = GarviLio.Core.Globals.MobileDispatches.CurrentMobileInvoicingBaseObject;
			Assert.Equal("100", quote.CustNo);
			Assert.Equal("1", quote.LocNo);
			Assert.False(string.IsNullOrEmpty(quote.Invoice));
		}

		[Fact]
		public void CustomerSelectPicksTheCustomerOfANewDispatch()
		{
			Phone.Start();
			Phone.LogIn();
			Phone.Do("menu menu_addnew", "tap AddDispatch_Customer");
			Assert.Equal("CustomerSelectView", Phone.Screen);
			// Opened to pick a customer for a new dispatch, the screen has no action bar
			// navigation list.
			Assert.Null(Android.App.ActivityHost.Current.ActionBar.NavigationAdapter);
			Phone.Do("type etSearchTerm dunn", "search etSearchTerm", "item lvSearchResults 0", "tap CustomerSelect_Select");
			Assert.Equal("AddDispatchView", Phone.Screen);
			Assert.Equal("Dunn Hardware", Phone.Text("AddDispatch_Customer"));
			// The map scheduling button appears once a customer is picked.
			Assert.Contains("[AddDispatch_ScheduleUsingMap]", Device.Describe());
		}

		[Fact]
		public void CreditRatingTaxCodeAndContactCountRestrictACustomer()
		{
			Select("hart");
			// This customer's credit rating shows in the status text and again as the dialog when
			// adding a dispatch.
			Assert.Equal("Credit rating prevents creating new dispatches", Phone.Text("CustomerDetail_Status"));
			Phone.Do("tap CustomerDetail_AddDispatch");
			Assert.Equal("Credit rating prevents creating new dispatches", Phone.Dialog);
			Phone.Do("dialog ok", "tap CustomerDetail_AddQuote");
			Assert.Equal("A quote cannot be added for a location without a tax code.", Phone.Dialog);
			Phone.Do("dialog ok", "tap CustomerDetail_EditContacts");
			// Contact editing shows Done but hides Add for this customer, and the same holds on
			// CustomerDetailsView below.
			Assert.True(Shown("CustomerDetail_DoneContacts"));
			Assert.False(Shown("CustomerDetail_AddContact"));
			Assert.Equal("CustomerSelectView", Phone.Screen);
			Phone.Do("back", "nav 0", "tap Main_Customers", "type et_search hart", "search et_search", "item lv_search_view 0", "tap CustomerDetail_EditContacts");
			Assert.Equal("CustomerDetailsView", Phone.Screen);
			Assert.False(Shown("CustomerDetail_AddContact"));
		}

		[Fact]
		public void SettingsThatForbidAddingCustomersAndDispatchesAreObeyed()
		{
			lock (StandIn.Lock)
				Server.D.Settings.AllowAddCustomer = Server.D.Settings.AllowAddDispatch = false;
			try
			{
				Select("foster");
				Phone.Do("tap CustomerDetail_AddDispatch");
				Assert.Equal("You are not permitted to add a new dispatch. Please contact your ESC system administrator.", Phone.Dialog);
				Phone.Do("dialog ok", "back", "tap CustomerSelect_Add");
				Assert.Equal("You are not permitted to add a new customer. Please contact your ESC system administrator.", Phone.Dialog);
				Phone.Do("dialog ok", "nav 0", "tap Main_Customers", "tap CustomerSearch_Add");
				// The Customers screen words its refusal differently from CustomerSelect.
				Assert.Equal("You are not permitted to add a new customer. Please contact your RENBEDOR system administrator.", Phone.Dialog);
				Assert.Equal("CustomersView", Phone.Screen);
			}
			finally
			{
				// Restored even when an assertion fails.
				lock (StandIn.Lock)
					Server.D.Settings.AllowAddCustomer = Server.D.Settings.AllowAddDispatch = true;
			}
		}

		[Fact]
		public void CustomerDetailsLoadsOnAppearAndRunsItsCommands()
		{
			Phone.Start();
			Phone.LogIn();
			// Touches the board at a fixed point, opening the details of the dispatch drawn there,
			// then its customer.
			Phone.Do("touch view1 31 552", "tap DispatchDetails_Customer");
			Assert.Equal("CustomerDetailsView", Phone.Screen);
			Assert.Equal("Alice Baker", Phone.Text("customer_name"));
			Assert.Equal("Yes", Phone.Text("CustomerDetail_Agreement"));

			Phone.Do("tap CustomerDetail_AllContacts", "item CustomerDetail_Contacts 1 sms_button");
			Assert.Equal("SMS.SendSMS 217-555-0112 ", LastTask());
			Phone.Do("tap CustomerDetail_NavigateBilling");
			Assert.Equal("WebBrowser.ShowWebPage geo:0,0?q=12%20Oak%20St%0ASpringfield%2C%20IL%2062704", LastTask());

			Phone.Do("tap CustomerDetail_AddDispatch");
			Assert.Equal("Baker, Alice", Phone.Text("AddDispatch_Customer"));
			Assert.False(Device.Find("AddDispatch_Customer").Enabled);
			Phone.Do("back", "tap CustomerDetail_Equipment");
			Assert.Equal("Carrier | 59SC5 | Furnace", Rows("CustomerEquipment_List")[0]);
			Phone.Do("back", "tap CustomerDetail_EditContacts", "item CustomerDetail_Contacts 0");
			Assert.Equal("CustomerContactView", Phone.Screen);
			Assert.Equal("Alice Baker", Phone.Text("CustomerContact_Name"));
		}

		[Fact]
		public void AContactIsEditedAndAnotherAdded()
		{
			Select("baker");
			Phone.Do("back", "tap CustomerSelect_Add");
			AddCustomer("Contacts", "2 Nowhere Rd", "Atlantis", "62000");
			// Confirms the unfound address, then edits the first contact and saves it.
			Phone.Do("dialog ok", "tap CustomerDetail_EditContacts", "item CustomerDetail_Contacts 0", "type CustomerContact_Name Pat Q. Contacts", "type EditText_Phone 217-555-0778", "tap CustomerContact_Save");
			Assert.Equal("CustomerSelectView", Phone.Screen);
			Assert.Equal(new[] { "Pat Q. Contacts | 217-555-0778 | Call | E-mail | SMS" }, Rows("CustomerDetail_Contacts"));

			Phone.Do("tap CustomerDetail_AddContact", "type CustomerContact_Name Sam Contacts", "type EditText_Phone 217-555-0779", "tap CustomerContact_Save", "tap CustomerDetail_DoneContacts", "tap CustomerDetail_AllContacts");
			Assert.Equal(new[] { "Pat Q. Contacts", "Sam Contacts" }, Rows("CustomerDetail_Contacts").Select(r => r.Split('|')[0].Trim()));
			var contacts = ServerCustomer("Contacts").Locations.Single().Contacts;
			// The server holds both contacts in order, with the edited name and number.
			Assert.Equal(new[] { "Pat Q. Contacts 217-555-0778", "Sam Contacts 217-555-0779" }, contacts.Select(c => c.Name + " " + c.Number));
		}

		[Fact]
		public void CustomerAgreementListsTheActiveAgreementsAndShowsOne()
		{
			Select("dunn");
			Phone.Do("tap CustomerDetail_Agreements");
			// A customer without active agreements gets an empty list; the two backs leave the
			// agreements and the selected customer.
			Assert.Empty(Rows("CustomerAgreement_List"));

			Phone.Do("back", "back", "type etSearchTerm alice", "search etSearchTerm", "item lvSearchResults 0", "tap CustomerDetail_Agreements");
			// Agreement rows read "number | name".
			Assert.Equal("1 | Comfort Club", Rows("CustomerAgreement_List")[0]);
			Phone.Do("item CustomerAgreement_List 0");
			Assert.Equal("Two visits a year.", Phone.Text("CustomerAgreement_Notes"));
			// Showing an agreement hides the list, and Close swaps them back.
			Assert.False(Shown("CustomerAgreement_List"));
			Phone.Do("tap CustomerAgreement_Close");
			Assert.False(Shown("CustomerAgreement_Notes"));
			Assert.True(Shown("CustomerAgreement_List"));
		}

		[Fact]
		public void CustomerEquipmentListsShowsOneAndFetchesTheSettingsOnce()
		{
			// The flag is static and outlives a test, so it is cleared to make this test's first
			// open fetch the settings.
			CustomerEquipmentViewModelBase.DidRefreshedEquipmentSettings = false;
			Select("alice");
			Phone.Do("tap CustomerDetail_Equipment");
			Assert.Equal(new[] { "Carrier | 59SC5 | Furnace", "Trane | XR14 | AC" }, Rows("CustomerEquipment_List").Take(2));
			// The fetched settings give the first custom field its title.
			Assert.Equal("Filter size", Phone.ViewModel<CustomerEquipmentViewModel>().EquipmentSettings.CustomField1Title);

			Phone.Do("item CustomerEquipment_List 1");
			Assert.Equal("Trane XR14", Phone.Text("CustomerEquipment_Name"));
			Assert.Equal("T7654321", Phone.Text("CustomerEquipment_Serial"));
			Phone.Do("tap CustomerEquipment_Close");
			Assert.False(Shown("CustomerEquipment_Name"));

			// With the saved settings file deleted and the flag already set, reopening fetches
			// nothing, so the title is null.
			File.Delete(Path.Combine(Phone.Folder, "files", "EquipmentSettings.xml"));
			Phone.Do("back", "tap CustomerDetail_Equipment");
			Assert.Null(Phone.ViewModel<CustomerEquipmentViewModel>().EquipmentSettings.CustomField1Title);
		}

		[Fact]
		public void CustomerDocumentsOpenInTheImageViewerOrTheDocumentDisplayerUnlessArchived()
		{
			Select("dunn");
			Phone.Do("tap CustomerDetail_Documents");
			// A png opens in the image viewer titled with its file name; an archived pdf is
			// refused with a dialog.
			Assert.Equal(new[] { "Unit.png", "Old contract.pdf" }, Rows("CustomerDocuments_List").Take(2));
			Phone.Do("item CustomerDocuments_List 0");
			Assert.Equal("ImageViewerView", Phone.Screen);
			Assert.Equal("Unit.png", Android.App.ActivityHost.Current.Title);

			Phone.Do("back", "item CustomerDocuments_List 1");
			Assert.Equal("The specified document has been archived.  It must be restored to the database before accessing it.", Phone.Dialog);

			Phone.Do("dialog ok", "back", "back", "type etSearchTerm alice", "search etSearchTerm", "item lvSearchResults 0", "tap CustomerDetail_Documents", "item CustomerDocuments_List 0");
			Assert.Equal("CustomerDocumentListView", Phone.Screen);
			// A text document goes to DocumentDisplayer with its type and size while the list
			// screen stays.
			Assert.Equal("DocumentDisplayer.DisplayDocument txt 28 bytes", LastTask());
		}
	}
}
