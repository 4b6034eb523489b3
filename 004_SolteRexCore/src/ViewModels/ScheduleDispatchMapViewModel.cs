/*
 * Shows a map for placing a new dispatch at one customer location. When the view appears, it loads
 * the customer through a legacy call or a bundle call, depending on the server version. It then
 * builds an unsaved DispatchModel with one task and asks MappingController for map data in the
 * current display mode. Technician coordinates are rescaled, and task and service-location
 * addresses are geocoded; names that fail are shown for a few seconds, and nearby technician
 * markers are grouped into Clusters. Picking a technician marker opens TechMapViewModel with the
 * temporary dispatch stored in globals; a ScheduleTechSelectedMessage received in the meantime
 * makes the next appearance forward it and close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using RENBEDORGoogleMaps;
using RENBEDORGoogleMaps.Models;
using SolteRex.Core.Models;
using SolteRex.Core.Services;
using SolteRex.Core.Utilities;
using IxnoRia.RestControllers;
using LanvaVex.Controllers;
using LanvaVex.ViewModels;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Plugins.WebBrowser;

namespace SolteRex.Core.ViewModels
{
    public class ScheduleDispatchMapViewModel : RenbedorViewModel
    {
        private ScheduleDispatchDetails _parameters;
        /// <summary>
        /// Kept in a field because an MvvmCross messenger subscription lasts only while its token
        /// is still referenced.
        /// </summary>
        private MvxSubscriptionToken _token;
        private IMvxMessenger _messenger;
        /// <summary>
        /// Set by the message handler and checked on the next appearance, which re-publishes it
        /// with _scheduleTime and _techName and then closes.
        /// </summary>
        private bool _needToClose;
        private string _scheduleTime;
        private string _techName;
        /// <summary>
        /// Collects names that could not be geocoded during a map load; DisplayNonGeocodedMessage
        /// empties it after showing them.
        /// </summary>
        private List<string> _nonGeocoded = new List<string>();
        private string _geocodeError = "";
        protected bool _showCustomerDetail;

        private CustomerLocationBundleModel m_Bundle;
        private CustomerLocationModel m_LocationModel;
        /// <summary>
        /// Unsaved dispatch built in OnAppearCommand; GetMapDataAsync sends it as the target in
        /// availability mode, and the tech map receives it through globals.
        /// </summary>
        private DispatchModel tempDispatch;
        private CustomerModel m_Model;

        private bool _showCustomer;

        private List<LocationMarkerDetailsModel> _mapLocations;
        /// <summary>
        /// Groups of nearby markers built by SetClusters; markers placed in a group are removed
        /// from MapLocations.
        /// </summary>
        private List<List<LocationMarkerDetailsModel>> _clusters;
        /// <summary>
        /// Raises no change notification; ToggleMapTypeCommand flips it and reloads the map itself.
        /// </summary>
        private MapType _mapDisplayType;

        public ScheduleDispatchMapViewModel(IMvxMessenger messenger)
        {
            _messenger = messenger;
            // The handler only records the selection; acting on it waits until OnAppearCommand
            // runs again.
            _token = _messenger.Subscribe<ScheduleTechSelectedMessage>(OnScheduleTechSelectedMessage);
        }

        private void OnScheduleTechSelectedMessage(ScheduleTechSelectedMessage me)
        {
            // Both values must be non-empty, so a message with a blank tech or time is ignored and
            // any earlier recorded selection stays as it was.
            if(!String.IsNullOrEmpty(me.TechName) && !String.IsNullOrEmpty(me.ScheduleTime))
            {
                _needToClose = true;
                _scheduleTime = me.ScheduleTime;
                _techName = me.TechName;
            }
        }

        #region Parameter

        /// <summary>
        /// Receives the navigation parameters before Start and OnAppearCommand; every later step
        /// reads the customer, location, task and schedule date from them.
        /// </summary>
        public void Init(ScheduleDispatchDetails parameters)
        {
            _parameters = parameters;
        }

        #endregion

        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Each read returns a new command. Its steps run in order: forward a pending selection and
        /// close, load the customer, build TempDispatch, then load map data. Any exception stops
        /// the sequence and is shown through DisplayError.
        /// </summary>
        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    try
                    {
                        if(_needToClose)
                        {
                            // Publishing reaches every subscriber, including this instance's own
                            // handler, which just stores the same values again before the view
                            // closes.
                            var me = new ScheduleTechSelectedMessage(this, _scheduleTime, _techName);
                            _messenger.Publish(me);
                            Close(this);
                            return;
                        }
                        IsBusy = true;
                        var version = NorlaVo.RestControllers.RestBaseController.ConnectionServerVersion;
                        // A negative comparison result takes the legacy load, while an empty or
                        // null version always goes to the bundle load.
                        if (!String.IsNullOrEmpty(version) && ESCVersionController.compareVersion(version, "14.0.1") < 0)
                        {
                            //Legacy Load
                            Model = await NorlaVo.RestControllers.CustomerController.Load(_parameters.CustNo, _parameters.LocNo);

                            // The legacy call returns only the customer, so the bundle is
                            // assembled here from the customer and its credit rating.
                            Bundle = new CustomerLocationBundleModel()
                            {
                                Customer = Model,
                                CreditRating = Model.CreditRatingObject

                            };
                        }
                        else
                        {
                            //14.0.1 and above load
                            Bundle = await NorlaVo.RestControllers.CustomerController.LoadBundle(_parameters.CustNo, _parameters.LocNo);
                            // Both paths end with Model and Bundle set, and the later steps rely
                            // on that.
                            Model = Bundle.Customer;
                        }

                        var settings = GarviLio.Core.Globals.MobileSettings; 
                        
                        TempDispatch = new DispatchModel();
                        TempDispatch.DispatchNo = "000000";
                        TempDispatch.Customer = Model;
                        TempDispatch.CustNo = Model.CustNo;
                        // First throws if no location has the requested LocNo; the catch below
                        // turns that into an error message and the map is not loaded.
                        TempDispatch.ServiceLocation = Model.Locations.First(l => l.LocNo == _parameters.LocNo);

                        var task = new DispatchTaskModel();
                        // A named task found in the settings supplies its own name, description
                        // and time. A named task that is not found, or no task at all, gives a
                        // 60-minute default entry. Decimal.Parse throws on a non-numeric Time,
                        // which ends the load in the catch.
                        if (!String.IsNullOrEmpty(_parameters.Task))
                        {
                            TempDispatch.TaskNo = _parameters.Task;
                            var m_task = settings.Tasks.FirstOrDefault(c => c.Name.Equals(_parameters.Task));
                            if (m_task != null)
                            {
                                task = new SolveTia.Models.DispatchTaskModel
                                {
                                    EstimatedToComplete = Decimal.Parse(m_task.Time),
                                    Task = m_task.Name,
                                    TaskName = m_task.Description,
                                    EntryID = "00000",
                                    SentToMobile = false,
                                };
                            }
                            else
                            {
                                task = new SolveTia.Models.DispatchTaskModel
                                {
                                    EstimatedToComplete = 60,
                                    Task = "default",
                                    TaskName = "default Description",
                                    EntryID = "00000",
                                    SentToMobile = false,
                                };
                            }
                        }
                        else
                        {
                            //if no task send a default...
                            task = new SolveTia.Models.DispatchTaskModel
                            {
                                EstimatedToComplete = 60,
                                Task = "default",
                                TaskName = "default Description",
                                EntryID = "00000",
                                SentToMobile = false,
                            };
                        }

                        // The dispatch always carries exactly one task.
                        TempDispatch.Tasks = new List<DispatchTaskModel>()
                        {
                            task
                        };
                        // The setter already fired when TempDispatch was assigned while still
                        // empty; raising again lets bindings see the filled-in customer, location
                        // and tasks.
                        RaisePropertyChanged(() => TempDispatch);

                        // Awaiting this also waits out any non-geocoded warning, which lasts
                        // several seconds.
                        await GetMapDataAsync();
                        IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        // Busy is cleared on failure too, so the view is not left in a loading
                        // state.
                        IsBusy = false;
                        DisplayError(ex.Message);
                    }
                });
            }
        }

        public bool ShowCustomerDetail
        {
            get { return _showCustomerDetail; }
            set
            {
                // Raises only on an actual change, unlike Bundle, Model and the other setters
                // here, which raise on every assignment.
                if (_showCustomerDetail == value)
                {
                    return;
                }

                _showCustomerDetail = value;
                RaisePropertyChanged(() => ShowCustomerDetail);
            }
        }

        public CustomerLocationBundleModel Bundle
        {
            get { return m_Bundle; }
            set { m_Bundle = value; RaisePropertyChanged(() => Bundle); }
        }

        public CustomerLocationModel LocationModel
        {
            get { return m_LocationModel; }
            set { m_LocationModel = value; RaisePropertyChanged(() => LocationModel); }
        }


        public DispatchModel TempDispatch
        {
            get { return tempDispatch; }
            set { tempDispatch = value; RaisePropertyChanged(() => TempDispatch); }
        }

        public CustomerModel Model
        {
            get { return m_Model; }
            set { m_Model = value; RaisePropertyChanged(() => Model); }
        }

        public bool ShowCustomer
        {
            get { return _showCustomer; }
            set { _showCustomer = value; RaisePropertyChanged(() => ShowCustomer); }
        }

        /// <summary>
        /// Set by GetLatLngAsync: true when the service location could not be geocoded, which
        /// blocks navigation to the tech map. It raises no notification.
        /// </summary>
        public bool InvalidTarget { get; set; }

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
        /// The setter raises no notification; GetLatLngAsync adds to the list in place and
        /// DisplayNonGeocodedMessage clears it.
        /// </summary>
        public List<String> NonGeocoded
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

        public MapType MapDisplayType
        {
            get { return _mapDisplayType; }
            set { _mapDisplayType = value; }
        }

        #region Commands

        private MvxCommand toggleMapTypeCommand;
        public MvxCommand ToggleMapTypeCommand
        {
            get
            {
                // Created on first read and reused on later reads.
                toggleMapTypeCommand = toggleMapTypeCommand ?? new MvxCommand(DoToggleMapTypeCommand);
                return toggleMapTypeCommand;
            }
        }

        /// <summary>
        /// Flips between the two supported modes and reloads; any other MapDisplayType value throws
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
        /// Builds criteria for the current mode, fetches map data and converts it to markers. A
        /// cancelled REST call is ignored silently and other errors are shown. Either way busy is
        /// cleared, and any collected non-geocoded names are then displayed.
        /// </summary>
        private async Task GetMapDataAsync()
        {
            IsBusy = true;
            try
            {
                MapLocationCriteriaModel criteria = new MapLocationCriteriaModel();

                switch (MapDisplayType)
                {
                    case MapType.Current_Location:
                        criteria.Mode = MapLocationCriteriaModel.ModeEnum.CurrentLocation;
                        break;
                    case MapType.First_Availability:
                        // Availability mode also needs the schedule date and the temporary
                        // dispatch as its target, while Current_Location sends only the mode.
                        criteria.Mode = MapLocationCriteriaModel.ModeEnum.Availability;

                        criteria.Date = Convert.ToDateTime(_parameters.ScheduleDateTime);
                        criteria.Target = TempDispatch;
                        break;
                }

                MapDataBundleModel mapData = await MappingController.GetMappingData(criteria);

                // A null result leaves MapLocations and Clusters as they were.
                if (mapData != null)
                {
                    MapLocations = await GetLatLngAsync(mapData.Locations);
                }
            }
            catch (NorlaVo.RestControllers.RestTaskCanceledException)
            {
            }
            catch (Exception ex)
            {
                DisplayError(ex.Message);
            }
            IsBusy = false;

            // Runs after busy is cleared, so the map stays usable while the warning shows.
            if (NonGeocoded.Count > 0)
            {
                await DisplayNonGeocodedMessage();
            }
        }

        /// <summary>
        /// Groups nearby markers whose types are not Dispatch, Task or Cluster by checking every
        /// ordered pair against the distance threshold. Example: A and B are close and C is far.
        /// j=A, i=B gives [A,B]; j=B, i=A adds nothing because both are already grouped; C matches
        /// nobody. The result is [[A,B]], and the input list keeps only C.
        /// </summary>
        private List<List<LocationMarkerDetailsModel>> SetClusters(List<LocationMarkerDetailsModel> MapLocations)
        {
            var result = new List<List<LocationMarkerDetailsModel>>{};

            // With zero or one marker the result is empty and nothing is removed.
            if (MapLocations.Count > 1)
            {
                for (int j = 0; j < MapLocations.Count; j++)
                {
                    var temp = new List<LocationMarkerDetailsModel> { };

                    for (int i = 0; i < MapLocations.Count; i++)
                    {
                        // The pair must lie within the threshold distance and be two different
                        // entries, and neither may be a Dispatch, Task or Cluster marker.
                        if ((GeoCodeCalc.CalcDistance(MapLocations[j].Lat, MapLocations[j].Lng, MapLocations[i].Lat, MapLocations[i].Lng) < 0.01893940009176731) && j != i && MapLocations[j].Type != LocationMarkerDetailsModel.TypeEnum.Dispatch &&
                            MapLocations[i].Type != LocationMarkerDetailsModel.TypeEnum.Dispatch && MapLocations[j].Type != LocationMarkerDetailsModel.TypeEnum.Task && MapLocations[i].Type != LocationMarkerDetailsModel.TypeEnum.Task && MapLocations[j].Type != LocationMarkerDetailsModel.TypeEnum.Cluster && MapLocations[i].Type != LocationMarkerDetailsModel.TypeEnum.Cluster)
                        {
                            // Once any group exists, a marker already in a group is not added
                            // again, so each marker belongs to at most one group. A group can
                            // therefore start with only the neighbour when j already belongs to an
                            // earlier group.
                            if(result.Count > 0)
                            {
                                if (!result.Any(r => r.Contains(MapLocations[j])))
                                {
                                    temp.Add(MapLocations[j]);
                                }
                                if (!result.Any(r => r.Contains(MapLocations[i])))
                                {
                                    temp.Add(MapLocations[i]);
                                }
                            }
                            else
                            {
                                temp.Add(MapLocations[j]);
                                temp.Add(MapLocations[i]);
                            }

                            // temp is the same list object for every i of one j, so after its
                            // first addition Contains is true and later matches only grow it in
                            // place.
                            if(temp.Count > 0 && !result.Contains(temp))
                                result.Add(temp);
                        }
                    }
                }
            }

            // Grouped markers are removed from the list passed in, which is the caller's own list.
            // GetLatLngAsync returns that same list, so MapLocations ends up holding only
            // ungrouped markers.
            foreach (var item in result)
            {
                foreach (var location in item)
                {
                    if(MapLocations.Contains(location))
                        MapLocations.Remove(location);
                }
            }

            return result;
        }

        /// <summary>
        /// Technicians use their stored coordinates, while tasks and the service location are
        /// geocoded, and names that fail go to NonGeocoded. Clusters is set from the result before
        /// returning, on both the success path and the failed-target path.
        /// </summary>
        private async Task<List<LocationMarkerDetailsModel>> GetLatLngAsync(List<MapLocationModel> locations)
        {
            List<LocationMarkerDetailsModel> tempList = new List<LocationMarkerDetailsModel>();

            Location location_obj = new Location();

            foreach (var location in locations)
            {
                if (location.Type == MapLocationModel.TypeEnum.Technician)
                {
                    // A technician with either coordinate equal to zero is skipped without being
                    // reported.
                    if (location.Location.Latitude != 0 && location.Location.Longitude != 0)
                    {
                        // Coordinates arrive scaled by one million, so for example 40712776
                        // becomes 40.712776; the division is done in float before widening to
                        // double.
                        var m_location = new LocationMarkerDetailsModel()
                        {
                            Name = location.Name,
                            ID = location.ID,
                            Description = location.Description,
                            Duration = (double)location.EstimatedToComplete,
                            Lat = (double)(location.Location.Latitude / 1000000.0f),
                            Lng = (double)(location.Location.Longitude / 1000000.0f),
                        };

                        // In availability mode the marker becomes a Task with a time range,
                        // otherwise a Tech. Example: a 9:30 start with 90 minutes gives
                        // "9:30-11:00", and a duration of 0 gives only "9:30". The h format is
                        // 12-hour with no AM/PM marker.
                        switch (MapDisplayType)
                        {
                            case MapType.First_Availability:
                                m_location.StartTime = location.Scheduled;
                                m_location.TimeSpan = string.Format("{0:h:mm}", m_location.StartTime);
                                if (m_location.Duration > 0)
                                {
                                    m_location.EndTime = m_location.StartTime.AddMinutes(m_location.Duration);
                                    m_location.TimeSpan += "-" + string.Format("{0:h:mm}", m_location.EndTime);
                                }
                                m_location.Type = LocationMarkerDetailsModel.TypeEnum.Task;
                                break;
                            default:
                                m_location.Type = LocationMarkerDetailsModel.TypeEnum.Tech;
                                break;
                        }
                        tempList.Add(m_location);
                    }
                }
                else if (location.Type == MapLocationModel.TypeEnum.Task)
                {
                    // Tasks are geocoded one at a time, each awaited in sequence.
                    location_obj = await GoogleMapServicesController.GeocodeAsync(location.Location);

                    if (location_obj == null)
                    {
                        NonGeocoded.Add(location.Name);
                    }
                    else
                    {
                        var m_location = new LocationMarkerDetailsModel()
                        {
                            Name = location.Name,
                            ID = location.ID,
                            Description = location.Description,
                            Duration = (double)location.EstimatedToComplete,
                            Lat = location_obj.lat,
                            Lng = location_obj.lng,
                        };

                        // Follows the same type and time-range rules as for technicians above.
                        switch (MapDisplayType)
                        {
                            case MapType.First_Availability:
                                m_location.StartTime = location.Scheduled;
                                m_location.TimeSpan = string.Format("{0:h:mm}", m_location.StartTime);
                                if (m_location.Duration > 0)
                                {
                                    m_location.EndTime = m_location.StartTime.AddMinutes(m_location.Duration);
                                    m_location.TimeSpan += "-" + string.Format("{0:h:mm}", m_location.EndTime);
                                }
                                m_location.Type = LocationMarkerDetailsModel.TypeEnum.Task;
                                break;
                            default:
                                m_location.Type = LocationMarkerDetailsModel.TypeEnum.Tech;
                                break;
                        }
                        tempList.Add(m_location);
                    }
                }
            }

            // The service location is geocoded last and added as the Dispatch marker. On failure
            // its name is recorded, InvalidTarget is set and no Dispatch marker is added.
            location_obj = await GoogleMapServicesController.GeocodeAsync(TempDispatch.ServiceLocation);

            if (location_obj == null)
            {
                NonGeocoded.Add(TempDispatch.ServiceLocation.Name);
                InvalidTarget = true;
                Clusters = SetClusters(tempList);
                return tempList;
            }

            // The marker ID is the customer number, not a dispatch number.
            tempList.Add(new LocationMarkerDetailsModel()
            {
                Name = TempDispatch.ServiceLocation.Name,
                ID = Model.CustNo,
                Description = "Current Location",
                Type = LocationMarkerDetailsModel.TypeEnum.Dispatch,
                Lat = location_obj.lat,
                Lng = location_obj.lng
            });

            InvalidTarget = false;
            Clusters = SetClusters(tempList);
            return tempList;
        }

        /// <summary>
        /// Joins the names with commas and shows them in GeocodeError for 5 seconds plus 1 second
        /// per name, then clears both. Example: two names give a 7000 ms display.
        /// </summary>
        public async Task DisplayNonGeocodedMessage()
        {
            int time = 5000;
            StringBuilder builder = new StringBuilder();

            foreach (string item in NonGeocoded)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }
                builder.Append(item);
                time += 1000;
            }

            GeocodeError = "Unable to display location(s) for: " + builder.ToString();
            await Task.Delay(time);
            GeocodeError = "";
            NonGeocoded.Clear();
        }

        private MvxCommand<SelectedTechMarker> getTechMapDataCommand;
        public MvxCommand<SelectedTechMarker> GetTechMapDataCommand
        {
            get
            {
                // Created on first read and reused afterwards.
                getTechMapDataCommand = getTechMapDataCommand ?? new MvxCommand<SelectedTechMarker>(DoGetTechMapDataCommand);
                return getTechMapDataCommand;
            }
        }

        private void DoGetTechMapDataCommand(SelectedTechMarker techMarker)
        {
            // Navigation is refused when the service location failed to geocode in the last load.
            if (InvalidTarget)
            {
                DisplayError("The Customer Location is invalid!!!");
                return;
            }

            // Globals carry the temporary dispatch to the tech map; the fixed dispatch and entry
            // IDs passed below match those given to TempDispatch and its task.
            GarviLio.Core.Globals.NeedsRefresh = true;
            GarviLio.Core.Globals.MobileDispatches.CurrentDispatchHistoryRecord = TempDispatch;
            ShowViewModel<TechMapViewModel>(new
            {
                techId = techMarker.TechId,
                techTime = techMarker.TimeSpan,
                date = _parameters.ScheduleDateTime,
                techName = techMarker.TechName,
                dispatchId = "000000",
                entryID = "00000",
                navigation = TechMapNavigatedFrom.AddDispatch
            });
        }

        public ICommand NavigateBillingCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // Opens the external map only for a non-blank formatted address, and the web
                    // browser plugin is loaded before its task is resolved.
                    if (!string.IsNullOrWhiteSpace(TempDispatch.ServiceLocation.Address.FormattedAddress))
                    {
                        MvvmCross.Plugins.WebBrowser.PluginLoader.Instance.EnsureLoaded();
                        Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage(MapURLController.MapURL(TempDispatch.ServiceLocation.Address.FormattedAddress));
                    }
                });
            }
        }

        #endregion
    }
}
