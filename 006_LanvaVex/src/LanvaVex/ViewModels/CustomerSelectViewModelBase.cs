/*
 * Runs a customer lookup screen. A search term goes to the customer list call and fills
 * SearchResults. Picking a result loads that customer, either by a single load for older servers
 * or as a bundle, stores it as the global current customer and persists it, then builds the detail
 * view from that stored copy. The detail view shows the location's contacts, its agreement status
 * and its actions. _custNo and _locNo hold the last selection and feed the later reload, dispatch
 * and selection steps. Navigation is left to subclasses through empty virtual methods, and
 * InEditMode decides whether contact edits are allowed and whether the view reloads when it
 * appears.
 */
using RestControllers = NorlaVo.RestControllers;
using GarviLio.Core;
using PritaBex.Models;
using LanvaVex.Controllers;
using LanvaVex.Models;
using SolveTia;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Plugins.WebBrowser;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanvaVex.ViewModels
{
    /// <summary>
    /// Holds both the search list and the detail state for one selected customer location.
    /// ShowDetail switches between the two, and subclasses supply navigation by overriding the
    /// empty virtual NavigateInto methods.
    /// </summary>
    public class CustomerSelectViewModelBase : RenbedorViewModel
    {
        /// <summary>
        /// Used by DoSelectCustomerCommand to publish the selection; the other commands resolve the
        /// messenger from Mvx instead.
        /// </summary>
        private readonly IMvxMessenger _messenger;
        /// <summary>
        /// Customer and location numbers of the last selection. ShowCustomerDetails writes them,
        /// and the appear reload, AddDispatchCommand and DoSelectCustomerCommand read them.
        /// </summary>
        public string _custNo { get; set; }
        public string _locNo { get; set; }

        /// <summary>
        /// Where navigation came from; Start turns AddDispatch into FromCreateDispatch.
        /// </summary>
        public enum NavigatedFromEnum
        {
            Main = 0,
            AddDispatch = 1,
        }

        /// <summary>
        /// Any exception here, including one from reading the mobile settings, is sent to App
        /// Center crash tracking instead of failing construction. ShowPrices is read only once, at
        /// construction.
        /// </summary>
        public CustomerSelectViewModelBase(IMvxMessenger messenger)
        {
            try
            {
                _messenger = messenger;
                ShowPrices = GarviLio.Core.Globals.MobileSettings.ShowPrices;
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Navigation parameter hook; MvvmCross calls Init with navFrom before Start, so Start can
        /// read NavigatedFrom.
        /// </summary>
        public void Init(NavigatedFromEnum navFrom)
        {
            NavigatedFrom = navFrom;
        }

        public override void Start()
        {
            base.Start();

            // Only AddDispatch sets the flag; coming from Main leaves it at its false default.
            if (NavigatedFrom == NavigatedFromEnum.AddDispatch)
            {
                FromCreateDispatch = true;
            }
        }

        #region Command Stuff
        /// <summary>
        /// Runs when the view appears. A pending CustomerDetails request from
        /// CustomersViewModelBase is handled first and opens that customer. Otherwise the view
        /// reloads only when it comes back with InEditMode still true, so contact edits made on
        /// another screen show up.
        /// </summary>
        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    try
                    {
                        if (CustomersViewModelBase.NavigateOnAppearsAction == CustomersViewModelBase.NavigateOnAppearsEnum.CustomerDetails)
                        {
                            // Reset before executing, so a later appear does not reopen the same
                            // customer.
                            CustomersViewModelBase.NavigateOnAppearsAction = CustomersViewModelBase.NavigateOnAppearsEnum.None;
                            CustomerLocationListModel m = new CustomerLocationListModel { CustNo = CustomersViewModelBase.NavigateOnAppearCustNo, LocNo = CustomersViewModelBase.NavigateOnAppearLocNo };
                            // Goes through the same path as a tap in the search list.
                            CustomerSelectedCommand.Execute(m);
                            return;
                        }

                        // see if we are coming back after an edit or not
                        if (InEditMode == false)
                            return;

                        // IsBusy is cleared after the inner try, whether the reload succeeds or
                        // shows an error.
                        this.IsBusy = true;

                        try
                        {
                            string ServerRESTVersion = RestControllers.RestBaseController.ConnectionServerVersion;

                            // When the server version compares negatively against 14.0.1, the
                            // older Load call is used and the bundle is built here from the
                            // customer and its credit rating object. An empty version string, or
                            // any other result, uses LoadBundle.
                            if (!String.IsNullOrEmpty(ServerRESTVersion) && ESCVersionController.compareVersion(ServerRESTVersion, "14.0.1") < 0)
                            {
                                this.Model = await RestControllers.CustomerController.Load(_custNo, _locNo);
                                this.Bundle = new CustomerLocationBundleModel { Customer = this.Model, CreditRating = this.Model.CreditRatingObject };
                            }
                            else
                            {
                                this.Bundle = await RestControllers.CustomerController.LoadBundle(_custNo, _locNo);
                                this.Model = this.Bundle.Customer;
                            }

                            // The bundle becomes the app-wide current customer and is persisted
                            // before the location lookup, so it stays stored even if a later step
                            // fails.
                            Globals.MobileDispatches.CurrentCustomer = this.Bundle;
                            await Globals.PersistMobileDispatches();

                            // Picks the first location whose LocNo equals the remembered _locNo.
                            LocationModel = Model.Locations.FirstOrDefault(x => x.LocNo == _locNo);

                            // Each contact is wrapped for display. The full list is kept in
                            // AllLocationContacts, so the toggle can switch between one contact
                            // and all of them without reloading.
                            var contactModels = new ObservableCollection<LocationContactWrapper>();

                            foreach (var c in LocationModel.Contacts)
                            {
                                var wrapped = new LocationContactWrapper(c);
                                contactModels.Add(wrapped);
                            }

                            // save the original ones off for when they are unfiltered
                            AllLocationContacts = contactModels;

                            // Keeps the user's current expand state. With ShowAllContacts true the
                            // whole list is shown; otherwise only the first contact is shown, or
                            // an empty list when the location has no contacts.
                            if (ShowAllContacts)
                                LocationContacts = contactModels;
                            else
                            {
                                // initially we only want the first contact
                                if (contactModels.Count > 0)
                                    LocationContacts = new ObservableCollection<LocationContactWrapper> { contactModels[0] };
                                else
                                    LocationContacts = new ObservableCollection<LocationContactWrapper>();
                            }

                            // CanAddNewContact depends on AllLocationContacts.Count, and the
                            // AllLocationContacts setter does not raise this change itself.
                            RaisePropertyChanged(() => CanAddNewContact);
                        }
                        catch (Exception e)
                        {
                            // Load errors are shown to the user; the outer catch only reports
                            // exceptions to crash tracking.
                            DisplayError(e.Message);
                        }

                        IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                    }
                });
            }
        }

        private string m_SearchTerm;
        /// <summary>
        /// Passed unchanged to CustomerController.List by both search and refresh.
        /// </summary>
        public string SearchTerm
        {
            get
            {
                return m_SearchTerm;
            }
            set
            {
                m_SearchTerm = value;
                RaisePropertyChanged(() => SearchTerm);
            }
        }

        /// <summary>
        /// Starts as an empty collection, so IsResultsListEmpty is true and bindings have a list
        /// before the first search.
        /// </summary>
        private ObservableCollection<CustomerLocationListModel> m_SearchResults = new ObservableCollection<CustomerLocationListModel>();
        public ObservableCollection<CustomerLocationListModel> SearchResults
        {
            get
            {
                return m_SearchResults;
            }
            // Replacing the collection also raises IsResultsListEmpty, because that property is
            // computed from it.
            set
            {
                m_SearchResults = value;
                RaisePropertyChanged(() => SearchResults);
                RaisePropertyChanged(() => IsResultsListEmpty);
            }
        }

        /// <summary>
        /// True for a null or empty result list; false once at least one result is present.
        /// </summary>
        public bool IsResultsListEmpty
        {
            get
            {
                if (m_SearchResults == null)
                    return true;

                if (m_SearchResults.Count == 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Guard flag for refresh. DoSearch also checks it, so a search does not start while a
        /// refresh is running.
        /// </summary>
        private bool isRefreshBusy = false;


        public bool IsRefreshBusy
        {
            get
            {
                return this.isRefreshBusy;
            }
            set
            {
                this.isRefreshBusy = value;
                RaisePropertyChanged(() => IsRefreshBusy);
            }
        }

        /// <summary>
        /// A new command object is built on each get; each execution starts DoSearch without
        /// awaiting it.
        /// </summary>
        public ICommand SearchCommand
        {
            get
            {
                return new MvvmCross.Core.ViewModels.MvxCommand(() => DoSearch());
            }
        }

        /// <summary>
        /// A tap is ignored while a refresh is in progress. The field is set directly, and
        /// IsRefreshBusy is raised once, after DoRefresh finishes.
        /// </summary>
        public ICommand RefreshCustomerListCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    if (this.isRefreshBusy)
                        return;

                    this.isRefreshBusy = true;

                    await DoRefresh();

                    this.isRefreshBusy = false;
                    RaisePropertyChanged(() => IsRefreshBusy);

                });
            }
        }

        /// <summary>
        /// Runs the same query as DoSearch but leaves IsSearchBusy alone. A null list from List
        /// keeps the previous results, and an exception sets the error text and also keeps them.
        /// </summary>
        private async Task DoRefresh()
        {
            // Clears any previous error text before the request.
            SetErrorText("");

            try
            {
                List<CustomerLocationListModel> customers = await RestControllers.CustomerController.List(SearchTerm);

                if (customers != null)
                    SearchResults = new ObservableCollection<CustomerLocationListModel>(customers);
            }
            catch (Exception e)
            {
                SetErrorText(e.Message);
            }

            RaisePropertyChanged(() => IsResultsListEmpty);
        }

        private bool _isSearchBusy = false;

        public bool IsSearchBusy
        {
            get
            {
                return this._isSearchBusy;
            }
            set
            {
                this._isSearchBusy = value;
                RaisePropertyChanged(() => IsSearchBusy);
            }
        }

        /// <summary>
        /// async void so the command can start it without awaiting; exceptions from List are caught
        /// inside. For example, while a refresh runs isRefreshBusy is true, so the search returns
        /// at once without touching IsSearchBusy.
        /// </summary>
        private async void DoSearch()
        {
            if (isRefreshBusy) return;
            IsSearchBusy = true;

            SetErrorText("");

            try
            {
                List<CustomerLocationListModel> customers = await RestControllers.CustomerController.List(SearchTerm);

                if (customers != null)
                    SearchResults = new ObservableCollection<CustomerLocationListModel>(customers);
            }
            catch (Exception e)
            {
                SetErrorText(e.Message);
            }

            RaisePropertyChanged(() => IsResultsListEmpty);
            IsSearchBusy = false;
        }

        /// <summary>
        /// Receives the tapped CustomerLocationListModel as the command parameter.
        /// </summary>
        public ICommand CustomerSelectedCommand
        {
            get
            {
                return new MvvmCross.Core.ViewModels.MvxCommand<CustomerLocationListModel>((m) => ShowCustomerDetails(m));
            }
        }

        /// <summary>
        /// Loads the chosen location's customer data, makes it the global current customer, stores
        /// its numbers, then opens the detail view. NavigateIntoCustomerDetailsCommand reads the
        /// customer back through Globals.GetCurrentCustomer, so the store and persist steps must
        /// finish before it runs.
        /// </summary>
        public async void ShowCustomerDetails(CustomerLocationListModel m)
        {
            this.IsBusy = true;
            StatusText = "";

            try
            {
                // Called before any customer data is loaded for the new selection.
                RestControllers.AgreementController.CancelTransaction();
                string ServerRESTVersion = RestControllers.RestBaseController.ConnectionServerVersion;

                // Uses the same version split as the appear reload: a negative comparison against
                // 14.0.1 builds the bundle from Load, and otherwise LoadBundle supplies it.
                if (!String.IsNullOrEmpty(ServerRESTVersion) && ESCVersionController.compareVersion(ServerRESTVersion, "14.0.1") < 0)
                {
                    this.Model = await RestControllers.CustomerController.Load(m.CustNo, m.LocNo);
                    this.Bundle = new CustomerLocationBundleModel { Customer = this.Model, CreditRating = this.Model.CreditRatingObject };
                }
                else
                {
                    this.Bundle = await RestControllers.CustomerController.LoadBundle(m.CustNo, m.LocNo);
                    this.Model = this.Bundle.Customer;
                }

                Globals.MobileDispatches.CurrentCustomer = this.Bundle;
                await Globals.PersistMobileDispatches();

                // Stored only after a successful load, so a failed load leaves the previous
                // numbers in place.
                _custNo = m.CustNo;
                _locNo = m.LocNo;

                NavigateIntoCustomerDetailsCommand.Execute(null);
            }
            catch (Exception e)
            {
                DisplayError(e.Message);
            }

            // Cleared whether the load succeeded or failed.
            this.IsBusy = false;
        }

        /// <summary>
        /// When the AllowAddCustomer setting is false, a Security dialog with an empty OK action is
        /// published and no navigation happens.
        /// </summary>
        public ICommand AddCustomerCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (Globals.MobileSettings.AllowAddCustomer == false)
                    {
                        Mvx.Resolve<IMvxMessenger>().Publish<PritaBex.Models.DialogMessage>(new PritaBex.Models.DialogMessage(this)
                        {
                            Title = "Security",
                            Message = "You are not permitted to add a new customer. Please contact your ESC system administrator.",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () => { }
                        });
                        return;
                    }

                    NavigateIntoAddCustomer();
                });
            }
        }

        /// <summary>
        /// Closes this view model; GoBackToDispatchesCommand does the same.
        /// </summary>
        public ICommand DispatchListCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Close(this);
                });
            }
        }

        /// <summary>
        /// Builds the detail state from the stored current customer, so it reflects what
        /// ShowCustomerDetails persisted. Contacts are collapsed to the first one, edit mode is
        /// switched off, and the agreement lookup runs last.
        /// </summary>
        public ICommand NavigateIntoCustomerDetailsCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    // Set on the field, so no change is announced here. ActiveAgreementAvailable
                    // is set false further down, which blanks ActiveAgreementText until the lookup
                    // returns.
                    m_ActiveAgreement = false;
                    Bundle = Globals.GetCurrentCustomer();
                    Model = Bundle.Customer;

                    // Only shows a status warning; AddDispatchCommand blocks the action with a
                    // dialog.
                    if (Model.CreditRatingObject != null && Model.CreditRatingObject.RestrictDispatch == true)
                        StatusText = "Credit rating prevents creating new dispatches";

                    LocationModel = Model.Locations.FirstOrDefault(x => x.LocNo == _locNo);

                    var contactModels = new ObservableCollection<LocationContactWrapper>();

                    foreach (var c in LocationModel.Contacts)
                    {
                        var wrapped = new LocationContactWrapper(c);
                        contactModels.Add(wrapped);
                    }

                    // Unlike the appear reload, opening a customer always collapses the contacts.
                    ShowAllContacts = false;
                    AllLocationContacts = contactModels;

                    // initially we only want the first contact
                    if (contactModels.Count > 0)
                        LocationContacts = new ObservableCollection<LocationContactWrapper> { contactModels[0] };
                    else
                        LocationContacts = new ObservableCollection<LocationContactWrapper>();

                    // Leaves contact edit mode, so the appear reload does not run for this
                    // customer until editing is switched on.
                    InitializeContactEditing();
                    ShowDetail = true;
                    ActiveAgreementAvailable = false;

                    // If HasActiveAgreement throws, the error is swallowed and
                    // ActiveAgreementAvailable stays false, so ActiveAgreementText shows an empty
                    // string rather than Yes or No.
                    try
                    {
                        ActiveAgreement = await RestControllers.AgreementController.HasActiveAgreement(Model.CustNo, LocationModel.LocNo);
                        ActiveAgreementAvailable = true;
                    }
                    catch
                    {
                    }
                });
            }
        }

        /// <summary>
        /// Empty hooks that platform subclasses override to perform the navigation.
        /// </summary>
        public virtual void NavigateIntoAddCustomer()
        {
        }

        public virtual void NavigateIntoDefaultView()
        {
        }

        /* show below detail */

        private bool m_ActiveAgreementAvailable = false;
        /// <summary>
        /// Both this setter and the ActiveAgreement setter raise ActiveAgreementText, which is
        /// derived from the two values.
        /// </summary>
        public bool ActiveAgreementAvailable
        {
            get
            {
                return m_ActiveAgreementAvailable;
            }
            set
            {
                m_ActiveAgreementAvailable = value;
                RaisePropertyChanged(() => ActiveAgreementAvailable);
                RaisePropertyChanged(() => ActiveAgreementText);
            }
        }

        private bool m_ActiveAgreement = false;
        public bool ActiveAgreement
        {
            get
            {
                return m_ActiveAgreement;
            }
            set
            {
                m_ActiveAgreement = value;
                RaisePropertyChanged(() => ActiveAgreement);
                RaisePropertyChanged(() => ActiveAgreementText);
            }
        }

        /// <summary>
        /// For example, available false gives an empty string, and available true with
        /// ActiveAgreement false gives No.
        /// </summary>
        public string ActiveAgreementText
        {
            get
            {
                if (!ActiveAgreementAvailable)
                    return "";

                return ActiveAgreement ? "Yes" : "No";
            }
        }

        private CustomerLocationModel m_LocationModel;
        /// <summary>
        /// The setter also raises CanEditContact so bound edit controls re-evaluate.
        /// </summary>
        public CustomerLocationModel LocationModel
        {
            get
            {
                return m_LocationModel;
            }
            set
            {
                m_LocationModel = value;
                RaisePropertyChanged(() => LocationModel);
                RaisePropertyChanged(() => CanEditContact);
            }
        }

        private CustomerModel m_Model;
        public CustomerModel Model
        {
            get
            {
                return m_Model;
            }
            set
            {
                m_Model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        private CustomerLocationBundleModel m_Bundle;
        public CustomerLocationBundleModel Bundle
        {
            get
            {
                return m_Bundle;
            }
            set
            {
                m_Bundle = value;
                RaisePropertyChanged(() => Bundle);
            }
        }

        /// <summary>
        /// The list the view binds to. It is either a one-item collection holding the first contact
        /// or, when expanded, the same instance as AllLocationContacts.
        /// </summary>
        private ObservableCollection<LocationContactWrapper> m_LocationContacts = new ObservableCollection<LocationContactWrapper>();
        public ObservableCollection<LocationContactWrapper> LocationContacts
        {
            get
            {
                return m_LocationContacts;
            }
            set
            {
                m_LocationContacts = value;
                RaisePropertyChanged(() => LocationContacts);
            }
        }

        private bool _fromCreateDispatch = false;

        public bool FromCreateDispatch
        {
            get
            {
                return _fromCreateDispatch;
            }
            set
            {
                _fromCreateDispatch = value;
                RaisePropertyChanged(() => FromCreateDispatch);
            }
        }

        private bool _showAllContacts = false;
        private ObservableCollection<LocationContactWrapper> m_AllLocationContacts = new ObservableCollection<LocationContactWrapper>();

        /// <summary>
        /// The full wrapped contact list of the current location; LocationContacts is either all of
        /// it or just its first item.
        /// </summary>
        public ObservableCollection<LocationContactWrapper> AllLocationContacts
        {
            get
            {
                return m_AllLocationContacts;
            }
            set
            {
                m_AllLocationContacts = value;
                RaisePropertyChanged(() => AllLocationContacts);
            }
        }

        /// <summary>
        /// Setting the current value does nothing and raises no change.
        /// </summary>
        public bool ShowAllContacts
        {
            get
            {
                return _showAllContacts;
            }
            set
            {
                if (value == _showAllContacts)
                    return;

                _showAllContacts = value;
                RaisePropertyChanged(() => ShowAllContacts);
            }
        }

        /// <summary>
        /// The toggle is hidden while editing or when there are fewer than two contacts. For
        /// example, 1 contact gives false, and 3 contacts outside edit mode give true.
        /// </summary>
        public bool ShowToggle
        {
            get
            {
                if (InEditMode == true || AllLocationContacts.Count < 2)
                    return false;

                return true;
            }
        }

        private MvxCommand toggleShowAllContactsCommand;
        /// <summary>
        /// Created once and cached, unlike most commands here, which are rebuilt on each get.
        /// </summary>
        public MvxCommand ToggleShowAllContactsCommand
        {
            get
            {
                toggleShowAllContactsCommand = toggleShowAllContactsCommand ?? new MvxCommand(DoToggleShowAllContactsCommand);
                return toggleShowAllContactsCommand;
            }
        }

        /// <summary>
        /// Collapsing with no contacts leaves LocationContacts unchanged; expanding shares the
        /// AllLocationContacts instance.
        /// </summary>
        private void DoToggleShowAllContactsCommand()
        {
            if (ShowAllContacts == true)
            {
                ShowAllContacts = false;
                // initially we only want the first contact
                if (AllLocationContacts.Count > 0)
                {
                    LocationContacts = new ObservableCollection<LocationContactWrapper> { AllLocationContacts[0] };
                }
            }
            else
            {
                ShowAllContacts = true;
                LocationContacts = AllLocationContacts;
            }
        }

        private MvxCommand selectCustomerCommand;
        public MvxCommand SelectCustomerCommand
        {
            get
            {
                selectCustomerCommand = selectCustomerCommand ?? new MvxCommand(DoSelectCustomerCommand);
                return selectCustomerCommand;
            }
        }

        /// <summary>
        /// Publishes a CustomerSelectedMessage with the remembered numbers, passing _locNo before
        /// _custNo, then closes this view model.
        /// </summary>
        private void DoSelectCustomerCommand()
        {
            var messageUtility = new CustomerSelectedMessage(this, true, _locNo, _custNo);
            _messenger.Publish(messageUtility);

            Close(this);
        }

        /// <summary>
        /// This and the next navigation commands pass the loaded customer number and location
        /// number to the virtual hooks.
        /// </summary>
        public ICommand NavigateIntoCustomerAgreementListCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    NavigateIntoCustomerAgreementList(Model.CustNo, LocationModel.LocNo);
                });
            }
        }

        /// <summary>
        /// Ignored while IsBusy is set, so it cannot start during a load.
        /// </summary>
        public ICommand NavigateIntoCustomerEquipmentListCommand
        {
            get
            {
                return new MvvmCross.Core.ViewModels.MvxCommand(() =>
                {
                    if (this.IsBusy)
                        return;

                    NavigateIntoCustomerEquipmentList(Model.CustNo, LocationModel.LocNo);
                });
            }
        }

        public ICommand GoToDocumentListCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    NavigateIntoCustomerDocumentList(Model.CustNo, LocationModel.LocNo);
                });
            }
        }

        /// <summary>
        /// Checks run in this order: a loaded Model, then the AllowAddDispatch setting, then the
        /// credit rating's RestrictDispatch flag. The first failing check stops the command, and
        /// the last two show a dialog. The hook receives the last selected _custNo and _locNo.
        /// </summary>
        public ICommand AddDispatchCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (Model == null)
                        return;

                    IMvxMessenger messenger = Mvx.Resolve<IMvxMessenger>();

                    if (Globals.MobileSettings.AllowAddDispatch == false)
                    {
                        messenger.Publish<DialogMessage>(new DialogMessage(this)
                        {
                            Title = "Security",
                            Message = "You are not permitted to add a new dispatch. Please contact your ESC system administrator.",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () => { }
                        });
                        return;
                    }

                    if (Model.CreditRatingObject != null)
                    {
                        if (Model.CreditRatingObject.RestrictDispatch == true)
                        {
                            messenger.Publish<DialogMessage>(new DialogMessage(this)
                            {
                                Title = "Restricted",
                                Message = "Credit rating prevents creating new dispatches",
                                Buttons = DialogMessage.Style.Ok,
                                OkAction = () => { }
                            });
                            return;
                        }
                    }

                    NavigateIntoAddDispatchViewModel(_custNo, _locNo, AddDispatchViewModelBase.NavigatedFromEnum.CustomerDetail);
                });
            }
        }

        /// <summary>
        /// Refuses a location with no tax code before any server call. On success the pre-added
        /// quote becomes the current invoicing object and is persisted. Navigation then uses
        /// Invoice from the local quote object that was sent to PreAddQuote, not from addedQuote.
        /// </summary>
        public ICommand AddQuoteCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    if (Model == null)
                        return;

                    if (string.IsNullOrEmpty(LocationModel.TaxCode))
                    {
                        Mvx.Resolve<IMvxMessenger>().Publish<DialogMessage>(new DialogMessage(this)
                        {
                            Title = "Ok",
                            Message = "A quote cannot be added for a location without a tax code.",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () => { }
                        });

                        return;
                    }

                    // Cleared after the try, whether the quote was added or an error was shown.
                    IsBusy = true;

                    try
                    {
                        MobileQuote quote = CreateQuoteFromCustomer(this.Bundle.Customer, LocationModel);
                        MobileQuote addedQuote = await RestControllers.QuoteController.PreAddQuote(quote);
                        Globals.MobileDispatches.CurrentMobileInvoicingBaseObject = addedQuote;
                        await Globals.PersistMobileDispatches();

                        NavigateIntoQuoteEditDetailsViewModel(quote.Invoice);
                    }
                    catch (Exception e)
                    {
                        DisplayError(e.Message);
                    }

                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Copies the customer number, terms and discount, plus the location number and name, into
        /// a new MobileQuote; Discount is cast to double.
        /// </summary>
        private MobileQuote CreateQuoteFromCustomer(CustomerModel customer, CustomerLocationModel location)
        {
            MobileQuote quote = new MobileQuote();
            quote.CustNo = customer.CustNo;
            quote.LocNo = location.LocNo;
            quote.LocName = location.Name;

            quote.Terms = customer.Terms;
            quote.Discount = (double)customer.Discount;

            // for the email choose the first valid location contact
            foreach (var contact in location.Contacts)
            {
                if (!string.IsNullOrEmpty(contact.Email))
                {
                    quote.DefaultInvoiceEmail = contact.Email;
                    break;
                }
            }

            return quote;
        }

        /// <summary>
        /// The web browser plugin is loaded before IMvxWebBrowserTask is resolved, because the
        /// resolve depends on the plugin's registration. The page address is built by
        /// MapURLController from the location's formatted address.
        /// </summary>
        public ICommand NavigateCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    MvvmCross.Plugins.WebBrowser.PluginLoader.Instance.EnsureLoaded();
                    Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage(MapURLController.MapURL(LocationModel.Address.FormattedAddress));
                });
            }
        }

        /// <summary>
        /// Ignored while IsBusy is set; otherwise it opens history for the loaded customer and
        /// location.
        /// </summary>
        public ICommand OpenHistoryListCommand
        {
            get
            {
                return new MvvmCross.Core.ViewModels.MvxCommand(() =>
                {
                    if (this.IsBusy)
                        return;

                    NavigateIntoHistoryListViewModel(Model.CustNo, LocationModel.LocNo);
                });
            }
        }

        /// <summary>
        /// Only hides the detail view; the search results and the loaded customer stay in memory.
        /// </summary>
        public ICommand GoBackToList
        {
            get
            {
                return new MvvmCross.Core.ViewModels.MvxCommand(() =>
                {
                    ShowDetail = false;
                    return;
                });
            }
        }

        public ICommand GoBackToDispatchesCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Close(this);
                });
            }
        }

        public virtual void NavigateIntoCustomerAgreementList(string custNo, string locNo)
        {
        }

        public virtual void NavigateIntoCustomerEquipmentList(string custNo, string locNo)
        {
        }

        public virtual void NavigateIntoCustomerDocumentList(string CustNo, string LocNo)
        {
        }

        public virtual void NavigateIntoHistoryListViewModel(string CustNo, string LocNo)
        {
        }

        public virtual void NavigateIntoQuoteEditDetailsViewModel(string QuoteID)
        {
        }

        public virtual void NavigateIntoAddDispatchViewModel(string CustNo, string LocNo, AddDispatchViewModelBase.NavigatedFromEnum NavFrom)
        {
        }

        /// <summary>
        /// Called whenever a customer is opened, so each customer starts outside edit mode.
        /// </summary>
        private void InitializeContactEditing()
        {
            InEditMode = false;
        }

        private bool m_bInEditMode = false;
        /// <summary>
        /// The setter raises every property derived from edit mode.
        /// </summary>
        public bool InEditMode
        {
            get { return m_bInEditMode; }
            set
            {
                m_bInEditMode = value;
                RaisePropertyChanged(() => InEditMode);
                RaisePropertyChanged(() => CanEditContact);
                RaisePropertyChanged(() => ShowToggle);
                RaisePropertyChanged(() => CanAddNewContact);
            }
        }

        /// <summary>
        /// Requires edit mode, a location and fewer than six contacts. For example, 5 contacts give
        /// true, and a sixth makes the count 6 and returns false.
        /// </summary>
        public bool CanAddNewContact
        {
            get
            {
                if (InEditMode == false) return false;
                if (LocationModel == null) return false;
                if (AllLocationContacts.Count >= 6) return false;
                return true;
            }
        }

        /// <summary>
        /// Editing can start only when not already editing and the AllowEditContacts setting is
        /// true.
        /// </summary>
        public bool CanEditContact
        {
            get
            {
                if (InEditMode == true) return false;
                if (Globals.MobileSettings.AllowEditContacts == false) return false;
                return true;
            }
        }

        /// <summary>
        /// This command and DoneContactEditingModeCommand return early when the mode already
        /// matches, so setting it again raises nothing.
        /// </summary>
        public ICommand SwitchToContactEditingModeCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (InEditMode == true) return;
                    this.InEditMode = true;
                });
            }
        }

        public ICommand DoneContactEditingModeCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (InEditMode == false) return;
                    this.InEditMode = false;
                });
            }
        }

        /// <summary>
        /// Ignored outside edit mode. The edit screen gets no parameters; the location and the
        /// wrapped contact's model are passed to it through Globals.
        /// </summary>
        public ICommand ContactSelectedForEditCommand
        {
            get
            {
                return new MvxCommand<LocationContactWrapper>((m) =>
                {
                    if (InEditMode == false)
                        return;

                    Globals.SetCurrentCustomerLocation(this.LocationModel);
                    Globals.SetCurrentCustomerLocationContact(m.Model);

                    NavigateIntoEditContact();
                });
            }
        }

        /// <summary>
        /// The command parameter is ignored. A new contact with OperationState Add, GeneralTask
        /// true and BillingTask false becomes the current contact. CanAddNewContact already covers
        /// edit mode and a null location, so the extra checks repeat them.
        /// </summary>
        public ICommand AddContactCommand
        {
            get
            {
                return new MvxCommand<CustomerLocationContactModel>((a) =>
                {
                    if (InEditMode == false)
                        return;

                    if (CanAddNewContact == false)
                        return;

                    if (LocationModel == null)
                        return;

                    CustomerLocationContactModel cm = new CustomerLocationContactModel();
                    cm.OperationState = SolveTia.Models.BaseModel.OperationStateEnum.Add;
                    cm.GeneralTask = true;
                    cm.BillingTask = false;

                    Globals.SetCurrentCustomerLocation(this.LocationModel);
                    Globals.SetCurrentCustomerLocationContact(cm);

                    NavigateIntoEditContact();
                });
            }
        }

        public virtual void NavigateIntoEditContact()
        {
        }

        private bool _showDetail;

        /// <summary>
        /// Setting the current value does nothing and raises no change.
        /// </summary>
        public bool ShowDetail
        {
            get
            {
                return _showDetail;
            }
            set
            {
                if (_showDetail == value)
                    return;

                _showDetail = value;
                RaisePropertyChanged(() => ShowDetail);
            }
        }

        /// <summary>
        /// Stays at Main (0) when Init is not called.
        /// </summary>
        private NavigatedFromEnum _navigatedFrom;

        public NavigatedFromEnum NavigatedFrom
        {
            get
            {
                return _navigatedFrom;
            }
            set
            {
                if (_navigatedFrom == value)
                    return;

                _navigatedFrom = value;
                RaisePropertyChanged(() => NavigatedFrom);
            }
        }

        #endregion
    }
}
