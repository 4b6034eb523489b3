/*
 * Drives a screen that builds a new dispatch for a customer location and submits it. Init fills a
 * DispatchMobileAddModel from the navigation arguments and the login credentials. Start then loads
 * the pick lists from the mobile settings and resolves the customer and location, either from the
 * global current-customer bundle or by loading them from the server. The picker and text
 * properties write straight through to that model, so the same object is what SaveState hands out
 * and what CreateDispatchCommand validates and sends. Customer choices made on another screen
 * arrive by messenger and are resolved when the view appears again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Input;

using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;

using Microsoft.AppCenter.Crashes;
using PritaBex.Models;
using SolveTia;
using SolveTia.Models;
using NorlaVo.RestControllers;
using LanvaVex.Models;

namespace LanvaVex.ViewModels
{
    public class AddDispatchViewModelBase : RenbedorViewModel
    {
        /// <summary>
        /// The token is kept for the life of the view model because an MvvmCross messenger
        /// subscription lasts only as long as its token is referenced.
        /// </summary>
        private readonly MvxSubscriptionToken _token;
        private readonly IMvxMessenger _messenger;

        private bool _AllowMap;
        private List<Tech> _techs;
        private List<TaskModel> _Tasks;
        private List<DispatchPriorityModel> _Priorities;
        private CustomerLocationModel m_Location;
        private CustomerModel m_Customer;
        private CustomerLocationBundleModel m_CustomerBundle;
        /// <summary>
        /// Created up front so the wrapper properties such as ScheduleForDate and CustomerPO always
        /// have a model to read before Init or ReloadState runs.
        /// </summary>
        private DispatchMobileAddModel m_Model = new DispatchMobileAddModel();
        private bool m_RequirePO;

        private DispatchPriorityModel _Priority;

		private TaskModel _Task;
		
		private Tech _Tech;

        private bool _displayScheduleUsingMapLabel;

        /// <summary>
        /// Sentinel shown until a location is resolved; the CustomerDisplayName setter compares
        /// against this exact text to decide whether the map label shows, so the two must stay
        /// identical.
        /// </summary>
        private string _customerDisplayName = "Select Customer";

        private NavigatedFromEnum _navigatedFrom;

        private bool _customerSelected;

        private bool _canSelectCustomer;

        private bool m_AllowEditStatusTime;

        public enum NavigatedFromEnum { DispatchBoard, CustomerDetail };


        private MvxCommand navigateToCustomerSelectCommand;
        private MvxCommand navigateToScheduleUsingMapCommand;

		public AddDispatchViewModelBase(IMvxMessenger messenger)
		{
			try
			{
                _messenger = messenger;
                // Customer selection happens on another screen, and the reply arrives here as a
                // message rather than as a navigation result.
                _token = messenger.Subscribe<CustomerSelectedMessage>(OnCustomerSelectedMessage);
			}
			catch (Exception ex)
			{
				Crashes.TrackError(ex);
			}
        }

        /// <summary>
        /// Only the numbers and the flag are stored here; the customer and location objects are
        /// looked up later by OnAppearCommand, which runs only while CustomerSelected is true.
        /// </summary>
        private void OnCustomerSelectedMessage(CustomerSelectedMessage customerSelectedMessage)
        {
            CustomerSelected = customerSelectedMessage.IsCustomerSelected;
            Model.LocNo = customerSelectedMessage.LocationNo;
            Model.CustNo = customerSelectedMessage.CustomerNo;
        }

		/// <summary>
		/// Receives the navigation parameters and seeds the model. The schedule defaults to now,
		/// and the tech and user default to the logged-in credentials. Start reads the values set
		/// here, so it must run afterwards.
		/// </summary>
		public void Init(string CustNo, string LocNo, NavigatedFromEnum NavFrom)
		{
			try
			{
				Model.CustNo = CustNo;
				Model.LocNo = LocNo;
				// Start later matches this number against the technician list to preselect the
				// Tech picker.
				Model.Tech = RestBaseController.Credentials.TechNo;
                Model.UserName = RestBaseController.Credentials.UserName;
                Model.ScheduleDateTime = DateTime.Now;
				NavigatedFrom = NavFrom;
			}
			catch (Exception ex)
			{
				Crashes.TrackError(ex);
			}
		}

		/// <inheritdoc />
		public override void Start()
		{
			try
			{
				base.Start();
                var mobileSettings = GarviLio.Core.Globals.MobileSettings;
				Techs = mobileSettings.Technicians;
				Tasks = mobileSettings.Tasks;
				Priorities = mobileSettings.Priorities;
                AllowMap = mobileSettings.AllowMaps;

                // The loop does not stop at the first match, so when technician numbers repeat the
                // last one wins; assigning Tech also writes its number back into Model.Tech.
                foreach (Tech tech in Techs)
				{
					if (Model.Tech.Equals(tech.Number))
					{
						Tech = tech;
					}
				}
				// Coming from customer detail, the customer is already the global current one. If
				// it is missing, has another number, or lacks the requested location, the screen
				// closes instead of showing a half-filled dispatch.
				if (NavigatedFrom == NavigatedFromEnum.CustomerDetail)
				{
					CustomerBundle = GarviLio.Core.Globals.GetCurrentCustomer();
					if (CustomerBundle == null || CustomerBundle.Customer.CustNo != Model.CustNo) { Close(this); return; }
					Customer = CustomerBundle.Customer;
					var locations = (from n in Customer.Locations where n.LocNo.Equals(Model.LocNo) select n);
					if (locations.Count() == 0)
					{
						Close(this);
						return;
					}
					Location = locations.First();
                    CustomerDisplayName = Location.Name;
					RequirePO = Customer.RequirePO;
					// Only the model's priority name is set here, so the Priority picker property
					// stays null until the user picks one.
					Model.Priority = Customer.DefaultPriority;
				}
				// Covers the dispatch-board path and any case where no matching customer was
				// resolved above; FetchCustomer itself does nothing while either number is empty,
				// e.g. when the board opens with no customer chosen.
				if (Customer == null || Customer.CustNo != Model.CustNo)
				{
					// The async command is not awaited, so Start finishes and sets the flags below
					// while the load may still be in flight.
					FetchCustomer.Execute(null);
				}

				// Only the dispatch board lets the user pick a different customer; from customer
				// detail the customer is fixed.
				if (NavigatedFrom == NavigatedFromEnum.DispatchBoard)
                {
                    CanSelectCustomer = true;
				}

                AllowEditStatusTime = GarviLio.Core.Globals.MobileSettings.AllowEditStatusTime;
			}
			catch (Exception ex)
			{
				Crashes.TrackError(ex);
			}
		}

        /// <summary>
        /// Loads the customer for the model's numbers and copies its default priority and PO rule.
        /// A new command is built on every read. Unlike Start, a missing location leaves the screen
        /// open with the display name unchanged.
        /// </summary>
        ICommand FetchCustomer
        {
            get
            {
                return new MvxCommand(
                    async () =>
                    {

                        if (string.IsNullOrEmpty(Model.CustNo) || string.IsNullOrEmpty(Model.LocNo)) { return; }

                        // The finally block clears the busy flag on every exit, including the
                        // early return when the location is not found.
                        IsBusy = true;

                        try
                        {
                        Customer = await CustomerController.Load(Model.CustNo, Model.LocNo);
                        Model.Priority = Customer.DefaultPriority;
						RequirePO = Customer.RequirePO;

                        var locations = (from n in Customer.Locations where n.LocNo.Equals(Model.LocNo) select n);
                        if (locations.Count() == 0)
                        {
                            return;
                        }
                        Location = locations.First();
                        CustomerDisplayName = Location.Name;
                        }
                        catch (Exception ex)
                        {
                            Crashes.TrackError(ex);
                        }
                        finally
                        {
                            IsBusy = false;
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Runs each time the view appears. It clears the status text and, after a customer was
        /// chosen elsewhere, re-reads the global bundle to refresh customer, location, PO rule and
        /// display name.
        /// </summary>
        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(
                    () =>
                    {
                        try
                        {

                            StatusText = "";

							// CustomerSelected is not cleared in this class, so once a selection
							// has arrived every later appearance repeats this lookup.
							if (NavigatedFrom == NavigatedFromEnum.DispatchBoard && CustomerSelected)
							{
								//When returning from the location map the currently selected customer may not always be the selected one in the customer bundle.
								CustomerBundle = GarviLio.Core.Globals.GetCurrentCustomer();
								// A bundle that no longer matches the chosen customer number, or a
								// missing location, closes the screen just as Start does.
								if (CustomerBundle == null || CustomerBundle.Customer.CustNo != Model.CustNo) { Close(this); return; }
								Customer = CustomerBundle.Customer;
								var locations = (from n in Customer.Locations where n.LocNo.Equals(Model.LocNo) select n);
								if (locations.Count() == 0)
								{
									Close(this);
									return;
								}
								Location = locations.First();

                                // Re-read here because the setting may have changed while another
                                // screen was in front.
                                AllowEditStatusTime = GarviLio.Core.Globals.MobileSettings.AllowEditStatusTime;
                                RequirePO = Customer.RequirePO;

								CustomerDisplayName = Location.Name;
							}

                        }
                        catch (Exception ex)
                        {
                            Crashes.TrackError(ex);
                        }
                    }
                );
            }
        }

        /// <summary>
        /// A null saved state is ignored and the current model is kept.
        /// </summary>
        public void ReloadState(DispatchMobileAddModel savedState)
        {
            if (savedState != null)
            {
                Model = savedState;
            }
        }
        public DispatchMobileAddModel SaveState()
        {
            // Returns the live model itself, so later edits on this screen also change the object
            // the caller holds.
            return Model;
        }

        public bool AllowMap
        {
            get => _AllowMap;
            set
            {
                // Equal values return early and raise no notification.
                if (_AllowMap == value) { return; }
                _AllowMap = value;
                RaisePropertyChanged(() => AllowMap);
            }
        }

        public List<Tech> Techs
        {
            get => _techs;
            set
            {
                _techs = value;
                RaisePropertyChanged(() => Techs);
            }
        }

        public List<TaskModel> Tasks
        {
            get => _Tasks;
            set
            {
                _Tasks = value;
                RaisePropertyChanged(() => Tasks);
            }
        }

        public List<DispatchPriorityModel> Priorities
        {
            get => _Priorities;
            set
            {
                _Priorities = value;
                RaisePropertyChanged(() => Priorities);
            }
        }

        public CustomerLocationModel Location
        {
            get => m_Location;
            set
            {
                m_Location = value;
                RaisePropertyChanged(() => Location);
            }
        }

        public CustomerModel Customer
        {
            get => m_Customer;
            set
            {
                m_Customer = value;
                RaisePropertyChanged(() => Customer);
            }
        }

        public CustomerLocationBundleModel CustomerBundle
        {
            get => m_CustomerBundle;
            set
            {
                m_CustomerBundle = value;
                RaisePropertyChanged(() => CustomerBundle);
            }
        }

        public DispatchMobileAddModel Model
        {
            get => m_Model;
            set
            {
                m_Model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        public bool RequirePO
        {
            get => m_RequirePO;
            set
            {
                m_RequirePO = value;
                RaisePropertyChanged(() => RequirePO);
            }
        }

        /// <summary>
        /// Stored in the model rather than a field, so the PO survives SaveState and is checked
        /// directly by CreateDispatchCommand.
        /// </summary>
        public String CustomerPO
        {
            get => Model.PurchaseOrder; set
            {
                Model.PurchaseOrder = value;
                RaisePropertyChanged(() => CustomerPO);
            }
        }

		// Two-way binding for display of date in format MM/dd/yyyy.
		public String ScheduleForDate
		{
            // The setter adds the current short time to the entered date, so changing the date
            // keeps the time of day; text that does not parse is ignored without notice.
            get => ScheduleForDateTime.ToString("MM/dd/yyyy").ToLower();
            set { DateTime outValue; if (DateTime.TryParse(value + " " + ScheduleForDateTime.ToShortTimeString(), out outValue)) { ScheduleForDateTime = outValue; } }
		}

		// Two-way binding for display of time in format h:mm tt.
		public String ScheduleForTime
		{
            // ToLower turns the designator into "am"/"pm", e.g. 14:05 shows as "2:05 pm". The
            // setter keeps the current date and replaces only the time.
            get => ScheduleForDateTime.ToString("h:mm tt").ToLower();
            set { DateTime outValue; if (DateTime.TryParse(ScheduleForDateTime.ToShortDateString() + " " + value, out outValue)) { ScheduleForDateTime = outValue; } }
		}

        /// <summary>
        /// Mirrors the chosen priority's name into the model; clearing it stores an empty string,
        /// which CreateDispatchCommand then replaces with the customer's default priority.
        /// </summary>
        public DispatchPriorityModel Priority
        {
            get => _Priority;
            set
            {
                _Priority = value;
                if (Priority != null)
                {
                    Model.Priority = Priority.Name;
                }
                else
                {
                    Model.Priority = "";
                }
                RaisePropertyChanged(() => Priority);
            }
        }

		/// <summary>
		/// Raises both string views too, so the date and time text fields refresh together whenever
		/// the underlying value changes.
		/// </summary>
		public DateTime ScheduleForDateTime
		{
            get => Model.ScheduleDateTime;
            set
            {
                Model.ScheduleDateTime = value;
                RaisePropertyChanged(() => ScheduleForDateTime);
                RaisePropertyChanged(() => ScheduleForDate);
                RaisePropertyChanged(() => ScheduleForTime);
            }
		}

		/// <summary>
		/// Duration is held in minutes and shown as hours with two decimals, e.g. 90 shows as
		/// "1.50", and zero shows as an empty field. On input, "1.25" stores 75, while "0.33" gives
		/// 19.8 and is truncated to 19. Empty text resets the duration to 0. Other unparseable text
		/// leaves the duration unchanged, and the setter raises no notification.
		/// </summary>
		public string EstimatedHours
		{
            get
            {
                if (Model.Duration == 0.0)
                {
                    return "";
                }
                return ((decimal)Model.Duration / 60.0M).ToString("N2");
            }
            set
            {
                decimal hours;
                if (decimal.TryParse(value, out hours)) { Model.Duration = (int)(hours * 60.0M); }
                else if (string.IsNullOrEmpty(value)) { Model.Duration = 0; }
            }
        }

		public string DispatchNotes
		{
            get => Model.Notes;
            set
            {
                Model.Notes = value;
                RaisePropertyChanged(() => DispatchNotes);
            }
		}

		/// <summary>
		/// Picking a task whose Time is set overwrites Duration with that value in minutes and
		/// refreshes EstimatedHours, replacing any hours the user typed. int.Parse throws if Time
		/// is not a whole number.
		/// </summary>
		public TaskModel Task
		{
            get => _Task;
            set
            {
                if (_Task == value) { return; }
                _Task = value;
                if (_Task != null && !string.IsNullOrEmpty(Task.Time))
                {
                    Model.Task = Task.Name;
                    Model.Duration = int.Parse(Task.Time);    
                    RaisePropertyChanged(() => EstimatedHours);
                } else if (_Task != null)
                {
                    Model.Task = Task.Name;
                } else
                {
                    Model.Task = "";
                }
                RaisePropertyChanged(() => Task);
            }
        }

		/// <summary>
		/// A null tech stores an empty number in the model; Start assigns this when it preselects
		/// the logged-in technician.
		/// </summary>
		public Tech Tech
		{
            get => _Tech;
            set
            {
                _Tech = value;
                if (_Tech != null)
                {
                    Model.Tech = Tech.Number;
                }
                else
                {
                    Model.Tech = "";
                }
                RaisePropertyChanged(() => Tech);
            }
		}

        /// <summary>
        /// Derived state, set from the CustomerDisplayName setter rather than by the view.
        /// </summary>
        public bool DisplayScheduleUsingMapLabel
        {
            get => _displayScheduleUsingMapLabel;

            set
            {
                if (_displayScheduleUsingMapLabel == value) { return; }
                _displayScheduleUsingMapLabel = value;
                RaisePropertyChanged(() => DisplayScheduleUsingMapLabel);
            }
        }

        public string CustomerDisplayName
        {
            get => _customerDisplayName;

            set
            {
                if (_customerDisplayName == value) { return; }
                _customerDisplayName = value;
                RaisePropertyChanged(() => CustomerDisplayName);

                // Evaluated only when the name changes, using AllowMap's value at that moment;
                // Start sets AllowMap before any name is assigned.
                DisplayScheduleUsingMapLabel = !_customerDisplayName.Equals("Select Customer") && AllowMap;
            }
        }

        public NavigatedFromEnum NavigatedFrom
        {
            get => _navigatedFrom;
            set
            {
                if (_navigatedFrom == value) { return; }
                _navigatedFrom = value;
                RaisePropertyChanged(() => NavigatedFrom);
            }
        }

        public bool CustomerSelected
        {
            get => _customerSelected;

            set
            {
                if (_customerSelected == value) { return; }
                _customerSelected = value;
                RaisePropertyChanged(() => CustomerSelected);
            }
        }

        /// <summary>
        /// Set true only on the dispatch-board path in Start, and left at its default otherwise.
        /// </summary>
        public bool CanSelectCustomer
        {
            get => _canSelectCustomer;
            set
            {
                _canSelectCustomer = value;
                RaisePropertyChanged(() => CanSelectCustomer);
            }
        }

        public bool AllowEditStatusTime
        {
            get => m_AllowEditStatusTime;
            set
            {
                m_AllowEditStatusTime = value;
                RaisePropertyChanged(() => AllowEditStatusTime);
            }
        }

        /// <summary>
        /// Created once and cached, unlike the other commands in this class, which are rebuilt on
        /// each read.
        /// </summary>
        public MvxCommand NavigateToCustomerSelectCommand
        {
            get
            {
                navigateToCustomerSelectCommand = navigateToCustomerSelectCommand ?? new MvxCommand(DoNavigateToCustomerSelectCommand);
                return navigateToCustomerSelectCommand;
            }
        }

        public MvxCommand NavigateToScheduleUsingMapCommand
        {
            get
            {
                navigateToScheduleUsingMapCommand = navigateToScheduleUsingMapCommand ?? new MvxCommand(DoNavigateToScheduleUsingMapCommand);
                return navigateToScheduleUsingMapCommand;
            }
        }

        /// <summary>
        /// Empty hooks; the actual navigation is left to overriding view models.
        /// </summary>
        public virtual void DoNavigateToScheduleUsingMapCommand()
        {
        }

        public virtual void DoNavigateToCustomerSelectCommand()
        {
        }

        /// <summary>
        /// Validates, fills defaults and submits the model. The PO rule is checked before the
        /// customer check. Either validation failure shows an OK dialog and returns before the busy
        /// flag is set.
        /// </summary>
        public ICommand CreateDispatchCommand
        {
            get
            {
                return new MvxCommand(
                    async () =>
                    {

						if (RequirePO && string.IsNullOrEmpty(CustomerPO))
						{
							_messenger.Publish(new DialogMessage(this)
							{
								Title = "Purchase Order",
								Message = "Purchase order is required for this customer.",
								Buttons = DialogMessage.Style.Ok,
								OkAction = () => { return; }
							});
							return;
						}

						if (string.IsNullOrEmpty(Model.CustNo))
						{
							_messenger.Publish(new DialogMessage(this)
							{
								Title = "Customer",
								Message = "Customer must be selected to create dispatch.",
								Buttons = DialogMessage.Style.Ok,
								OkAction = () => { return; }
							});
							return;
						}

						string resolution = $"Dispatch created on ESC Mobile by {Model.UserName}";
                        if (!string.IsNullOrEmpty(DispatchNotes)) { resolution += "\r\n\r\n" + DispatchNotes; }

                        IsBusy = true;

                        try
                        {
                            // Customer is read here, so this fallback depends on a customer having
                            // been loaded by Start, FetchCustomer or OnAppearCommand.
                            if (string.IsNullOrEmpty(Model.Priority))
                            {
                                Model.Priority = Customer.DefaultPriority;
                            }

                            if (string.IsNullOrEmpty(Model.ReceivedBy))
                            {
                                // An empty ReceivedBy defaults to the logged-in user name,
                                // upper-cased and trimmed.
                                Model.ReceivedBy = RestBaseController.Credentials.UserName.ToUpper().Trim();
                            }

							await DispatchController.Add(Model);
							// These shared flags tell other screens to reload and tell the
							// customers screen to switch to the dispatch list once this screen
							// closes.
							GarviLio.Core.Globals.NeedsRefresh = true;

							CustomersViewModelBase.ShouldTransition = ScreenTransitionMessage.Screens.DispatchList;

							Close(this);

                        }
                        catch (Exception ex)
                        {
                            // On failure the screen stays open with the error shown, so the user
                            // can correct the input and retry.
                            DisplayError(ex.Message);
                        }

                        // Reached after both success and a caught failure, so the busy flag is
                        // always cleared once the request has been attempted.
                        IsBusy = false;
                    }
                );
            }
        }

	}
}
