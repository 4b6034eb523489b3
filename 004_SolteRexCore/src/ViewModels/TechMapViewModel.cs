/*
 * Builds the map markers for one technician's day and fits the dispatch being scheduled into it.
 * Init stores the navigation parameters, and Start then loads the dispatch and its task. Start
 * fetches the technician's locations for the date, and GetLatLngAsync turns them into markers and
 * inserts a marker for the current dispatch at an estimated slot. A route through the markers is
 * then requested, and SetTravelTime corrects that slot with the real leg time and flags an overlap
 * with the following stop. The finished list is published once through MapMarkerLocations, and
 * ScheduleDispatchCommand passes the resulting CurrentTime on.
 */
using NorlaVo.RestControllers;
using RENBEDORGoogleMaps;
using RENBEDORGoogleMaps.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using LanvaVex.Models;
using IxnoRia.RestControllers;
using LanvaVex.ViewModels;
using SolveTia.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SolteRex.Core.Models;

namespace SolteRex.Core.ViewModels
{
	public class TechMapViewModel : RenbedorViewModel
	{
		private string _techId;
		private string _date;
		private string _dispatchId;
		private string _techTime;
		private string _techName;
		private string _entryID;
		public string ViewTitle { get { return viewTitle; } set { viewTitle = value; } }
		private string viewTitle;
		private List<LocationMarkerDetailsModel> _mapMarkerLocations = new List<LocationMarkerDetailsModel>();
		/// <summary>
		/// Assumed minutes of travel between stops, used to place the current dispatch before any
		/// route is known.
		/// </summary>
		private double _travelTime = 15;
		/// <summary>
		/// The token is kept in a field because the MvvmCross messenger drops subscriptions whose
		/// token is no longer referenced.
		/// </summary>
		private MvxSubscriptionToken _token;
		private IMvxMessenger _messenger;
		private bool _needToClose;
		private TechMapNavigatedFrom _navigation;
		private int _currentIndex;
		private Route _calculatedroute;

		public TechMapViewModel(IMvxMessenger messenger)
		{
			_messenger = messenger;
			_token = _messenger.Subscribe<DispatchAddedMessage>(OnDispatchAddedMessage);
		}

		private void OnDispatchAddedMessage(DispatchAddedMessage message)
		{
			// This only records the flag; the screen actually closes the next time OnAppearCommand
			// runs.
			_needToClose = message.IsDispatchAdded;
		}

		public void Init(
			string techId,
			string techTime,
			string date,
			string techName,
			string dispatchId,
			string entryID,
			TechMapNavigatedFrom navigation)
		{
			_techId = techId;
			_techTime = techTime;
			_techName = techName;
			_date = date;
			_dispatchId = dispatchId;
			_entryID = entryID;
			// The title is the tech name, a dash and the short form of the date;
			// Convert.ToDateTime parses the date text here and again in Start.
			viewTitle = techName + " - " + Convert.ToDateTime(date).ToShortDateString();
			_navigation = navigation;
		}

		public override async void Start()
		{
			base.Start();
			IsBusy = true;
			// A dispatch record already held globally is used first, and the server is asked by
			// _dispatchId only when none is held; a failed load sets error text and Model stays null.
			Model = GarviLio.Core.Globals.MobileDispatches.CurrentDispatchHistoryRecord;

			if (Model == null)
			{


				try
				{
					Model = await DispatchController.Load(_dispatchId);
				}
				catch (Exception ex)
				{
					SetErrorText(ex.Message);
				}
			}

            if (Model != null)
			{
				// Picks the task whose EntryID matches the one passed to Init, and turns editing
				// off when that task has already been sent to a mobile device.
				DispatchTask = Model.Tasks.FirstOrDefault(c => c.EntryID.Equals(_entryID));
                IsEditable = DispatchTask != null && !DispatchTask.SentToMobile;
                if (DispatchTask != null && DispatchTask.SentToMobile)
                    StatusText = "This dispatch is uneditable because it was sent to a mobile device";
                else
                    StatusText = "";
            }

			try
			{
				// Markers are built first, then a route is requested through them in list order,
				// then travel times are corrected. Only then is the list assigned, so the map is
				// notified once with final times. Any exception leaves the markers as they were,
				// and IsBusy is cleared either way.
				var currentdata = await MappingController.GetTechMappingData(new MapTechLocationsCriteriaModel
				{
					Date = Convert.ToDateTime(_date),
					TechID = _techId
				});

				if (currentdata != null)
				{
					var tempMarkerLocationList = await GetLatLngAsync(currentdata.Locations);
					CalculatedRoute = await GoogleMapServicesController.GetRouteAsync(tempMarkerLocationList);
					if (CalculatedRoute != null)
					{
						SetTravelTime(ref tempMarkerLocationList);
					}
					MapMarkerLocations = tempMarkerLocationList;
				}
			}
			catch (Exception ex)
			{
				SetErrorText(ex.Message);
			}

			IsBusy = false;
		}

		public override ICommand OnAppearCommand
		{
			get
			{
				return new MvxCommand(() =>
				{
					if (_needToClose)
					{
						Close(this); // exit the tech view
					}
				});
			}
		}

		/// <summary>
		/// Turns the day's locations into markers in input order, adds a marker for the current
		/// dispatch and stores its start in CurrentTime. Job locations carry their own coordinates,
		/// customer locations are geocoded one at a time and dropped if geocoding fails, and other
		/// location types are ignored.
		/// </summary>
		private async System.Threading.Tasks.Task<List<LocationMarkerDetailsModel>> GetLatLngAsync(List<MapLocationModel> locations)
		{
			int currentTimeIndex = -1;
			var tempList = new List<LocationMarkerDetailsModel>();
			var geocodedModel = new Location();

			var randomizer = new Random();

			foreach (var location in locations)
			{
				var latOffset = randomizer.NextDouble();
				var lngOffset = randomizer.NextDouble();

				// NextDouble is in [0, 1), so each marker moves by less than 0.00001 degrees, and
				// markers at identical coordinates land at slightly different points.
				latOffset /= 100000;
				lngOffset /= 100000;

				if (location.Type == MapLocationModel.TypeEnum.Technician)
				{


					// Jobs with a zero latitude or longitude are skipped; stored coordinates are
					// divided by one million, so 45500000 becomes 45.5 degrees.
					if (location.Location.Latitude != 0 &&
						location.Location.Longitude != 0)
					{
						var loc = new LocationMarkerDetailsModel
						{
							Name = location.Name,
							ID = location.ID,
							Description = location.Description,
							Type = LocationMarkerDetailsModel.TypeEnum.Job,
							Duration = location.EstimatedToComplete,
							Lat = (location.Location.Latitude / 1000000f) + latOffset,
							Lng = (location.Location.Longitude / 1000000f) + lngOffset,
						};

						loc.StartTime = location.Scheduled;
						// The text uses 12-hour h:mm without AM/PM, so a 9:00 start with Duration
						// 90 gives 9:00-10:30. Without a positive Duration, the text is the start
						// alone and EndTime is not set. A requested _techTime is matched against
						// this text.
						loc.TimeSpan = String.Format("{0:h:mm}", loc.StartTime);
						if (loc.Duration > 0)
						{
							loc.EndTime = loc.StartTime.AddMinutes(loc.Duration);
							loc.TimeSpan += ("-" + String.Format("{0:h:mm}", loc.EndTime));
						}
						tempList.Add(loc);
					}

				}
				else if (location.Type == MapLocationModel.TypeEnum.Task)
				{
					geocodedModel = await GoogleMapServicesController.GeocodeAsync(location.Location);
					if (geocodedModel != null)
					{
						var loc = new LocationMarkerDetailsModel
						{
							Name = location.Name,
							ID = location.ID,
							Description = location.Description,
							Duration = location.EstimatedToComplete,
							Lat = geocodedModel.lat + latOffset,
							Lng = geocodedModel.lng + lngOffset,
							Type = LocationMarkerDetailsModel.TypeEnum.Job,
						};

						loc.StartTime = location.Scheduled;
						loc.TimeSpan = String.Format("{0:h:mm}", loc.StartTime);
						if (loc.Duration > 0)
						{
							loc.EndTime = loc.StartTime.AddMinutes(loc.Duration);
							loc.TimeSpan += ("-" + String.Format("{0:h:mm}", loc.EndTime));
						}

						tempList.Add(loc);
					}

				}
			}

			// The service location is geocoded after all other stops; if that fails, the list
			// comes back without a current marker and CurrentTime is not set here.
			geocodedModel = await GoogleMapServicesController.GeocodeAsync(Model.ServiceLocation);
			if (geocodedModel == null)
			{
				return tempList;
			}
			var latOffset2 = randomizer.NextDouble();
			var lngOffset2 = randomizer.NextDouble();

			latOffset2 /= 100000;
			lngOffset2 /= 100000;

			var loc2 = new LocationMarkerDetailsModel
			{
				Name = Model.ServiceLocation.Name,
				ID = Model.CustNo,
				Description = "Current Dispatch",
				Duration = (double)DispatchTask.EstimatedToComplete,
				Type = LocationMarkerDetailsModel.TypeEnum.Dispatch,
				Lat = geocodedModel.lat + latOffset2,
				Lng = geocodedModel.lng + lngOffset2
			};

			// With no requested time, the current dispatch goes after the last marker, whose end
			// is compared with now. If the list is empty or that end
			// has passed, the slot starts at now plus TravelTime. Otherwise it starts at the last
			// start plus its Duration plus TravelTime, so 14:00 with 60 minutes and a TravelTime
			// of 15 gives 15:15.
			if (String.IsNullOrEmpty(_techTime))
			{
				var temp = tempList.Count - 1;
				if(temp < 0 || DateTime.Compare(tempList[temp].StartTime.AddMinutes(tempList[temp].Duration), DateTime.Now) < 0) 
				{
					loc2.StartTime = DateTime.Now.AddMinutes(TravelTime);
				}
				else
				{
					loc2.StartTime = tempList[temp].StartTime.AddMinutes(tempList[temp].Duration + TravelTime);
				}					
				loc2.TimeSpan = String.Format("{0:h:mm}", loc2.StartTime);
				loc2.EndTime = loc2.StartTime.AddMinutes(loc2.Duration);
				loc2.TimeSpan += ("-" + String.Format("{0:h:mm}", loc2.EndTime));
				tempList.Add(loc2);
			}
			else
			{
				// The requested time must equal a marker's TimeSpan text exactly, for example
				// 9:00-10:30. The current dispatch then starts that marker's Duration plus
				// TravelTime after its start, and it is inserted just after that marker. With no
				// match, the timing comes from the last marker; with no markers at all, only error
				// text is set.
				var found = tempList.Where(item => item.TimeSpan.Equals(_techTime)).FirstOrDefault();
				if (found == null)
				{
					found = tempList.LastOrDefault();
				}
				currentTimeIndex = tempList.IndexOf(found);
				if (found != null)
				{
					loc2.StartTime = found.StartTime.AddMinutes(found.Duration + TravelTime);
					loc2.TimeSpan = String.Format("{0:h:mm}", loc2.StartTime); // time spans are in this format
					loc2.EndTime = loc2.StartTime.AddMinutes(loc2.Duration);
					loc2.TimeSpan += ("-" + String.Format("{0:h:mm}", loc2.EndTime));
					tempList.Insert(currentTimeIndex + 1, loc2);
				}
				else
				{
					SetErrorText("Could not find marker matching Timespan: '" + _techTime + "'");
				}
			}
			CurrentTime = loc2.StartTime;
			return tempList;
		}

		/// <summary>
		/// Replaces the assumed TravelTime before the current marker with the route's leg time and
		/// checks the following marker for an overlap. Leg k is read as the trip from marker k to
		/// marker k+1, so the list must keep the order in which the route was requested. The list
		/// is changed in place.
		/// </summary>
		public void SetTravelTime(ref List<LocationMarkerDetailsModel> tempMarkerList)
		{
			var current = tempMarkerList.FirstOrDefault(x => x.Type == LocationMarkerDetailsModel.TypeEnum.Dispatch);
			if (current == null)
			{
				return;
			}
			currentIndex = tempMarkerList.IndexOf(current);
			// Leg durations are divided by 60 and rounded up to whole minutes, so 1234 becomes 21.
			// The start only ever moves later, by the excess over TravelTime (21 - 15 = 6
			// minutes); a shorter leg keeps the estimate.
			var i = Math.Ceiling(CalculatedRoute.legs[currentIndex - 1].duration.value / 60.0);
			if (i > TravelTime)
			{
				current.StartTime = current.StartTime.AddMinutes(i - TravelTime);  // update the time of the current dispatch if travel time needs updating also
			}

			// The text and EndTime are rebuilt because the start may have moved.
			current.TimeSpan = String.Format("{0:h:mm}", current.StartTime);
			current.EndTime = current.StartTime.AddMinutes(current.Duration);
			current.TimeSpan += ("-" + String.Format("{0:h:mm}", current.EndTime));

			if (tempMarkerList.Count - 1 != currentIndex)
			{
				var nextMarker = tempMarkerList[currentIndex + 1]; // check that the dispatch isnt supposed to be right after the current one
				i = Math.Ceiling(CalculatedRoute.legs[currentIndex].duration.value / 60.0);
				// The next marker becomes a Conflict when the current end plus the outbound leg
				// passes its start, for example an 11:00 end plus 20 minutes against an 11:15
				// start. Only the marker right after the current one is checked.
				if (DateTime.Compare(current.EndTime.AddMinutes(i), nextMarker.StartTime) > 0)
				{
					nextMarker.Type = LocationMarkerDetailsModel.TypeEnum.Priority;
				}
			}
			CurrentTime = current.StartTime;
		}

		/// <summary>
		/// Position of the current marker in the marker list, set by SetTravelTime.
		/// </summary>
		public int currentIndex
		{
			get
			{
				return _currentIndex;
			}
			set
			{
				_currentIndex = value;
				RaisePropertyChanged(() => currentIndex);
			}
		}

		public Route CalculatedRoute
		{
			get { return _calculatedroute; }
			set
			{
				_calculatedroute = value;
				RaisePropertyChanged(() => CalculatedRoute);
			}
		}

		private bool isEditable;

		public bool IsEditable
		{
			get { return isEditable; }
			set { isEditable = value; RaisePropertyChanged(() => IsEditable); }
		}

		private DispatchModel m_Model;
		public DispatchModel Model
		{
			get { return m_Model; }
			set
			{
				if (m_Model == value)
					return;

				m_Model = value;
				RaisePropertyChanged(() => Model);
			}
		}

		private DispatchTaskModel _dispatchTask;

		/// <summary>
		/// Set only in Start, and raises no change notification.
		/// </summary>
		public DispatchTaskModel DispatchTask
		{
			get { return _dispatchTask; }
			set { _dispatchTask = value; }
		}

		/// <summary>
		/// Only a whole new list raises notification; changes to single markers inside the list do
		/// not.
		/// </summary>
		public List<LocationMarkerDetailsModel> MapMarkerLocations
		{
			get { return _mapMarkerLocations; }
			set
			{
				_mapMarkerLocations = value;
				RaisePropertyChanged(() => MapMarkerLocations);
			}
		}

		private bool _showInfo;
		public bool ShowInfo
		{
			get
			{
				return _showInfo;
			}

			set
			{
				_showInfo = value;
				RaisePropertyChanged(() => ShowInfo);
			}
		}

		/// <summary>
		/// Start of the current dispatch slot as last computed, with no change notification; the
		/// schedule command reads it.
		/// </summary>
		public DateTime CurrentTime
		{
			get
			{
				return _currentTime;
			}

			set
			{
				_currentTime = value;
			}
		}

		public double TravelTime
		{
			get
			{
				return _travelTime;
			}

			set
			{
				_travelTime = value;
				RaisePropertyChanged(() => TravelTime);
			}
		}

		private DateTime _currentTime;

		private MvxCommand toggleMarkerInfoCommand;
		public MvxCommand ToggleMarkerInfoCommand
		{
			get
			{
				toggleMarkerInfoCommand = toggleMarkerInfoCommand ?? new MvxCommand(DoToggleMarkerInfoCommand);
				return toggleMarkerInfoCommand;
			}
		}

		private void DoToggleMarkerInfoCommand()
		{
			if (ShowInfo)
				ShowInfo = false;
			else
				ShowInfo = true;
		}

		private MvxCommand scheduleDispatchCommand;
		public MvxCommand ScheduleDispatchCommand
		{
			get
			{
				scheduleDispatchCommand = scheduleDispatchCommand ?? new MvxCommand(DoScheduleDispatchCommand);
				return scheduleDispatchCommand;
			}
		}

		// navigate to edit screen if viewing from tech list, otherwise return the tech and time to add screen
		private void DoScheduleDispatchCommand()
		{
			// Both paths send CurrentTime as short time text, so they carry the slot after
			// travel-time correction. The AddDispatch path publishes before closing, and any other
			// navigation value does nothing.
			if (_navigation == TechMapNavigatedFrom.TechList)
			{
				ShowViewModel<EditDispatchViewModel>(new
				{
					entryID = DispatchTask.EntryID,
					techName = _techName,
					date = _date,
					time = CurrentTime.ToShortTimeString()
				});
			}
			else if (_navigation == TechMapNavigatedFrom.AddDispatch)
			{
				var message = new ScheduleTechSelectedMessage(
						 this, CurrentTime.ToShortTimeString(), _techName);
				_messenger.Publish(message);
				Close(this);
			}
		}


	}

    /// <summary>
    /// Set through Init, this decides where ScheduleDispatchCommand sends the chosen slot.
    /// </summary>
    public enum TechMapNavigatedFrom { TechList, AddDispatch };
}
