/*
 * Backs a customer-location details screen, holding the customer, its bundle, the selected
 * location and that location's contacts. Init or ReloadFromBundle must store the customer and
 * location numbers before Start or OnAppearCommand run, because both look up the location by
 * `_locNo`. Start fills the screen from the bundle that Globals.GetCurrentCustomer returns.
 * OnAppearCommand reloads the data from the server, saves it to Globals.MobileDispatches, rebuilds
 * the contact lists and then asks whether an agreement is active. An edit-mode flag controls the
 * contact commands, and each navigation method is an empty virtual hook.
 */
using NorlaVo.RestControllers;
using GarviLio.Core;
using PritaBex.Models;
using LanvaVex.Controllers;
using SolveTia;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using MvvmCross.Plugins.WebBrowser;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;


namespace LanvaVex.ViewModels
{
    /// <summary>
    /// Shared base for the customer details screen. The empty Navigate* methods are where a
    /// subclass plugs in real navigation.
    /// </summary>
    public class CustomerDetailsViewModelBase : RenbedorViewModel
    {
        /// <summary>
        /// A new command is built on every get. The reload runs only outside edit mode, but the
        /// agreement query below runs in either mode.
        /// </summary>
        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    try
                    {
                        if (this.InEditMode == false)
                        {
                            // IsBusy goes back to false in the finally block, whether the load
                            // succeeds or throws.
                            IsBusy = true;
                            //Need to check whether the connecting server needs to get the old version of customer data or not.
                            //System v14.0.1 introduced the ServiceAgreementNmbr, so after v14.0.1, we need to change the load function.
                            //For the reason of compatibilty, for the system version before v14.0.1, don't need to check the serviceAgreenNmbr.
                            PritaBex.ModelLoader modelLoader = PritaBex.ModelLoader.Instance;
                            // The version is read from CustomerController when
                            // modelLoader.useModelList is true, and from RestBaseController
                            // otherwise.
                            string currentServerVersion = modelLoader.useModelList? CustomerController.ConnectionServerVersion : RestBaseController.ConnectionServerVersion;
                            // A null or empty version, or a negative compareVersion result against
                            // "14.0.1", takes the per-customer Load path. Any other result takes
                            // LoadBundle. For example, an empty version string loads through
                            // CustomerController.Load.
                            if (string.IsNullOrEmpty(currentServerVersion) || ESCVersionController.compareVersion(currentServerVersion , "14.0.1") < 0)
                            {
                                this.Model = await CustomerController.Load(_custNo, _locNo);

                                // On the legacy path the bundle is assembled here from the loaded
                                // customer and its CreditRatingObject, so the code below sees the
                                // same shape that LoadBundle returns.
                                var bundle = new CustomerLocationBundleModel();
                                
                                bundle.Customer = this.Model;
                                bundle.CreditRating = this.Model.CreditRatingObject;

                                this.Bundle = bundle;
                            }
                            else
                            {
                                this.Bundle = await CustomerController.LoadBundle(_custNo, _locNo);
                                this.Model = this.Bundle.Customer;
                            }

                            // The bundle is stored and persisted before the location lookup, so it
                            // stays saved even if a later step in this block throws.
                            Globals.MobileDispatches.CurrentCustomer = this.Bundle;
                            await Globals.PersistMobileDispatches();

                            // FirstOrDefault yields null when no location matches `_locNo`.
                            LocationModel = this.Model.Locations.FirstOrDefault(x => x.LocNo == _locNo);

                            // Wraps each contact model, keeping the order of the location's
                            // Contacts list.
                            var clc = new ObservableCollection<LocationContactWrapper>();
                            foreach (CustomerLocationContactModel xm in LocationModel.Contacts)
                            {
                                var dc = new LocationContactWrapper(xm);
                                clc.Add(dc);
                            }

                            this.AllLocationContacts = clc;
                            // Keeps the current expanded or collapsed state. Expanded shares the
                            // same collection instance, and collapsed shows only the first
                            // wrapper. With zero contacts while collapsed, LocationContacts is
                            // left as it was.
                            if (this.ShowAllContacts)
                                this.LocationContacts = clc; //Get the all contacts.
                            else if (clc.Count > 0)
                                this.LocationContacts = new ObservableCollection<LocationContactWrapper> { clc[0] }; //Get primary contact.

                            // The AllLocationContacts setter does not raise CanAddNewContact, even
                            // though that property counts those contacts, so it is raised here.
                            this.RaisePropertyChanged(() => this.CanAddNewContact);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception's message becomes the error text, except that an
                        // AggregateException is replaced by the fixed message below.
                        string er = ex.Message;

                        if (ex is AggregateException)
                            er = "Telerik may not be initialized yet";

                        DisplayError(er);
                    }
                    finally
                    {
                        IsBusy = false;
                    }

                    // This runs after the load attempt whether it succeeded or not.
                    // ActiveAgreementAvailable becomes true only when the call returns, so
                    // ActiveAgreementText stays "" after a failure.
                    try
                    {
                        this.ActiveAgreement = await AgreementController.HasActiveAgreement(this.Model.CustNo, LocationModel.LocNo);
                        this.ActiveAgreementAvailable = true;
                    }
                    catch
                    {
                        //The call was not successful. Don't set any value.
                    }
                });
            }
        }

        /// <summary>
        /// Customer and location keys set by Init or ReloadFromBundle. The reload and
        /// AddDispatchCommand use these, not Model's fields.
        /// </summary>
        private string _custNo;
        private string _locNo;

        /// <summary>
        /// Receives the customer and location numbers used by the later load and navigation.
        /// </summary>
        public void Init(string CustNo, string LocNo)
        {
            _custNo = CustNo;
            _locNo = LocNo;
        }

        /// <summary>
        /// Everything is saved as a string. InEditMode is written with ToString, and
        /// ReloadFromBundle reads it back with Convert.ToBoolean.
        /// </summary>
        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);

            bundle.Data.Add("CustNo", _custNo);
            bundle.Data.Add("LocNo", _locNo);
            bundle.Data.Add("InEditMode", InEditMode.ToString());
        }

        protected override void ReloadFromBundle(IMvxBundle state)
        {
            // Restores the keys and edit mode written by SaveStateToBundle. The casts and Convert
            // expect those exact keys to be present.
            base.ReloadFromBundle(state);

            _custNo = (String) state.Data["CustNo"];
            _locNo = (String) state.Data["LocNo"];
            InEditMode = Convert.ToBoolean(state.Data["InEditMode"]);
        }

        /// <summary>
        /// Fills the screen from the stored current customer, not from the server. The contact list
        /// always starts collapsed and outside edit mode.
        /// </summary>
        public override void Start()
        {
            base.Start();

            // Load Models, then set values
            this.Bundle = Globals.GetCurrentCustomer();
            // Model comes from the bundle's Customer, so the two stay linked the same way
            // OnAppearCommand sets them.
            this.Model = this.Bundle.Customer;
            ShowPrices = GarviLio.Core.Globals.MobileSettings.ShowPrices;

            // StatusText is cleared and then set only when the credit rating has RestrictDispatch.
            // This is the same rule AddDispatchCommand enforces with a dialog.
            this.StatusText = "";
            //Add the restriction rule for the credit rating.
            if (this.Model.CreditRatingObject != null && this.Model.CreditRatingObject.RestrictDispatch)
            {
                this.StatusText = "Credit rating prevents creating new dispatches";
            }

            // Same lookup as OnAppearCommand. The loop below reads LocationModel.Contacts
            // directly.
            LocationModel = this.Model.Locations.FirstOrDefault( x => x.LocNo == _locNo );

            ObservableCollection<LocationContactWrapper> clc = new ObservableCollection<LocationContactWrapper>();
            foreach (CustomerLocationContactModel xm in LocationModel.Contacts)
            {
                LocationContactWrapper dc = new LocationContactWrapper(xm);
                clc.Add(dc);
            }
            // With zero contacts, LocationContacts becomes an empty collection. With one or more,
            // it holds just the first wrapper.
            this.ShowAllContacts = false;
            this.AllLocationContacts = clc;

            if (clc.Count > 0)
                this.LocationContacts = new ObservableCollection<LocationContactWrapper> { clc[0] }; //Get primary contact.
            else
                this.LocationContacts = new ObservableCollection<LocationContactWrapper>();
            
            // Sets InEditMode to false, which also raises CanAddNewContact, CanEditContact and
            // ShowToggle.
            InitializeContactEditing();
        }

        #region Settable properties

        public CustomerLocationModel LocationModel
        {
            get { return m_LocationModel; }
            // Raises CanEditContact along with LocationModel. CanAddNewContact also reads
            // LocationModel but is not raised here.
            set
            {
                m_LocationModel = value;
                RaisePropertyChanged( () => LocationModel );
                RaisePropertyChanged(() => this.CanEditContact);
            }
        }
        private CustomerLocationModel m_LocationModel;

        public CustomerModel Model
        {
            get { return m_Model; }
            // Only Model is notified. Properties that read Model, such as the commands, are
            // recomputed on their next get.
            set
            {
                m_Model = value;
                RaisePropertyChanged( () => Model );
            }
        }
        private CustomerModel m_Model;

        public CustomerLocationBundleModel Bundle
        {
            get { return m_Bundle; }
            // Holds the customer and its credit rating as loaded or restored. OnAppearCommand
            // copies it into Globals.MobileDispatches.CurrentCustomer.
            set
            {
                m_Bundle = value;

                RaisePropertyChanged(() => Bundle);
            }
        }
        private CustomerLocationBundleModel m_Bundle;

        #endregion

        #region Contacts code

        public ObservableCollection<LocationContactWrapper> LocationContacts
        {
            // Either the same instance as AllLocationContacts (expanded) or a one-item collection
            // holding its first element (collapsed).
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
        /// Both start as empty collections, so Count checks in ShowToggle and CanAddNewContact work
        /// before Start runs.
        /// </summary>
        private ObservableCollection<LocationContactWrapper> m_LocationContacts = new ObservableCollection<LocationContactWrapper>();
        private ObservableCollection<LocationContactWrapper> m_AllLocationContacts = new ObservableCollection<LocationContactWrapper>();


        /// <summary>
        /// This denotes whether all contacts will be showed or not. In default, only primary contact will be showed.
        /// </summary>
        public bool ShowAllContacts
        {
            get
            {
                return _showAllContacts;
            }
            set
            {
                // Returning early on an unchanged value avoids a redundant change notification.
                if (value == _showAllContacts)
                    return;

                _showAllContacts = value;
                this.RaisePropertyChanged(() => this.ShowAllContacts);
            }
        }
        private bool _showAllContacts = false;

        /// <summary>
        /// This denotes whether the toggle button for contact showing will be enable or not.
        /// </summary>
        public bool ShowToggle
        {
            // False in edit mode or with fewer than two contacts. For example, three contacts
            // outside edit mode gives true, and one contact gives false. Its notification comes
            // only from the InEditMode setter.
            get
            {
                if (this.InEditMode == true || this.AllLocationContacts.Count < 2)
                    return false;
                else
                    return true;
            }
        }
        
        /// <summary>
        /// Command which responds for the events to toggle the display of all contacts or just one contact.
        /// </summary>
        public MvxCommand ToggleShowAllContactsCommand
        {
            get
            {
                // Created once and then reused, unlike the other commands, which return a new
                // instance on every get.
                toggleShowAllContactsCommand = toggleShowAllContactsCommand ?? new MvxCommand(this.DoToggleShowAllContactsCommand);
                return toggleShowAllContactsCommand;
            }
        }
        private MvxCommand toggleShowAllContactsCommand;

        /// <summary>
        /// Flips between the full list and the first contact. When collapsing with no contacts,
        /// LocationContacts keeps its previous value.
        /// </summary>
        private void DoToggleShowAllContactsCommand()
        {
            if (this.ShowAllContacts == true)
            {
                var wos = new ObservableCollection<LocationContactWrapper>();

                this.ShowAllContacts = false;

                //List only the primary contact.
                if (this.AllLocationContacts.Count > 0)
                {
                    wos.Add(this.AllLocationContacts[0]);
                    this.LocationContacts = wos;
                }
            }
            else
            {
                this.ShowAllContacts = true;
                // Assigns the same instance, so later changes to AllLocationContacts show up
                // directly in the displayed list.
                this.LocationContacts = this.AllLocationContacts; //Get the all contacts.
            }
        }
        #endregion

        /// <summary>
        /// Managed navigation to the add dispatch ViewModel.
        /// </summary>
        public ICommand AddDispatchCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // Nothing happens until a customer is loaded.
                    if (this.Model == null)
                        return;

                    //Add the restriction for adding dispatch.
                    var Messenger = Mvx.Resolve<IMvxMessenger>();

                    //test for security to restrict access to adding new dispatches
                    if (Globals.MobileSettings.AllowAddDispatch == false)
                    {
                        // The permission check comes before the credit check. Each failure shows
                        // one OK dialog and stops without navigating.
                        Messenger.Publish(new DialogMessage(this)
                        {
                            Title = "Security",
                            Message = "You are not permitted to add a new dispatch. Please contact your RENBEDOR system administrator.",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () => {
                                // Do Nothign;
                            }
                        });
                        return;
                    }
                    // check credit rating
                    if (this.Model.CreditRatingObject != null &&
                        this.Model.CreditRatingObject.RestrictDispatch == true)
                    {
                        // Uses the same RestrictDispatch condition that Start turns into
                        // StatusText.
                        Messenger.Publish(new DialogMessage(this)
                        {
                            Title = "Restricted",
                            Message = "Credit rating prevents creating new dispatches",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () => {
                                // Do Nothign;
                            }
                        });
                        return;

                    }

                    // Passes the stored `_custNo` and `_locNo`, while the other navigation
                    // commands read Model and LocationModel.
                    NavigateIntoAddDispatchViewModel(_custNo, _locNo);
                });
            }
        }

        //Managed navigation to the add quote ViewModel
        public ICommand AddQuoteCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    if (Model == null)
                        return;

                    // A null or empty tax code on the location blocks the quote before any server
                    // call is made.
                    if (string.IsNullOrEmpty(LocationModel.TaxCode))
                    {
                        //Add the restriction for adding Quote.
                        var Messenger = Mvx.Resolve<IMvxMessenger>();

                        Messenger.Publish(new DialogMessage(this)
                        {
                            Title = "Ok",
                            Message = "A quote cannot be added for a location without a tax code.",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () => {
                                // Do Nothign;
                            }
                        });
                        return;
                    }

                    // IsBusy is set back to false after the try/catch, because the catch handles
                    // every exception type.
                    IsBusy = true;

                    try
                    {
                        // The quote is built locally. The server's returned quote is stored as the
                        // current invoicing object, but navigation below uses the local quote's
                        // Invoice.
                        MobileQuote quote = this.CreateQuoteFromCustomer(Model, LocationModel);

                        // Execute webservice to "pre-add" quote to API database
                        // This will assign unique QuoteID value
                        MobileQuote returnValue = await QuoteController.PreAddQuote(quote);

                        // Set quote as CurrentMobileInvoicingBaseObject
                        Globals.MobileDispatches.CurrentMobileInvoicingBaseObject = returnValue;
                        // The returned quote is persisted before navigation, so the next screen
                        // starts from saved state.
                        await Globals.PersistMobileDispatches();

                        // Navigate to next screen, where quote items can be added.
                        NavigateIntoQuoteEditDetailsViewModel(quote.Invoice);
                    }
                    catch (Exception ex)
                    {
                        // Failures from either the pre-add or the persist are shown as messages,
                        // and no navigation happens.
                        DisplayError(ex.Message);
                    }
                    IsBusy = false;


                });
            }
        }

        /// <summary>
        /// This method initialize a new MobileQuote object from a Customer object.
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        private MobileQuote CreateQuoteFromCustomer(CustomerModel customer, CustomerLocationModel location)
        {
            // Copies the customer number, location number, location name, terms and the customer
            // discount, cast to double. DefaultInvoiceEmail takes the first non-empty Email in the
            // location's contact order. If no contact has one, it is left unset.
            MobileQuote quote = new MobileQuote();

            quote.CustNo = customer.CustNo;
            quote.LocNo = location.LocNo;
            quote.LocName = location.Name;
            quote.Terms = customer.Terms;
            quote.Discount = (double)customer.Discount;  // This is the customer level discount percent

            foreach (CustomerLocationContactModel ctct in location.Contacts)
            {
                if (!string.IsNullOrEmpty(ctct.Email))
                {
                    quote.DefaultInvoiceEmail = ctct.Email;
                    break;
                }
            }

            return quote;
        }

        /// <summary>
        /// Managed navigation to the customer Navigation path using Maps service available on the device.
        /// </summary>
        public ICommand NavigateCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // Makes sure the web browser plugin is loaded before its task is resolved from
                    // the container.
                    MvvmCross.Plugins.WebBrowser.PluginLoader.Instance.EnsureLoaded();

                    var task = Mvx.Resolve<IMvxWebBrowserTask>();
                    // The map URL is built from the location's formatted address, so LocationModel
                    // and its Address must be set.
                    task.ShowWebPage(MapURLController.MapURL(this.LocationModel.Address.FormattedAddress));

                });
            }
        }

        public ICommand NavigateIntoCustomerAgreementListCommand
        {
            get
            {
                // Reads Model.CustNo and LocationModel.LocNo when the command runs, not when it is
                // created.
                return new MvxCommand(() =>
                    NavigateIntoCustomerAgreementList(Model.CustNo, LocationModel.LocNo)
                );
            }
        }

        public ICommand NavigateIntoCustomerEquipmentListCommand
        {
            get
            {
                return new MvxCommand(() =>
                    NavigateIntoCustomerEquipmentList(Model.CustNo, LocationModel.LocNo)
                );
            }
        }

        public ICommand GoToDocumentListCommand
        {
            get
            {
                // Like the agreement and equipment commands, this passes the current Model and
                // LocationModel keys to a virtual hook.
                return new MvxCommand(() =>
                {
                    NavigateIntoCustomerDocumentList(Model.CustNo, LocationModel.LocNo);
                });
            }
        }

        public ICommand OpenHistoryListCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // Ignores taps while a load or quote request has IsBusy set.
                    if (IsBusy)
                        return;

                    NavigateIntoHistoryListViewModel(Model.CustNo, LocationModel.LocNo);
                }
                );
            }
        }

        /// <summary>
        /// Empty in this class. A subclass overrides these hooks to perform the actual screen
        /// transition.
        /// </summary>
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

        public virtual void NavigateIntoAddDispatchViewModel(string CustNo, string LocNo)
        {
        }

        /// <summary>
        /// This denote whether corresponding the agreement object is available or not. 
        /// If this is false, the "HasActiveAgreement" property will be always false. 
        /// </summary>
        public bool ActiveAgreementAvailable
        {
            // Both this setter and ActiveAgreement's setter raise ActiveAgreementText, because it
            // is derived from the two.
            get { return m_ActiveAgreementAvailable; }
            set
            {
                m_ActiveAgreementAvailable = value;
                RaisePropertyChanged(() => ActiveAgreementAvailable);
                RaisePropertyChanged(() => ActiveAgreementText);
            }
        }
        private bool m_ActiveAgreementAvailable = false;

        /// <summary>
        /// This denote whether corresponding the agreement is active or not.
        /// </summary>
        public bool ActiveAgreement
        {
            // Meaningful only once ActiveAgreementAvailable is true. OnAppearCommand sets this
            // first and the availability flag second.
            get { return m_ActiveAgreement; }
            set
            {
                m_ActiveAgreement = value;
                RaisePropertyChanged(() => ActiveAgreement);
                RaisePropertyChanged(() => ActiveAgreementText);
            }
        }
        private bool m_ActiveAgreement = false;

        public string ActiveAgreementText
        {
            // Returns "" until an agreement query succeeds, and "Yes" or "No" after that.
            get
            {
                if (this.ActiveAgreementAvailable)
                {
                    if (this.ActiveAgreement)
                        return "Yes";
                    else
                        return "No";
                }
                else
                {
                    return "";
                }
            }
        }

        #region Managing contact editing

        /// <summary>
        /// Initialize the mode of location contact viewing/editing.
        /// </summary>
        private void InitializeContactEditing()
        {
            // Starts in view mode. Going through the property setter makes the dependent flags
            // refresh as well.
            this.InEditMode = false;
        }

        public bool InEditMode
        {
            get
            {
                return m_bInEditMode;
            }
            set
            {
                // Changing the mode raises every property derived from it: CanAddNewContact,
                // CanEditContact and ShowToggle.
                m_bInEditMode = value;
                RaisePropertyChanged(() => InEditMode);
                RaisePropertyChanged(() => CanAddNewContact);
                RaisePropertyChanged(() => CanEditContact);
                RaisePropertyChanged(() => ShowToggle);
            }
        }
        private bool m_bInEditMode = false;

        public bool CanAddNewContact
        {
            // True only in edit mode, with a location set and fewer than six contacts. For
            // example, five contacts gives true and six gives false.
            get
            {
                if (this.InEditMode == false) return false;
                if (LocationModel == null) return false;

                if (AllLocationContacts.Count >= 6)
                    return false;

                return true;
            }
        }

        public bool CanEditContact
        {
            // True only outside edit mode and when Globals.MobileSettings.AllowEditContacts is not
            // false. The setting is read on each get, and notification comes from the InEditMode
            // and LocationModel setters.
            get
            {
                if (this.InEditMode == true) return false;

                //Local setting can restrict the permission to edit the contacts.
                if (Globals.MobileSettings.AllowEditContacts == false)
                    return false;

                return true;
            }
        }

        public ICommand SwitchToContactEditingModeCommand
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        // The guard makes a repeated tap a no-op, so no extra notifications are
                        // raised.
                        if (this.InEditMode == true) return;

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
                    // Same guard as the switch command, for leaving edit mode.
                    if(this.InEditMode == false)return;

                    this.InEditMode = false;
                });
            }
        }

        public ICommand ContactSelectedForEditCommand
        {
            get
            {
                return new MvxCommand<LocationContactWrapper>(m =>
                {
                    // Acts only in edit mode. It hands the location and the selected contact's
                    // model to Globals before calling NavigateIntoEditContact.
                    if (this.InEditMode == false) return;

                    Globals.SetCurrentCustomerLocation(LocationModel);
                    Globals.SetCurrentCustomerLocationContact(m.Model);
                    NavigateIntoEditContact();
                });
            }
        }

        /// <summary>
        /// Simply goes to next add contact viewmodel. The edit screen adds and edits contacts for locations
        /// </summary>
        public ICommand AddContactCommand
        {
            get
            {
                return new MvxCommand<CustomerLocationContactModel>(a =>
                {
                    // Re-checks edit mode, the contact limit and the location, in case the command
                    // runs while CanAddNewContact is false.
                    if (this.InEditMode == false) return;
                    if (this.CanAddNewContact == false) return;
                    if (LocationModel == null) return;
                    
                    // A new contact marked for Add, with GeneralTask set and BillingTask cleared,
                    // passed through Globals in the same way as an edited contact.
                    var wca = new CustomerLocationContactModel
                    {
                        OperationState = BaseModel.OperationStateEnum.Add,
                        GeneralTask = true,
                        BillingTask = false,
                    };

                    Globals.SetCurrentCustomerLocation(LocationModel);
                    Globals.SetCurrentCustomerLocationContact(wca);
                    NavigateIntoEditContact();
                });
            }
        }
        /// <summary>
        /// Empty hook called after Globals holds the current location and contact for the add or
        /// edit screen.
        /// </summary>
        public virtual void NavigateIntoEditContact()
        {
        }
        #endregion
    }
}
