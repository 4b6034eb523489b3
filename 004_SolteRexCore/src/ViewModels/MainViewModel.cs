/*
 * Backs a dispatch detail screen. It loads one dispatch by number, picks one of its tasks by entry
 * ID, and exposes display strings, customer agreement status and commands that open related
 * screens. A map mode asks for mapping data and turns it into markers: technician coordinates are
 * scaled, task and service-location addresses are geocoded, and nearby markers are grouped into
 * clusters. IsBusy keeps commands from running on top of each other. The current dispatch and
 * customer are kept in Globals.MobileDispatches and persisted before the screens that read them
 * are opened. ShowDispatch and ShowMap both stay false until ShowDetail is true, and the screen
 * state is saved to and restored from the platform bundle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using NorlaVo.RestControllers;
using SolteRex.Core.Models;
using SolteRex.Core.Utilities;
using GarviLio.Core;
using IxnoRia.RestControllers;
using LanvaVex.Controllers;
using LanvaVex.Models;
using SolveTia;
using SolveTia.Models;
using RENBEDORGoogleMaps.Models;
using MvvmCross.Core.ViewModels;
using RENBEDORGoogleMaps;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using AddDispatchViewModelBase = LanvaVex.ViewModels.AddDispatchViewModelBase;

namespace SolteRex.Core.ViewModels
{
    /// <summary>
    /// Holds one loaded dispatch (Model) and one selected task (DispatchTask); most commands read
    /// both and expect them to be set.
    /// </summary>
    public class MainViewModel : MainViewModelBase
    {
        #region private vars
        /// <summary>
        /// Holds the mobile copy loaded by PersistDispatch, whose dispatch number is compared with
        /// Model to avoid loading it again.
        /// </summary>
        private MobileDispatch _dispatch;
        private DispatchModel m_Model;
        private DispatchTaskModel m_DispatchTask;
        private bool isEditable;
        private string _time;
        private string _date;
        private string _duration;
        private bool m_ActiveAgreementAvailable;
        private bool m_ActiveAgreement;
        /// <summary>
        /// Starts true so the details panel shows by default as soon as ShowDetail becomes true.
        /// </summary>
        private bool _showDispatch = true;
        private bool _showMap;
        private List<LocationMarkerDetailsModel> _mapLocations;
        /// <summary>
        /// Collects the names of markers that could not be geocoded; GetLatLngAsync appends to it
        /// and DisplayNonGeocodedMessage clears it after its display delay.
        /// </summary>
        private List<string> _nonGeocoded = new List<string>();
        private string _geocodeError = "";
        /// <summary>
        /// Groups of nearby markers built by SetClusters; markers in these groups are taken out of
        /// MapLocations.
        /// </summary>
        private List<List<LocationMarkerDetailsModel>> _clusters;
        private MapType _mapDisplayType;
        #endregion
        #region View Models

        #endregion

        #region Properties

        /// <summary>
        /// Set by GetLatLngAsync when the dispatch's service location cannot be geocoded; while it
        /// is true, DoGetTechMapDataCommand refuses to open the tech map.
        /// </summary>
        public bool InvalidTarget { get; set; }
        #endregion
        #region constructors

        public override void Start()
        {
            base.Start();
        }

        public MainViewModel(IMvxMessenger messenger) : base(messenger)
        {

        }
        #endregion

        #region overridden methods



        /// <summary>
        /// Rebuilds the screen from the keys SaveStateToBundle writes. With no "DispatchNo" key,
        /// nothing beyond the base restore happens; that key is only written when a dispatch was
        /// loaded, so the other keys parsed below are written at the same time.
        /// </summary>
        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);

            if (!state.Data.ContainsKey("DispatchNo"))
            {
                return;
            }

            var data = new DispatchIdentifier()
            {
                ItemID = state.Data["DispatchNo"],
                EntryID =  state.Data["EntryID"]
            };
            // DoShowDispatchDetailsCommand is async void, so it returns at its first await and the
            // flags below are applied while the dispatch load is still running.
            DoShowDispatchDetailsCommand(data);
            this.ShowDispatch = bool.Parse(state.Data["ShowDispatch"]);
            this.ShowMap = bool.Parse(state.Data["ShowMap"]);
            this.ShowDetail = bool.Parse(state.Data["ShowDetail"]);

            // The map mode is stored as its integer value; if the text does not parse,
            // MapDisplayType keeps its current value.
            int i;
            if (int.TryParse(state.Data["MapDisplayType"], out i))
            {
                MapDisplayType = (MapType)i;
            }
            // Map data is fetched only when the restored state has the map visible.
            if (this.ShowMap)
            {
                RefreshMap();
            }
        }



        /// <summary>
        /// Saves state only when a dispatch is loaded, so ReloadFromBundle can tell an empty screen
        /// from a loaded one by the "DispatchNo" key. DispatchTask is read here on the assumption
        /// that it was set along with Model.
        /// </summary>
        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            if (Model != null)
            {
                bundle.Data["ShowDispatch"] = this.ShowDispatch.ToString();
                bundle.Data["ShowMap"] = this.ShowMap.ToString();
                bundle.Data["ShowDetail"] = this.ShowDetail.ToString();
                bundle.Data["MapDisplayType"] = ((int)this.MapDisplayType).ToString();
                bundle.Data["DispatchNo"] = Model.DispatchNo;
                bundle.Data["EntryID"] = DispatchTask.EntryID;
            }
            base.SaveStateToBundle(bundle);
        }

        #endregion

        #region public properties

        /// <summary>
        /// The getter also requires ShowDetail, so setting this to true has no visible effect until
        /// a dispatch is shown. Code that changes ShowDetail raises this property again so bindings
        /// re-read it.
        /// </summary>
        public bool ShowDispatch
        {
            get { return ShowDetail && _showDispatch; }
            set
            {
                this._showDispatch = value;
                RaisePropertyChanged(() => ShowDispatch);
            }
        }

        public MobileDispatch Dispatch
        {
            get { return _dispatch; }
            set
            {
                _dispatch = value;
                RaisePropertyChanged(() => Dispatch);
            }
        }

        /// <summary>
        /// Assigning the same reference does nothing and raises no notification.
        /// </summary>
        public DispatchModel Model
        {
            get { return m_Model; }
            set
            {
                if (m_Model == value) return;

                m_Model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        public DispatchTaskModel DispatchTask
        {
            get { return m_DispatchTask; }
            set
            {
                if (m_DispatchTask == value) return;

                m_DispatchTask = value;
                RaisePropertyChanged(() => DispatchTask);
            }
        }

        public bool IsEditable
        {
            get { return this.isEditable; }
            set
            {
                this.isEditable = value;
                RaisePropertyChanged(() => IsEditable);
            }
        }

        public string Time
        {
            get { return _time; }
            set
            {
                if (_time == value) return;

                _time = value;
                RaisePropertyChanged(() => Time);
            }
        }

        public string Date
        {
            get { return _date; }
            set
            {
                if (_date == value) return;

                _date = value;
                RaisePropertyChanged(() => Date);
            }
        }

        public string Duration
        {
            get { return _duration; }
            set
            {
                _duration = value;
                RaisePropertyChanged(() => Duration);
            }
        }

        /// <summary>
        /// ActiveAgreementText is derived from this value, so its change is raised as well.
        /// </summary>
        public bool ActiveAgreementAvailable
        {
            get { return m_ActiveAgreementAvailable; }
            set
            {
                m_ActiveAgreementAvailable = value;
                RaisePropertyChanged(() => ActiveAgreementAvailable);
                RaisePropertyChanged(() => ActiveAgreementText);
            }
        }

        /// <summary>
        /// ActiveAgreementText is also raised because its value depends on this flag.
        /// </summary>
        public bool ActiveAgreement
        {
            get { return m_ActiveAgreement; }
            set
            {
                m_ActiveAgreement = value;
                RaisePropertyChanged(() => ActiveAgreement);
                RaisePropertyChanged(() => ActiveAgreementText);
            }
        }

        /// <summary>
        /// Returns "" until an agreement lookup has succeeded, then "Yes" or "No". For example,
        /// Available true and Active false gives "No".
        /// </summary>
        public string ActiveAgreementText
        {
            get
            {
                if (!ActiveAgreementAvailable)
                {
                    return "";
                }

                return ActiveAgreement ? "Yes" : "No";
            }
        }

        #endregion



        #region commands

        #region manage commands
        /// <summary>
        /// The command is created on first access and the same instance is returned afterwards.
        /// </summary>
        MvxCommand editDispatchCommand;
        public MvxCommand EditDispatchCommand
        {
            get
            {
                editDispatchCommand = editDispatchCommand ?? new MvxCommand(DoEditDispatchCommand);
                return editDispatchCommand;
            }

        }

        /// <summary>
        /// The IsBusy check ignores taps while another command is running. The edit screen gets
        /// only the selected task's entry ID.
        /// </summary>
        private void DoEditDispatchCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                ShowViewModel<EditDispatchViewModel>(new { entryID = DispatchTask.EntryID });
            }
            catch (Exception ex)
            {

            }
            IsBusy = false;
        }
        #endregion

        MvxCommand goBackToScheduleCommand;
        public MvxCommand GoBackToScheduleCommand
        {
            get
            {
                goBackToScheduleCommand = goBackToScheduleCommand ?? new MvxCommand(DoGoBackToScheduleCommand);
                return goBackToScheduleCommand;
            }

        }


        /// <summary>
        /// Clearing ShowDetail hides both the dispatch and the map panels, because both getters
        /// require it. Empty models and strings replace the current dispatch so the bindings show
        /// blank fields.
        /// </summary>
        private void DoGoBackToScheduleCommand()
        {
            this.ShowDetail = false;
            this.Model = new DispatchModel();
            this.DispatchTask = new DispatchTaskModel();
            this.Time = "";
            this.Date = "";
            this.ActiveAgreementAvailable = false;
            this.Duration = "";
        }

        MvxCommand<AddDispatchFromModel> goToAddDispatchFromBoardCommand;
        public MvxCommand<AddDispatchFromModel> GoToAddDispatchFromBoardCommand
        {
            get
            {
                goToAddDispatchFromBoardCommand = goToAddDispatchFromBoardCommand ?? new MvxCommand<AddDispatchFromModel>(DoGoToAddDispatchFromBoardCommand);
                return goToAddDispatchFromBoardCommand;
            }

        }

        /// <summary>
        /// Opens the add-dispatch screen with the technician, date and time from the board cell and
        /// blank customer and location numbers, and marks the dispatch board as the origin.
        /// </summary>
        private void DoGoToAddDispatchFromBoardCommand(AddDispatchFromModel args)
        {
            ShowViewModel<AddDispatchViewModel>(new
            {
                CustNo = "",
                LocNo = "",
                NavFrom = AddDispatchViewModelBase.NavigatedFromEnum.DispatchBoard,
                TechNo = args.TechName,
                Date = args.ScheduleDate,
                Time = args.ScheduleTime
            });
        }

        MvxCommand goToCustomerDetailsCommand;
        public MvxCommand GoToCustomerDetailsCommand
        {
            get
            {
                goToCustomerDetailsCommand = goToCustomerDetailsCommand ?? new MvxCommand(DoGoToCustomerDetailsCommand);
                return goToCustomerDetailsCommand;
            }

        }

        /// <summary>
        /// Loads the customer for the current dispatch, stores it as the current customer in
        /// Globals and persists it before opening the details screen. Any failure is shown through
        /// DisplayError, and IsBusy is cleared in both cases.
        /// </summary>
        private async void DoGoToCustomerDetailsCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                var serverver = RestBaseController.ConnectionServerVersion;


                // A negative compareVersion result against "14.0.1" takes the first branch, which
                // loads the customer alone and builds the bundle from it and its credit rating. A
                // null or empty server version, or any other result, loads the whole bundle in one
                // call.
                if (!String.IsNullOrEmpty(serverver) && ESCVersionController.compareVersion(serverver, "14.0.1") < 0)
                {
                    var customer = await CustomerController.Load(Model.CustNo, Model.LocNo);
                    var custloc = new CustomerLocationBundleModel()
                    {
                        Customer = customer,
                        CreditRating = customer.CreditRatingObject
                    };
                    Globals.MobileDispatches.CurrentCustomer = custloc;
                }
                else
                {
                    var custloc = await CustomerController.LoadBundle(Model.CustNo, Model.LocNo);
                    Globals.MobileDispatches.CurrentCustomer = custloc;
                }

                await Globals.PersistMobileDispatches();

                ShowViewModel<CustomerDetailsViewModel>(new
                {
                    custNo = Model.CustNo,
                    locNo = Model.LocNo
                });
            }
            catch (Exception ex)
            {
                DisplayError(ex.Message);
            }
            IsBusy = false;
        }

        #region History Commands



        #region history commands
        MvxCommand goToHistoryCommand;
        public MvxCommand GoToHistoryCommand
        {
            get
            {
                goToHistoryCommand = goToHistoryCommand ?? new MvxCommand(DoGoToHistoryCommand);
                return goToHistoryCommand;
            }

        }

        /// <summary>
        /// Opens the history list for the dispatch's customer and location number. IsBusy keeps a
        /// second tap from opening it twice.
        /// </summary>
        private void DoGoToHistoryCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                ShowViewModel<HistoryListViewModel>(new
                {
                    CustNo = Model.CustNo,
                    LocNo = Model.LocNo
                });
            }
            catch (Exception ex)
            {

            }
            IsBusy = false;
        }
        #endregion


        #endregion

        #endregion

        #region dispatch
       




        #region dispatch commands

        /// <summary>
        /// Loads the dispatch, stores and persists it as the current history record, sets Model,
        /// selects the task and fetches map data if the map is visible. ShowDetail is set first and
        /// the two panel flags are raised right away because their getters depend on it. If the
        /// load fails, the detail view is hidden again. IsBusy is cleared before the agreement
        /// lookup, so other commands are not blocked while it runs.
        /// </summary>
        public override async void DoShowDispatchDetailsCommand(DispatchIdentifier di)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            ShowDetail = true;
            RaisePropertyChanged(() => ShowMap);
            RaisePropertyChanged(() => ShowDispatch);

            try
            {
                var dispatch = await DispatchController.Load(di.ItemID);
                Globals.MobileDispatches.CurrentDispatchHistoryRecord = dispatch;
                await Globals.PersistMobileDispatches();
                this.Model = dispatch;                

                // Needs Model to be assigned first, because it searches Model.Tasks for the entry
                // ID.
                LoadDispatchDetails(di.EntryID);

                if (ShowMap)
                {
                    await GetMapDataAsync();
                }
                // The base arrow properties are raised again once the new dispatch is in place so
                // the view re-reads them.
                RaisePropertyChanged(() => ShowNextArrow);
                RaisePropertyChanged(() => ShowPreviousArrow);

            }
            catch (Exception e)
            {
                MvxTrace.Trace(e.Message);
                ShowDetail = false;
            }
            IsBusy = false;

            // Uses the customer and location numbers from Model. Any exception marks the agreement
            // as unavailable, which makes ActiveAgreementText empty.
            try
            {
                ActiveAgreement = await AgreementController.HasActiveAgreement(Model.CustNo, Model.LocNo);
                ActiveAgreementAvailable = true;
            }
            catch
            {
                ActiveAgreementAvailable = false;
            }
        }

        /// <summary>
        /// Makes sure Dispatch is the mobile copy of the current dispatch. The reload is skipped
        /// when the cached copy already has the same dispatch number. Otherwise it loads the copy
        /// for the selected task's entry and technician and replaces the whole Globals dispatch
        /// list with just this one. Errors are shown and not rethrown, so callers go on with
        /// whatever Dispatch holds. IsBusy is false on return, even when the caller set it.
        /// </summary>
        public async Task PersistDispatch()
        {
            IsBusy = true;
            try
            {
                if (Dispatch != null && Dispatch.Dispatch == Model.DispatchNo)
                {
                    IsBusy = false;
                    return;
                }

                Dispatch = await DispatchController.LoadOrg(Model.DispatchNo, DispatchTask.EntryID, DispatchTask.Tech, 10000, true);
                Globals.MobileDispatches.Dispatches.Clear();
                Globals.MobileDispatches.Dispatches.Add(Dispatch);
                await Globals.PersistMobileDispatches();
            }
            catch (Exception e)
            {
                DisplayError(e.Message);
                
            }
            IsBusy = false;
        }

        /// <summary>
        /// Selects the task whose EntryID matches and builds the display strings from it.
        /// IsEditable is the opposite of SentToMobile, and the status text explains the lock when
        /// the task was sent.
        /// </summary>
        public void LoadDispatchDetails(string entryID)
        {
            DispatchTask = Model.Tasks.FirstOrDefault(x => x.EntryID == entryID);
            IsEditable = !DispatchTask.SentToMobile;
            Time = DispatchTask.Scheduled.ToShortTimeString();
            Date = DispatchTask.Scheduled.ToShortDateString();
            // Dividing by the decimal 60.0m keeps the fraction, so 90 gives 1.5, which "N2"
            // formats as "1.50".
            var duration = DispatchTask.EstimatedToComplete / 60.0m;
            Duration = duration.ToString("N2");

            var statusText = "";

            if (DispatchTask.SentToMobile)
            {
                statusText += "This dispatch is uneditable because it was sent to a mobile device";
            }

            this.StatusText = statusText;
        }

        MvxCommand goToEquipmentListCommand;
        public MvxCommand GoToEquipmentListCommand
        {
            get
            {
                goToEquipmentListCommand = goToEquipmentListCommand ?? new MvxCommand(DoGoToEquipmentListCommand);
                return goToEquipmentListCommand;
            }

        }

        /// <summary>
        /// Awaits PersistDispatch first so that Dispatch.DispatchID exists for the equipment
        /// screen, which is opened in read-only mode.
        /// </summary>
        private async void DoGoToEquipmentListCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                await PersistDispatch();
                ShowViewModel<EquipmentListViewModel>(new
                {
                    DispatchId = Dispatch.DispatchID,
                    EditableMode = false
                });
            }
            catch (Exception ex)
            {

            }
            IsBusy = false;
        }

        MvxCommand goToAgreementListCommand;
        public MvxCommand GoToAgreementListCommand
        {
            get
            {
                goToAgreementListCommand = goToAgreementListCommand ?? new MvxCommand(DoGoToAgreementListCommand);
                return goToAgreementListCommand;
            }

        }

        /// <summary>
        /// Same order as the equipment command: persist the mobile copy, then pass its DispatchID
        /// to the agreement list.
        /// </summary>
        private async void DoGoToAgreementListCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                await PersistDispatch();
                ShowViewModel<AgreementListViewModel>(new
                {
                    DispatchId = Dispatch.DispatchID
                });
            }
            catch (Exception ex)
            {

            }
            IsBusy = false;
        }

        MvxCommand goToDocumentListCommand;
        public MvxCommand GoToDocumentListCommand
        {
            get
            {
                goToDocumentListCommand = goToDocumentListCommand ?? new MvxCommand(DoGoToDocumentListCommand);
                return goToDocumentListCommand;
            }

        }

        /// <summary>
        /// Persists the mobile copy first so the document list can be opened with its DispatchID.
        /// </summary>
        private async void DoGoToDocumentListCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                await PersistDispatch();
                ShowViewModel<DocumentListViewModel>(new
                {
                    DispatchId = Dispatch.DispatchID
                });
            }
            catch (Exception ex)
            {

            }
            IsBusy = false;
        }
       
        #endregion
        #endregion
        #region Map Stuff

        #region Properties
        /// <summary>
        /// Like ShowDispatch, this is only true while ShowDetail is true. GetMapDataAsync checks
        /// this value and does nothing when it is false.
        /// </summary>
        public bool ShowMap
        {
            get { return ShowDetail && _showMap; }
            set
            {
                _showMap = value;
                RaisePropertyChanged(() => ShowMap);
            }
        }

        public List<LocationMarkerDetailsModel> MapLocations
        {
            get { return _mapLocations; }
            set
            {
                _mapLocations = value;
                RaisePropertyChanged(() => MapLocations);
            }
        }

        public List<List<LocationMarkerDetailsModel>> Clusters
        {
            get { return _clusters; }
            set
            {
                _clusters = value;
                RaisePropertyChanged(() => Clusters);
            }
        }

        /// <summary>
        /// The setter raises no change notification; the list is normally changed in place with Add
        /// and Clear.
        /// </summary>
        public List<string> NonGeocoded
        {
            get { return _nonGeocoded; }
            set { _nonGeocoded = value; }
        }

        public string GeocodeError
        {
            get { return _geocodeError; }
            set
            {
                if (_geocodeError == value)
                {
                    return;
                }

                _geocodeError = value;
                RaisePropertyChanged(() => GeocodeError);
            }
        }

        /// <summary>
        /// Has no change notification; the view only sees a mode change through the MapLocations
        /// and Clusters that GetMapDataAsync publishes.
        /// </summary>
        public MapType MapDisplayType
        {
            get { return _mapDisplayType; }
            set { _mapDisplayType = value; }
        }
        #endregion

        #region Commands

        /// <summary>
        /// An async void wrapper so the base class can ask for a map refresh without awaiting it.
        /// </summary>
        protected override async void RefreshMap()
        {
            await GetMapDataAsync();
        }

        MvxCommand toggleShowMapCommand;
        public MvxCommand ToggleShowMapCommand
        {
            get
            {
                toggleShowMapCommand = toggleShowMapCommand ?? new MvxCommand(DoToggleShowMapCommand);
                return toggleShowMapCommand;
            }
        }
        /// <summary>
        /// Swaps the dispatch and map panels. When the map is shown, ShowMap must be true before
        /// GetMapDataAsync runs, because that method returns at once while ShowMap is false.
        /// </summary>
        private async void DoToggleShowMapCommand()
        {
            if (ShowMap)
            {
                ShowMap = false;
                ShowDispatch = true;
            }
            else
            {
                ShowDispatch = false;
                ShowMap = true;
                await GetMapDataAsync();
            }

        }

        MvxCommand toggleMapTypeCommand;
        public MvxCommand ToggleMapTypeCommand
        {
            get
            {
                toggleMapTypeCommand = toggleMapTypeCommand ?? new MvxCommand(DoToggleMapTypeCommand);
                return toggleMapTypeCommand;
            }
        }
        /// <summary>
        /// Switches between the two map modes and fetches the data again. Any other value throws
        /// before the fetch.
        /// </summary>
        private async void DoToggleMapTypeCommand()
        {
            switch (MapDisplayType)
            {
                case MapType.Current_Location:
                    MapDisplayType = MapType.First_Availability;
                    break;
                case MapType.First_Availability:
                    MapDisplayType = MapType.Current_Location;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            await GetMapDataAsync();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Builds the mapping criteria from MapDisplayType. Both modes send the tech group IDs; the
        /// availability mode also sends the selected schedule date and the current dispatch as the
        /// target. If the server returns null, MapLocations keeps its previous value. A cancelled
        /// REST call is ignored without a message, and other errors are shown. IsBusy is cleared
        /// before the non-geocoded message is awaited, because that message waits several seconds.
        /// </summary>
        private async Task GetMapDataAsync()
        {
            if (ShowMap)
            {
                IsBusy = true;
                try
                {
                    MapLocationCriteriaModel model = new MapLocationCriteriaModel();
                    switch (MapDisplayType)
                    {
                        case MapType.Current_Location:
                            model.Mode = MapLocationCriteriaModel.ModeEnum.CurrentLocation;
                            model.TechIDList = TechGroupIDs;
                            break;
                        case MapType.First_Availability:
                            model.Mode = MapLocationCriteriaModel.ModeEnum.Availability;
                            model.Date = Convert.ToDateTime(SelectedDispatchSheduleDate);
                            model.TechIDList = TechGroupIDs;
                            model.Target = Model;
                            break;
                    }
                    var data = await MappingController.GetMappingData(model);
                    if (data != null)
                    {
                        MapLocations = await GetLatLngAsync(data.Locations);
                    }
                }
                catch (RestTaskCanceledException)
                {
                }
                catch (Exception e)
                {
                    DisplayError(e.Message);
                }
                IsBusy = false;
                if (NonGeocoded.Count > 0)
                {
                    await DisplayNonGeocodedMessage();
                }
            }
        }

        /// <summary>
        /// Compares every pair of markers. A pair closer than the threshold joins a cluster when
        /// neither marker is of type Dispatch, Task or Cluster. Each outer index owns one new list,
        /// which is added to clusterList the first time a marker goes into it. Later pairs add only
        /// markers not yet in any cluster. Clustered markers are then removed from the list passed
        /// in, which is the list GetLatLngAsync returns as MapLocations. With fewer than two
        /// markers, the result is empty and the input is left as it was.
        /// </summary>
        private List<List<LocationMarkerDetailsModel>> SetClusters(List<LocationMarkerDetailsModel> MapLocations)
        {
            var clusterList = new List<List<LocationMarkerDetailsModel>>();
            if (MapLocations.Count > 1)
            {
                for (int i = 0; i < MapLocations.Count; i++)
                {
                    var templist = new List<LocationMarkerDetailsModel>();
                    for (int j = 0; j < MapLocations.Count; j++)
                    {
                        if (
                            GeoCodeCalc.CalcDistance(MapLocations[i].Lat, MapLocations[i].Lng, MapLocations[j].Lat,
                                MapLocations[j].Lng) < .01893940009176731)
                        {
                            // Example with tech markers A, B and C all close together and the
                            // dispatch marker D: for i=A, the pair (A,B) gives [A,B]; for (A,C), A
                            // is already clustered, so only C is added, giving [A,B,C]. For i=B
                            // and i=C every marker is already clustered, so their lists stay empty
                            // and are not added. The result is one cluster, and only D is left in
                            // the input.
                            if (i != j && MapLocations[i].Type != LocationMarkerDetailsModel.TypeEnum.Dispatch && MapLocations[j].Type != LocationMarkerDetailsModel.TypeEnum.Dispatch && MapLocations[i].Type != LocationMarkerDetailsModel.TypeEnum.Task && MapLocations[j].Type != LocationMarkerDetailsModel.TypeEnum.Task && MapLocations[i].Type != LocationMarkerDetailsModel.TypeEnum.Cluster && MapLocations[j].Type != LocationMarkerDetailsModel.TypeEnum.Cluster)
                            {
                                if (clusterList.Count > 0)
                                {
                                    var hasI = clusterList.Any(c => c.Contains(MapLocations[i]));
                                    var hasJ = clusterList.Any(c => c.Contains(MapLocations[j]));
                                    if (!hasI)
                                    {
                                        templist.Add(MapLocations[i]);
                                    }
                                    if (!hasJ)
                                    {
                                        templist.Add(MapLocations[j]);
                                    }
                                }
                                else
                                {
                                    templist.Add(MapLocations[i]);
                                    templist.Add(MapLocations[j]);
                                }
                                if (templist.Count > 0)
                                {
                                    if (!clusterList.Contains(templist))
                                    {
                                        clusterList.Add(templist);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Runs after all pairs are checked, so removing items here cannot shift the indexes
            // used in the loops above.
            foreach (var tempList in clusterList)
            {
                foreach (var item in tempList)
                {
                    if (MapLocations.Contains(item))
                    {
                        MapLocations.Remove(item);
                    }
                }
            }
            return clusterList;
        }
        /// <summary>
        /// Turns the server locations into markers. Technician entries use the coordinates they
        /// carry and are skipped when either coordinate is 0. Task entries are geocoded, and their
        /// names go to NonGeocoded when that fails. Entries of other types are ignored. The marker
        /// type follows the map mode, not the source: Task in availability mode, Tech otherwise.
        /// The service location is added last as the Dispatch marker, and clustering then removes
        /// grouped markers from the returned list.
        /// </summary>
        private async Task<List<LocationMarkerDetailsModel>> GetLatLngAsync(List<SolveTia.Models.MapLocationModel> locations)
        {
            var tempList = new List<LocationMarkerDetailsModel>();
            
            Location location = new Location();
            
            foreach (var markerDetailsModel in locations)
            {
                if (markerDetailsModel.Type == SolveTia.Models.MapLocationModel.TypeEnum.Technician)
                {
                    if (markerDetailsModel.Location.Latitude != 0 && markerDetailsModel.Location.Longitude != 0)
                    {
                        var temp = new LocationMarkerDetailsModel();
                        temp.Name = markerDetailsModel.Name;
                        temp.ID = markerDetailsModel.ID;
                        temp.Description = markerDetailsModel.Description;
                        temp.Duration = (double)markerDetailsModel.EstimatedToComplete;
                        // Divides the stored coordinates by one million, so 45123456 becomes about
                        // 45.123456 with float precision.
                        temp.Lat = markerDetailsModel.Location.Latitude/1000000f;
                        temp.Lng = markerDetailsModel.Location.Longitude/1000000f;
                        if (MapDisplayType == MapType.First_Availability)
                        {
                            temp.StartTime = markerDetailsModel.Scheduled;
                            // The label is the start time as "h:mm", with "-end" added when the
                            // duration is positive. The duration is taken as minutes, so 9:30 with
                            // 90 gives "9:30-11:00".
                            temp.TimeSpan = string.Format("{0:h:mm}", temp.StartTime);
                            if (temp.Duration > 0)
                            {
                                temp.EndTime = temp.StartTime.AddMinutes(temp.Duration);
                                temp.TimeSpan += "-" + string.Format("{0:h:mm}", temp.EndTime);
                            }

                            temp.Type = LocationMarkerDetailsModel.TypeEnum.Task;
                        }
                        else
                        {
                            temp.Type = LocationMarkerDetailsModel.TypeEnum.Tech;
                        }
                        
                        tempList.Add(temp);
                    }
                }
                else if (markerDetailsModel.Type == SolveTia.Models.MapLocationModel.TypeEnum.Task)
                {
                    // Each task address is geocoded one at a time, so the loop waits for each
                    // lookup before it moves to the next.
                    location = await GoogleMapServicesController.GeocodeAsync(markerDetailsModel.Location);
                    if (location == null)
                    {
                        NonGeocoded.Add(markerDetailsModel.Name);
                    }
                    else
                    {
                        var temp = new LocationMarkerDetailsModel();
                        temp.Name = markerDetailsModel.Name;
                        temp.ID = markerDetailsModel.ID;
                        temp.Description = markerDetailsModel.Description;
                        temp.Duration = (double)markerDetailsModel.EstimatedToComplete;
                        temp.Lat = location.lat;
                        temp.Lng = location.lng;
                        if (MapDisplayType == MapType.First_Availability)
                        {
                            temp.StartTime = markerDetailsModel.Scheduled;
                            temp.TimeSpan = string.Format("{0:h:mm}", temp.StartTime);
                            if (temp.Duration > 0)
                            {
                                temp.EndTime = temp.StartTime.AddMinutes(temp.Duration);
                                temp.TimeSpan += "-" + string.Format("{0:h:mm}", temp.EndTime);
                            }

                            temp.Type = LocationMarkerDetailsModel.TypeEnum.Task;
                        }
                        else
                        {
                            temp.Type = LocationMarkerDetailsModel.TypeEnum.Tech;
                        }

                        tempList.Add(temp);
                    }
                }
                
            }
            // When the service location cannot be geocoded, no Dispatch marker is added and
            // InvalidTarget is set. The markers found so far are still clustered and returned.
            location = await GoogleMapServicesController.GeocodeAsync(Model.ServiceLocation);
            if (location == null)
            {
                NonGeocoded.Add(Model.ServiceLocation.Name);
                InvalidTarget = true;
                Clusters = SetClusters(tempList);
                return tempList;
            }
            tempList.Add(new LocationMarkerDetailsModel()
            {
                Name = Model.ServiceLocation.Name,
                ID = Model.CustNo,
                Description = "Current Dispatch",
                Duration = (double)Model.TotalEstimatedTime,
                Type = LocationMarkerDetailsModel.TypeEnum.Dispatch,
                Lat = location.lat,
                Lng = location.lng
            });
            InvalidTarget = false;
            Clusters = SetClusters(tempList);
            return tempList;
        }

        /// <summary>
        /// Shows the failed names as one comma-separated message, then clears it and the list. The
        /// message stays for 5000 ms plus 1000 ms per name, so two names stay for 7000 ms.
        /// </summary>
        public async Task DisplayNonGeocodedMessage()
        {
            var time = 5000;
            var sb = new StringBuilder();
            foreach (var nonGeo in NonGeocoded)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(nonGeo);
                time += 1000;
            }
            GeocodeError = "Unable to display location(s) for: " + sb;
            await Task.Delay(time);
            GeocodeError = "";
            NonGeocoded.Clear();
        }

        #endregion

        #region GetMapTechCommand

        MvxCommand<SelectedTechMarker> getTechMapDataCommand;
        public MvxCommand<SelectedTechMarker> GetTechMapDataCommand
        {
            get
            {
                getTechMapDataCommand = getTechMapDataCommand ?? new MvxCommand<SelectedTechMarker>(DoGetTechMapDataCommand);
                return getTechMapDataCommand;
            }

        }

        /// <summary>
        /// Opens the tech map for the tapped marker with its time label, the selected schedule
        /// date, the dispatch number and the task's entry ID. It refuses with an error while the
        /// dispatch's own location could not be geocoded.
        /// </summary>
        private void DoGetTechMapDataCommand(SelectedTechMarker techMarker)
        {
            if (InvalidTarget)
            {
                DisplayError("The Customer Location is invalid!!!");
                return;
            }
            ShowViewModel<TechMapViewModel>(new
            {
                techId = techMarker.TechId,
                techTime = techMarker.TimeSpan,
                date = SelectedDispatchSheduleDate,
                techName = techMarker.TechName,
                dispatchId = Model.DispatchNo,
                entryID = DispatchTask.EntryID,
                navigation = TechMapNavigatedFrom.TechList
            });
        }

        

        #endregion
        #endregion
    }
}
