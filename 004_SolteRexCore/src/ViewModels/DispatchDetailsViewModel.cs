/*
 * Drives a screen that shows one dispatch task and, optionally, a map of nearby technicians and
 * tasks. Init stores the navigation parameters and sets the global refresh flag, and Start builds
 * TechGroupIDs from the selected techs. OnAppearCommand then loads the dispatch, reusing the
 * global history record when its number matches. It also picks the task, fills the display
 * strings, stores the dispatch globally and checks for an active agreement. Map data flows from
 * GetMapDataAsync through GetLatLngAsync, which turns server locations into markers, to
 * SetClusters, which moves nearby technician markers into Clusters. Navigation commands share
 * IsBusy to ignore taps while another action runs, and most read Model, DispatchTask or Dispatch,
 * which only OnAppearCommand and PersistDispatch fill.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using SolteRex.Core.Models;
using SolteRex.Core.Utilities;
using SolveTia;
using SolveTia.Models;
using NorlaVo.RestControllers;
using GarviLio.Core;
using System.Linq;
using System.Text;
using System.Windows.Input;
using RENBEDORGoogleMaps;
using RENBEDORGoogleMaps.Models;
using System.Threading.Tasks;
using LanvaVex.Controllers;
using IxnoRia.RestControllers;

namespace SolteRex.Core.ViewModels
{
    /// <summary>
    /// Uses the inherited IsBusy, Close and ShowViewModel members throughout.
    /// </summary>
    public class DispatchDetailsViewModel : LanvaVex.ViewModels.RenbedorViewModel
    {
        /// <summary>
        /// Entry ID of the task the screen was opened for; it is matched against Model.Tasks when
        /// choosing DispatchTask.
        /// </summary>
        private string m_EntryID;
        /// <summary>
        /// Dispatch number to load; it is compared with the cached history record's DispatchNo
        /// before any fetch.
        /// </summary>
        private string m_ItemID;
        /// <summary>
        /// Board date string from navigation, parsed with Convert.ToDateTime for availability maps
        /// and passed on to the tech map.
        /// </summary>
        private string _boardDate;
        private bool _AllowMap;
        private bool _needsRefresh;
        private string _techGroupName;
        private MobileDispatch _dispatch;
        private DispatchModel m_Model;
        private DispatchTaskModel m_DispatchTask;
        private bool isEditable;
        private string _time;
        private string _date;
        private string _duration;
        private bool m_ActiveAgreementAvailable;
        private bool m_ActiveAgreement;
       

        public DispatchDetailsViewModel()
        {            
        }
        /// <summary>
        /// True until the first task is chosen; afterwards OnAppear may fall back to the last task
        /// when the entry ID no longer matches.
        /// </summary>
        private bool FirstTime = true;

        /// <summary>
        /// Called with the navigation parameters. Setting Globals.NeedsRefresh here is what lets
        /// OnAppearCommand load data on the first appearance.
        /// </summary>
        public void Init(string itemID, string entryID, string techGroupName, string boardDate)
        {
            try
            {
                this.m_ItemID = itemID;
                this.m_EntryID = entryID;
                Globals.NeedsRefresh = true;
                this._techGroupName = techGroupName;
                this._boardDate = boardDate;
                this.AllowMap = Globals.MobileSettings.AllowMaps;
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }
        /// <summary>
        /// When no tech group name was passed, initializes the data store and uses the "All Techs"
        /// group, then collects the IDs of displayed techs marked selected. If anything throws, the
        /// error is reported and TechGroupIDs may stay null or hold only the IDs added so far.
        /// </summary>
        public override void Start()
        {
            try
            {
                base.Start();
                if (TechGroupName == null)
                {
                    DataStore.Initialize();
                    TechGroupName = "All Techs";
                }
                var techGroup = DataStore.GetTechGroup(TechGroupName);
                TechGroupIDs = new List<string>();

                foreach (Models.Tech tech in techGroup.DisplayedTechs)
                {
                    if (tech.IsSelected)
                    {
                        TechGroupIDs.Add(tech.ID);
                    }
                }              
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }
        
        /// <summary>
        /// Restores the view state written by SaveStateToBundle. A missing key or unparsable value
        /// throws and is swallowed, so values parsed before the failure stay applied and the rest
        /// keep their defaults. MapDisplayType changes only when its text parses as a MapType.
        /// </summary>
        protected override void ReloadFromBundle(IMvxBundle state)
        {
            try
            {
                base.ReloadFromBundle(state);
                AllowMap = Globals.MobileSettings.AllowMaps;
                ShowDispatch = bool.Parse(state.Data["ShowDispatch"]);
                ShowMap = bool.Parse(state.Data["ShowMap"]);

                MapType maptype;
                if(Enum.TryParse(state.Data["MapDisplayType"].ToString(), out maptype))
                {
                    MapDisplayType = maptype;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the three view-state values as strings under the same keys ReloadFromBundle reads
        /// back.
        /// </summary>
        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            bundle.Data["ShowDispatch"] = ShowDispatch.ToString();
            bundle.Data["ShowMap"] = ShowMap.ToString();
            bundle.Data["MapDisplayType"] = MapDisplayType.ToString();
            base.SaveStateToBundle(bundle);
        }
        
        #region OnAppear

        /// <summary>
        /// Returns a new command on each get. Its work runs only while the global NeedsRefresh flag
        /// is set.
        /// </summary>
        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    try
                    {
                        if (GarviLio.Core.Globals.NeedsRefresh)
                        {
                            IsBusy = true;
                            // Check if the dispatch already exists in the history record, since we might already have it
                            var dispatch = Globals.MobileDispatches.CurrentDispatchHistoryRecord;
                            // A cached record is reused only when it has the requested dispatch
                            // number; otherwise the dispatch is fetched and stored as the new
                            // history record first.
                            if (dispatch == null || dispatch.DispatchNo != m_ItemID)
                            {
                                dispatch = await DispatchController.Load(m_ItemID);
                                // Persist the whole dispatch as it was recieved
                                Globals.MobileDispatches.CurrentDispatchHistoryRecord = dispatch;
                                await Globals.PersistMobileDispatches();

                            }
                            Model = dispatch;
                            // Closing on a missing dispatch, a missing task list or an unmatched
                            // task keeps the later steps from dereferencing null.
                            if (Model == null)
                            {
                                Close(this);
                                IsBusy = false;
                                return;
                            }
                            if (Model.Tasks == null)
                            {
                                Close(this);
                                IsBusy = false;
                                return;
                            }
                            // On first appearance only an exact entry ID match is accepted. Later,
                            // a missing match falls back to the last task, e.g. with three tasks
                            // and no match, Tasks[2] is shown.
                            if (FirstTime)
                            {
                                // The UI opens in  the context of something, find the right task to show for this dispatch
                                DispatchTask = Model.Tasks.FirstOrDefault(x => x.EntryID == m_EntryID);
                            }
                            else
                            {
                                if (Model.Tasks.Count > 0)
                                {
                                    DispatchTask = Model.Tasks.FirstOrDefault(x => x.EntryID == m_EntryID) ?? Model.Tasks[Model.Tasks.Count - 1];
                                }
                            }

                            if (DispatchTask == null)
                            {
                                Close(this);
                                IsBusy = false;
                                return;
                            }

                            // Tasks already sent to a mobile device are read-only; StatusText
                            // below gives the reason on screen.
                            IsEditable = !DispatchTask.SentToMobile;
                            FirstTime = false;

                            // Date and time strings use the current culture's short formats.
                            Time = DispatchTask.Scheduled.ToShortTimeString();

                            Date = DispatchTask.Scheduled.ToShortDateString();

                            // Divides EstimatedToComplete by 60 as a decimal and shows two
                            // decimals, so 90 becomes 1.50, with the current culture's separators.
                            decimal minutes = DispatchTask.EstimatedToComplete / 60.0M;
                            Duration = minutes.ToString("N2");

                            if (DispatchTask.SentToMobile)
                            {
                                StatusText = "This dispatch is uneditable because it was sent to a mobile device";
                            }
                            else
                            {
                                StatusText = "";
                            }

                            // PersistDispatch catches its own errors; this outer catch drops
                            // anything that still escapes, so busy state is cleared next.
                            try
                            {
                                await PersistDispatch();
                            }
                            catch (Exception)
                            {
                                // Silently fail
                            }

                            IsBusy = false;

                            // ActiveAgreementAvailable is set only after the lookup succeeds, so
                            // on failure ActiveAgreementText stays empty instead of showing No.
                            try
                            {
                                ActiveAgreement = await AgreementController.HasActiveAgreement(Model.CustNo, Model.LocNo);
                                ActiveAgreementAvailable = true;
                            }
                            catch { }

                            // Refreshes the map when the restored or toggled state already shows
                            // it.
                            if (ShowMap)
                            {
                                await GetMapDataAsync();
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Clears busy state on any failure so the screen does not stay blocked.
                        IsBusy = false;
                        Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                    }

                });
            }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Skips the reload when the held MobileDispatch already has the current dispatch number.
        /// Otherwise it loads the dispatch with LoadOrg for the current task's entry and tech,
        /// makes it the only entry in the global dispatch list and saves that list. Model and
        /// DispatchTask must already be set; errors are swallowed and busy state is cleared at the
        /// end.
        /// </summary>
        public async Task PersistDispatch()
        {
            IsBusy = true;
            try
            {
                if (Dispatch != null)
                {
                    if (Dispatch.Dispatch == Model.DispatchNo)
                    {

                        IsBusy = false;
                        return;
                    }

                }
                // We need the dispatch in MobileModel and MobileDispatch because various pieces of the program
                // expects it that way.  This function needs to be done it as the last thing we do before NOT
                // being busy.
                Dispatch = await DispatchController.LoadOrg(Model.DispatchNo, DispatchTask.EntryID, DispatchTask.Tech, 10000, true);
                // Clearing first means the global list holds only this dispatch afterwards.
                Globals.MobileDispatches.Dispatches.Clear();
                Globals.MobileDispatches.Dispatches.Add(Dispatch);
                await Globals.PersistMobileDispatches();
            }
            catch (Exception)
            {
                // Silently fail.
            }

            IsBusy = false;
        }

        /// <summary>
        /// Resolved from the IoC container on every access rather than cached.
        /// </summary>
        private ITechGroupDataStore DataStore
        {
            get
            {
                return Mvx.Resolve<ITechGroupDataStore>();
            }
        }
        #endregion

        #region Properties

        public bool AllowMap
        {
            get
            {
                return this._AllowMap;
            }
            set
            {
                if (this._AllowMap == value)
                {
                    return;
                }
                this._AllowMap = value;
                this.RaisePropertyChanged(() => AllowMap);
            }
        }
        /// <summary>
        /// Instance flag with no change notification; OnAppearCommand reads Globals.NeedsRefresh
        /// rather than this property.
        /// </summary>
        public bool NeedsRefresh
        {
            get
            {
                return this._needsRefresh;
            }
            set
            {
                this._needsRefresh = value;
            }
        }
        /// <summary>
        /// Start replaces a null name with "All Techs" through this setter.
        /// </summary>
        public string TechGroupName
        {
            get
            {
                return this._techGroupName;
            }
            set
            {
                if (this._techGroupName == value)
                {
                    return;
                }
                this._techGroupName = value;
                this.RaisePropertyChanged(() => TechGroupName);
            }
        }
        /// <summary>
        /// Set by PersistDispatch; the equipment, agreement and document commands read its
        /// DispatchID.
        /// </summary>
        public MobileDispatch Dispatch
        {
            get
            {
                return this._dispatch;
            }
            set
            {
                this._dispatch = value;
                this.RaisePropertyChanged(() => Dispatch);
            }
        }
        /// <summary>
        /// The setter ignores assignment of the same reference, so re-assigning an unchanged record
        /// raises no notification.
        /// </summary>
        public DispatchModel Model
        {
            get
            {
                return this.m_Model;
            }
            set
            {
                if (this.m_Model == value)
                {
                    return;
                }
                this.m_Model = value;
                this.RaisePropertyChanged(() => Model);
            }
        }
        public DispatchTaskModel DispatchTask
        {
            get
            {
                return this.m_DispatchTask;
            }
            set
            {
                if (this.m_DispatchTask == value)
                {
                    return;
                }
                this.m_DispatchTask = value;
                this.RaisePropertyChanged(() => DispatchTask);
            }
        }
        public bool IsEditable
        {
            get
            {
                return this.isEditable;
            }
            set
            {
                this.isEditable = value;
                this.RaisePropertyChanged(() => IsEditable);
            }
        }
        public string Time
        {
            get
            {
                return this._time;
            }
            set
            {
                if (this._time == value)
                {
                    return;
                }
                this._time = value;
                this.RaisePropertyChanged(() => Time);
            }
        }
        public string Date
        {
            get
            {
                return this._date;
            }
            set
            {
                if (this._date == value)
                {
                    return;
                }
                this._date = value;
                this.RaisePropertyChanged(() => Date);
            }
        }
        public string Duration
        {
            get
            {
                return this._duration;
            }
            set
            {
                this._duration = value;
                this.RaisePropertyChanged(() => Duration);
            }
        }
        /// <summary>
        /// Also notifies ActiveAgreementText, since that text is derived from this flag;
        /// ActiveAgreement does the same.
        /// </summary>
        public bool ActiveAgreementAvailable
        {
            get
            {
                return this.m_ActiveAgreementAvailable;
            }
            set
            {
                this.m_ActiveAgreementAvailable = value;
                this.RaisePropertyChanged(() => ActiveAgreementAvailable);
                this.RaisePropertyChanged(() => ActiveAgreementText);
            }
        }
        public bool ActiveAgreement
        {
            get
            {
                return this.m_ActiveAgreement;
            }
            set
            {
                this.m_ActiveAgreement = value;
                this.RaisePropertyChanged(() => ActiveAgreement);
                this.RaisePropertyChanged(() => ActiveAgreementText);
            }
        }
        /// <summary>
        /// Empty until a lookup has succeeded, then Yes or No according to ActiveAgreement.
        /// </summary>
        public string ActiveAgreementText
        {
            get
            {
                if (!ActiveAgreementAvailable)
                {
                    return "";
                }
                if (ActiveAgreement)
                {
                    return "Yes";
                }
                return "No";
            }
        }
        #endregion

        #region Button Commands
        private MvxCommand editDispatchCommand;
        /// <summary>
        /// Created on first access and cached, like the other command properties here.
        /// </summary>
        public MvxCommand EditDispatchCommand
        {
            get
            {
                this.editDispatchCommand = this.editDispatchCommand ?? new MvxCommand(this.DoEditDispatchCommand);
                return this.editDispatchCommand;
            }
        }

        /// <summary>
        /// The IsBusy check drops taps while another action runs. Opens the edit screen for the
        /// current task's entry ID; a null DispatchTask throws inside the try and is ignored.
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
            catch (Exception)
            {
            }
            IsBusy = false;
        }

        private MvxCommand goBackCommand;
        public MvxCommand GoBackCommand
        {
            get
            {
                goBackCommand = goBackCommand ?? new MvxCommand(this.DoGoBackCommand);
                return this.goBackCommand;
            }
        }

        private void DoGoBackCommand()
        {
            this.Close(this);
        }

        private MvxCommand goToCustomerDetailsCommand;
        public MvxCommand GoToCustomerDetailsCommand
        {
            get
            {
                goToCustomerDetailsCommand = goToCustomerDetailsCommand ?? new MvxCommand(this.DoGoToCustomerDetailsCommand);
                return this.goToCustomerDetailsCommand;
            }
        }

        /// <summary>
        /// Loads the customer into Globals.MobileDispatches.CurrentCustomer and saves it before
        /// navigating, so the details screen can read it from the global store. It is async void,
        /// so every exception must be caught here, where it is reported.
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

                // A null or empty version skips the check below and uses LoadBundle. A version
                // that compareVersion ranks below 14.0.1, such as 14.0.0, uses Load and wraps the
                // customer with its credit rating.
                var serverVersion = NorlaVo.RestControllers.RestBaseController.ConnectionServerVersion;

                // Starting with version 14.0.1, we use the faster CustomerController.LoadBundle instead of the slower call
                if (!String.IsNullOrEmpty(serverVersion) && ESCVersionController.compareVersion(serverVersion, "14.0.1") < 0)
                {
                    var customer = await CustomerController.Load(Model.CustNo, Model.LocNo);
                    CustomerLocationBundleModel customerBundle = new CustomerLocationBundleModel()
                    {
                        Customer = customer,
                        CreditRating = customer.CreditRatingObject
                    };
                    Globals.MobileDispatches.CurrentCustomer = customerBundle;
                }
                else
                {
                    var customerBundle =
                        await CustomerController.LoadBundle(Model.CustNo, Model.LocNo);
                    Globals.MobileDispatches.CurrentCustomer = customerBundle;
                }
                // Saved before navigation, whichever branch produced the customer bundle.
                await Globals.PersistMobileDispatches();
                ShowViewModel<CustomerDetailsViewModel>(new { custNo = Model.CustNo, locNo = Model.LocNo });
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
            IsBusy = false;
        }

        private MvxCommand goToHistoryCommand;
        public MvxCommand GoToHistoryCommand
        {
            get
            {
                goToHistoryCommand = goToHistoryCommand ?? new MvxCommand(this.DoGoToHistoryCommand);
                return this.goToHistoryCommand;
            }
        }

        /// <summary>
        /// Passes customer and location numbers from Model, with the same busy guard as the other
        /// navigation commands.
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
                ShowViewModel<SolteRex.Core.ViewModels.HistoryListViewModel>(new { custNo = Model.CustNo, locNo = Model.LocNo });
            }
            catch (Exception)
            {
            }
            IsBusy = false;
        }

        private MvxCommand goToEquipmentListCommand;
        public MvxCommand GoToEquipmentListCommand
        {
            get
            {
                goToEquipmentListCommand = goToEquipmentListCommand ?? new MvxCommand(this.DoGoToEquipmentListCommand);
                return this.goToEquipmentListCommand;
            }
        }

        /// <summary>
        /// Opens the equipment list read-only (EditableMode false) for the held dispatch's
        /// DispatchID. The agreement and document commands below follow the same pattern.
        /// </summary>
        private void DoGoToEquipmentListCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                ShowViewModel<EquipmentListViewModel>(new { dispatchID = Dispatch.DispatchID, EditableMode = false });
            }
            catch (Exception)
            {
            }
            IsBusy = false;
        }

        private MvxCommand goToAgreementListCommand;
        public MvxCommand GoToAgreementListCommand
        {
            get
            {
                goToAgreementListCommand = goToAgreementListCommand ?? new MvxCommand(this.DoGoToAgreementListCommand);
                return this.goToAgreementListCommand;
            }
        }

        private void DoGoToAgreementListCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                ShowViewModel<AgreementListViewModel>(new { dispatchID = Dispatch.DispatchID });
            }
            catch (Exception)
            {
            }
            IsBusy = false;
        }

        private MvxCommand goToDocumentListCommand;
        public MvxCommand GoToDocumentListCommand
        {
            get
            {
                goToDocumentListCommand = goToDocumentListCommand ?? new MvxCommand(this.DoGoToDocumentListCommand);
                return this.goToDocumentListCommand;
            }
        }

        private void DoGoToDocumentListCommand()
        {
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                ShowViewModel<DocumentListViewModel>(new { dispatchID = Dispatch.DispatchID });
            }
            catch (Exception)
            {
            }
            IsBusy = false;
        }

        // For map

        private bool _showDispatch = true;
        /// <summary>
        /// Defaults to true; DoToggleShowMapCommand keeps it the opposite of ShowMap.
        /// </summary>
        public bool ShowDispatch
        {
            get
            {
                return this._showDispatch;
            }
            set
            {
                this._showDispatch = value;
                this.RaisePropertyChanged(() => ShowDispatch);
            }
        }
        private bool _showMap;
        public bool ShowMap
        {
            get
            {
                return _showMap;
            }
            set
            {
                _showMap = value;
                this.RaisePropertyChanged(() => ShowMap);
            }
        }

        private List<List<LocationMarkerDetailsModel>> _clusters;
        public List<List<LocationMarkerDetailsModel>> Clusters
        {
            get
            {
                return this._clusters;
            }
            set
            {
                this._clusters = value;
                this.RaisePropertyChanged(() => Clusters);
            }
        }

        private List<LocationMarkerDetailsModel> _mapLocations;
        public List<LocationMarkerDetailsModel> MapLocations
        {
            get
            {
                return this._mapLocations;
            }
            set
            {
                this._mapLocations = value;
                this.RaisePropertyChanged(() => this.MapLocations);
            }
        }

        private MapType _mapDisplayType;

        /// <summary>
        /// The setter raises no change notification. The value is saved and restored through the
        /// bundle and switched by DoToggleMapTypeCommand.
        /// </summary>
        public MapType MapDisplayType
        {
            get
            {
                return this._mapDisplayType;
            }
            set
            {
                this._mapDisplayType = value;
            }
        }

        private List<string> _nonGeocoded = new List<string>();

        /// <summary>
        /// Names of locations that could not be placed; GetLatLngAsync fills it and
        /// DisplayNonGeocodedMessage clears it after showing them.
        /// </summary>
        public List<string> NonGeocoded
        {
            get
            {
                return this._nonGeocoded;
            }
            set
            {
                this._nonGeocoded = value;
            }
        }

        private string _geocodeError = "";

        public string GeocodeError
        {
            get
            {
                return this._geocodeError;
            }
            set
            {
                if (this._geocodeError == value)
                {
                    return;
                }
                this._geocodeError = value;
                this.RaisePropertyChanged(() => this.GeocodeError);
            }
        }

        private MvxCommand toggleShowMapCommand;
        public MvxCommand ToggleShowMapCommand
        {
            get
            {
                this.toggleShowMapCommand = this.toggleShowMapCommand ?? new MvxCommand(this.DoToggleShowMapCommand);
                return this.toggleShowMapCommand;
            }
        }

        /// <summary>
        /// Switches between dispatch details and the map. ShowMap is set before the fetch because
        /// GetMapDataAsync returns at once unless ShowMap is true.
        /// </summary>
        private async void DoToggleShowMapCommand()
        {
            if (ShowMap)
            {
                ShowMap = false;
                ShowDispatch = true;
            }
            else {
                ShowDispatch = false;
                ShowMap = true;
                await GetMapDataAsync();
            }

        }

        private MvxCommand toggleMapTypeCommand;
        public MvxCommand ToggleMapTypeCommand
        {
            get
            {
                this.toggleMapTypeCommand = this.toggleMapTypeCommand ?? new MvxCommand(this.DoToggleMapTypeCommand);
                return this.toggleMapTypeCommand;
            }
        }

        /// <summary>
        /// Flips between the two supported map types and reloads map data; any other value throws
        /// ArgumentOutOfRangeException before the reload.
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

        /// <summary>
        /// Does nothing while the map is hidden. Current-location mode sends only the tech IDs;
        /// availability mode also sends the board date and the current dispatch as target. A null
        /// result leaves MapLocations unchanged. Errors are reported and busy state cleared, then
        /// any collected names are shown, awaiting the message's whole display delay.
        /// </summary>
        private async Task GetMapDataAsync()
        {
            if (ShowMap)
            {
                IsBusy = true;
                try
                {
                    MapLocationCriteriaModel mapCriteriaModel = new MapLocationCriteriaModel();
                    switch (MapDisplayType)
                    {
                        case MapType.Current_Location:
                            mapCriteriaModel.Mode = MapLocationCriteriaModel.ModeEnum.CurrentLocation;
                            mapCriteriaModel.TechIDList = TechGroupIDs;
                            break;
                        case MapType.First_Availability:
                            mapCriteriaModel.Mode = MapLocationCriteriaModel.ModeEnum.Availability;
                            // Convert.ToDateTime parses with the current culture; an unparsable
                            // board date throws and is caught below.
                            mapCriteriaModel.Date = Convert.ToDateTime(this._boardDate);
                            mapCriteriaModel.TechIDList = TechGroupIDs;
                            mapCriteriaModel.Target = Model;
                            break;

                    }
                    var mapData = await MappingController.GetMappingData(mapCriteriaModel);
                    if (mapData != null)
                    {
                        MapLocations = await GetLatLngAsync(mapData.Locations);
                        
                    }
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                }
                IsBusy = false;
                if (this.NonGeocoded.Count > 0)
                {
                    await DisplayNonGeocodedMessage();                    
                }
            }

        }

        /// <summary>
        /// Turns server locations into markers. Technician entries carry stored coordinates and are
        /// skipped when either is 0; task entries are geocoded, and failures go to NonGeocoded by
        /// name. The marker type follows the map mode, not the source: availability mode marks
        /// everything Task, otherwise Tech. The dispatch's own service location is appended last,
        /// then SetClusters removes clustered markers from the returned list.
        /// </summary>
        private async Task<List<LocationMarkerDetailsModel>> GetLatLngAsync(List<MapLocationModel> locations)
        {
            List<LocationMarkerDetailsModel> tempList = new List<LocationMarkerDetailsModel>();
            RENBEDORGoogleMaps.Models.Location loc = new Location();

            foreach (MapLocationModel location in locations)
            {
                if (location.Type == MapLocationModel.TypeEnum.Technician)
                {
                    // Coordinates are divided by 1,000,000 into floats, e.g. 45500000 becomes
                    // 45.5.
                    if (location.Location.Latitude != 0 && location.Location.Longitude != 0)
                    {
                        LocationMarkerDetailsModel lmarker = new LocationMarkerDetailsModel()
                        {
                            Name = location.Name,
                            ID = location.ID,
                            Description = location.Description,
                            Duration = (double)location.EstimatedToComplete,
                            Lat = (float)((float)location.Location.Latitude / 1000000),
                            Lng = (float)((float)location.Location.Longitude / 1000000)
                        };
                        if (MapDisplayType == MapType.First_Availability)
                        {
                            lmarker.StartTime = location.Scheduled;
                            // The label shows the start as h:mm and adds the end time when
                            // Duration is positive. AddMinutes treats Duration as minutes, so 9:30
                            // with 45 gives 9:30-10:15.
                            lmarker.TimeSpan = string.Format("{0:h:mm}", lmarker.StartTime);
                            if (lmarker.Duration > 0)
                            {
                                lmarker.EndTime = lmarker.StartTime.AddMinutes(lmarker.Duration);
                                lmarker.TimeSpan = lmarker.TimeSpan + "-" + string.Format("{0:h:mm}", lmarker.EndTime);
                            }
                            lmarker.Type = LocationMarkerDetailsModel.TypeEnum.Task;
                        }
                        else
                        {
                            lmarker.Type = LocationMarkerDetailsModel.TypeEnum.Tech;
                        }
                        tempList.Add(lmarker);
                    }
                }
                else if (location.Type == MapLocationModel.TypeEnum.Task)
                {
                    // Task locations are geocoded one at a time, awaiting each call in turn.
                    loc = await GoogleMapServicesController.GeocodeAsync(location.Location);
                    if (loc == null)
                    {
                        NonGeocoded.Add(location.Name);
                    }
                    else
                    {
                        LocationMarkerDetailsModel lmarker = new LocationMarkerDetailsModel()
                        {
                            Name = location.Name,
                            ID = location.ID,
                            Description = location.Description,
                            Duration = (double)location.EstimatedToComplete,
                            Lat = loc.lat,
                            Lng = loc.lng,
                        };
                        if (MapDisplayType == MapType.First_Availability)
                        {
                            lmarker.StartTime = location.Scheduled;
                            lmarker.TimeSpan = string.Format("{0:h:mm}", lmarker.StartTime);
                            if (lmarker.Duration > 0)
                            {
                                lmarker.EndTime = lmarker.StartTime.AddMinutes(lmarker.Duration);
                                lmarker.TimeSpan = lmarker.TimeSpan + "-" + string.Format("{0:h:mm}", lmarker.EndTime);
                            }
                            lmarker.Type = LocationMarkerDetailsModel.TypeEnum.Task;
                        }
                        else
                        {
                            lmarker.Type = LocationMarkerDetailsModel.TypeEnum.Tech;
                        }
                        tempList.Add(lmarker);
                    }
                }
            }
            // If the dispatch location cannot be geocoded, its name is queued for the message and
            // the list is clustered and returned without a Dispatch marker.
            loc = await GoogleMapServicesController.GeocodeAsync(this.Model.ServiceLocation);
            if (loc == null)
            {
                this.NonGeocoded.Add(this.Model.ServiceLocation.Name);
                Clusters = SetClusters(tempList);
                return tempList;
            }
            tempList.Add(new LocationMarkerDetailsModel()
            {
                Name = this.Model.ServiceLocation.Name,
                ID = this.Model.CustNo,
                Description = "Current Dispatch",
                Duration = (double)this.Model.TotalEstimatedTime,
                Type = LocationMarkerDetailsModel.TypeEnum.Dispatch,
                Lat = loc.lat,
                Lng = loc.lng
            });
            Clusters = SetClusters(tempList);
            return tempList;
        }

        /// <summary>
        /// Groups Tech markers closer than the fixed threshold; Dispatch, Task and Cluster markers
        /// never join, so availability-mode maps produce no clusters. Each i gets one list for its
        /// neighbours, and once a group exists, markers already in any group are not added again.
        /// With Tech markers A near B, i=A adds [A,B], while i=B finds both grouped and adds
        /// nothing.
        /// </summary>
        private List<List<LocationMarkerDetailsModel>> SetClusters(List<LocationMarkerDetailsModel> MapLocations)
        {
            List<List<LocationMarkerDetailsModel>> cList = new List<List<LocationMarkerDetailsModel>>();
            if (MapLocations.Count > 1)
            {
                for (int i = 0; i < MapLocations.Count; i++)
                {
                    List<LocationMarkerDetailsModel> temp = new List<LocationMarkerDetailsModel>();
                    for (int j = 0; j < MapLocations.Count; j++)
                    {
                        double dist = GeoCodeCalc.CalcDistance(MapLocations[i].Lat, MapLocations[i].Lng, MapLocations[j].Lat, MapLocations[j].Lng);
                        if (dist < 0.01893940009176731d && i != j && MapLocations[i].Type != LocationMarkerDetailsModel.TypeEnum.Dispatch && MapLocations[j].Type != LocationMarkerDetailsModel.TypeEnum.Dispatch
                            && MapLocations[i].Type != LocationMarkerDetailsModel.TypeEnum.Task && MapLocations[j].Type != LocationMarkerDetailsModel.TypeEnum.Task && MapLocations[i].Type != LocationMarkerDetailsModel.TypeEnum.Cluster && MapLocations[j].Type != LocationMarkerDetailsModel.TypeEnum.Cluster)
                        {
                            if (cList.Count > 0)
                            {
                                if (!cList.Any(c => c.Contains(MapLocations[i])))
                                {
                                    temp.Add(MapLocations[i]);
                                }
                                if (!cList.Any(c => c.Contains(MapLocations[j])))
                                {
                                    temp.Add(MapLocations[j]);
                                }
                            }
                            else
                            {
                                temp.Add(MapLocations[i]);
                                temp.Add(MapLocations[j]);
                            }
                            if (temp.Count > 0)
                            {

                                // This check compares references, so each i's list is added once
                                // even when several neighbours fill it; later additions still
                                // appear because the same list object sits in cList.
                                if (!cList.Contains(temp))
                                {
                                    cList.Add(temp);
                                }

                            }
                        }

                    }
                }
            }
            // Removal changes the argument, which is the caller's list, so clustered markers end
            // up only in Clusters and not in the returned markers.
            foreach (List<LocationMarkerDetailsModel> c in cList)
            {
                foreach (LocationMarkerDetailsModel l in c)
                {
                    if (MapLocations.Contains(l))
                    {
                        MapLocations.Remove(l);
                    }
                }
            }
            return cList;
        }
        /// <summary>
        /// Shows the unplaced names joined by commas. Task.Delay takes the value as milliseconds:
        /// 5000 plus 1000 per name, so two names stay 7000 ms. It then clears the error text and
        /// the list.
        /// </summary>
        public async Task DisplayNonGeocodedMessage()
        {
            int seconds = 5000;
            StringBuilder builder = new StringBuilder();
            foreach (string barcode in this.NonGeocoded)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                builder.Append(barcode);
                seconds = seconds + 1000;
            }
            GeocodeError = "Unable to display location(s) for: " + builder.ToString();
            await Task.Delay(seconds);
            GeocodeError = "";
            this.NonGeocoded.Clear();
        }

        /// <summary>
        /// Filled in Start from the selected techs and sent as the tech list in either map mode.
        /// </summary>
        private List<string> TechGroupIDs;

        #region TechMarker

        private MvxCommand<SelectedTechMarker> getTechMapDataCommand;
        public MvxCommand<SelectedTechMarker> GetTechMapDataCommand
        {
            get
            {
                this.getTechMapDataCommand = this.getTechMapDataCommand ?? new MvxCommand<SelectedTechMarker>(this.DoGetTechMapDataCommand);

                return this.getTechMapDataCommand;
            }
        }

        /// <summary>
        /// Opens the tech map for the tapped marker with the board date and the current dispatch
        /// and entry IDs; Model and DispatchTask must already be loaded.
        /// </summary>
        private void DoGetTechMapDataCommand(SelectedTechMarker techMarker)
        {
            ShowViewModel<TechMapViewModel>(new
            {
                techId = techMarker.TechId,
                techTime = techMarker.TimeSpan,
                date = this._boardDate,
                techName = techMarker.TechName,
                dispatchId = this.Model.DispatchNo,
                entryID = this.DispatchTask.EntryID,
                navigation = TechMapNavigatedFrom.TechList
            });
        }
        #endregion
        #endregion

    }

}
