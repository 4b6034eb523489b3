/*
 * Edits one task of the current dispatch record. Init receives the task's entry ID and an optional
 * tech name, date and time. Start looks up the dispatch and the task through Globals, closes the
 * view when either is missing, and otherwise copies the task's values into an update model. Bound
 * properties read and write that model, converting schedule date, schedule time and estimated
 * hours to and from text. Tech selection goes out through the shared static GenericPickerViewModel
 * and comes back as a GenericPickerMessage matched by name. The update command sends the model,
 * reloads and persists the dispatch, flags a refresh and publishes a DispatchAddedMessage before
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MvvmCross.Core.ViewModels;


using System.Windows.Input;
using MvvmCross.Plugins.Messenger;
using PritaBex.Models;
using LanvaVex.Models;
using LanvaVex.ViewModels;
using System.Collections.ObjectModel;
using SolveTia;
using SolveTia.Models;
using GarviLio.Core;


namespace SolteRex.Core.ViewModels
{
    public class EditDispatchViewModel : RenbedorViewModel
    {
        /// <summary>
        /// Entry ID of the task to edit, set by Init and matched against Model.Tasks in Start.
        /// </summary>
        private string m_EntryID;
        /// <summary>
        /// Raw date and time strings from Init; _time is only applied when _date is non-empty.
        /// </summary>
        private string _date;
        private string _time;

        //Messenger subscription.
        readonly MvxSubscriptionToken _token;

        //Service to handle model messages.
        readonly IMvxMessenger _messenger;

        public EditDispatchViewModel(IMvxMessenger messenger)
        {
            _messenger = messenger;
            // The token is kept in a field because MvvmCross messenger subscriptions are weak by
            // default and end when their token is collected.
            _token = messenger.Subscribe<GenericPickerMessage>(OnGenericPickerMessage);
        }

		/// <summary>
		/// Called by navigation before Start. The tech name goes straight into the TechDisplayName
		/// backing field with no change notification, and Start then uses it to choose the tech.
		/// </summary>
		public void Init(string entryID, string techName, string date, string time)
        {
            m_EntryID = entryID;

            if (!string.IsNullOrEmpty(techName))
            {
                _techName = techName;
            }

            if (!string.IsNullOrEmpty(date))
            {
                this._date = date;
            }

            if (!string.IsNullOrEmpty(time))
            {
                this._time = time;
            }
        }

        public override void Start()
        {
            base.Start();

            Model = Globals.GetCurrentDispatchHistoryRecord();

            if (Model == null)
            {
                // Without a current dispatch there is nothing to edit, so the view closes and
                // Start returns before the update model is touched.
                Close(this);
                return;
            }

            // The task is picked by EntryID; a missing task also closes the view.
            DispatchTask = Model.Tasks.FirstOrDefault(x => x.EntryID == m_EntryID);

            if (DispatchTask == null)
            {
                Close(this);
                return;
            }

            MobileSettings mobileSettings = Globals.MobileSettings;
            this.Techs = mobileSettings.Technicians;

            // A tech name passed to Init wins over the task's own tech. The loop does not stop at
            // a match, so with duplicate names the last one sets NewTechID; with no match
            // NewTechID keeps whatever the new update model already holds.
            if (!String.IsNullOrEmpty(this._techName))
            {
                foreach (Tech tech in Techs)
                {
                    if (!String.IsNullOrEmpty(tech.Name) && this._techName.Equals(tech.Name))
                    {
                        Tech = tech;
                        this.TechDisplayName = tech.Name;
                        m_UpdateModel.NewTechID = tech.Number;
                    }
                }
            }
            else
            {
                // Without a passed name the task's current tech becomes the new one, so saving
                // without a pick leaves the tech unchanged.
                TechDisplayName = DispatchTask.TechName;
                m_UpdateModel.NewTechID = DispatchTask.Tech;
            }

            // Original status and tech are stored next to the new ones so the update carries both
            // before and after values; the new status starts equal to the old one.
            m_UpdateModel.Counter = DispatchTask.EntryID;
            m_UpdateModel.Dispatch = Model.DispatchNo;
            m_UpdateModel.OriginalStatus = DispatchTask.Status;
            m_UpdateModel.NewStatus = DispatchTask.Status;
            m_UpdateModel.OriginalTechID = DispatchTask.Tech;
            // Duration is held as whole minutes, the unit EstimatedHours converts to and from.
            m_UpdateModel.Duration = (int)DispatchTask.EstimatedToComplete;
            m_UpdateModel.Notes = Model.Notes;


            //If date and time was passed in then take those values.
            if (!string.IsNullOrEmpty(_date))
            {
                // Convert.ToDateTime throws on text it cannot parse. ScheduleForTime is set after
                // the date so its setter joins the new date with the passed time; an unparseable
                // time keeps the time from the date string.
                ScheduleForDateTime = Convert.ToDateTime(this._date);
                ScheduleForTime = this._time;
            }
            else 
            {
                // Written straight to the model, so no change notifications are raised here.
                m_UpdateModel.ScheduleDateTime = DispatchTask.Scheduled;
            }
            return;
        }


        /// <summary>
        /// Shared by the Init parameter and the displayed name.
        /// </summary>
        private string _techName;
        public string TechDisplayName
        {
            get
            {
                return _techName;
            }
            set
            {
                if (_techName == value) { return; }

                _techName = value;
                RaisePropertyChanged(() => TechDisplayName);
            }
        }

        /// <summary>
        /// Created with the view model, so Start fills this object rather than replacing it.
        /// </summary>
        private DispatchMobileUpdateModel m_UpdateModel = new DispatchMobileUpdateModel();
        public DispatchMobileUpdateModel UpdateModel
        {
            get
            {
                return m_UpdateModel;
            }
            set
            {
                if (m_UpdateModel == value) { return; }

                m_UpdateModel = value;
                RaisePropertyChanged(() => UpdateModel);
            }
        }

        private DispatchModel m_Model;
        public DispatchModel Model
        {
            get
            {
                return m_Model;
            }
            set
            {
                if (m_Model == value) { return; }

                m_Model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        private DispatchTaskModel m_DispatchTask;
        public DispatchTaskModel DispatchTask
        {
            get
            {
                return m_DispatchTask;
            }
            set
            {
                if (m_DispatchTask == value) { return; }

                m_DispatchTask = value;
                RaisePropertyChanged(() => DispatchTask);
            }
        }

        private List<SolveTia.Tech> _techs;
        public List<SolveTia.Tech> Techs
        {
            get
            {
                return _techs;
            }
            set
            {
                _techs = value;
                RaisePropertyChanged(() => Techs);
            }
        }

        #region Handle tag handlers 
        /// <summary>
        /// Runs for every GenericPickerMessage, including ones from other pickers, but only acts
        /// when the key equals a tech name; with duplicate names the first one wins. The Tech
        /// setter stores that tech's number as NewTechID.
        /// </summary>
        private void OnGenericPickerMessage(GenericPickerMessage message)
        {
            Tech selectedTag = Techs.Where(k => k.Name == message.Key).FirstOrDefault();

            if (selectedTag != null)
            {
                Tech = selectedTag;
                this.TechDisplayName = selectedTag.Name;
            }
        }

        /// <summary>
        /// The date and time string properties both read UpdateModel.ScheduleDateTime, so one
        /// change notifies all three.
        /// </summary>
        public DateTime ScheduleForDateTime
        {
            get
            {
                return UpdateModel.ScheduleDateTime;
            }
            set
            {
                UpdateModel.ScheduleDateTime = value;
                RaisePropertyChanged(() => ScheduleForDateTime);
                RaisePropertyChanged(() => ScheduleForDate);
                RaisePropertyChanged(() => ScheduleForTime);
            }
        }

        public string ScheduleForDate
        {
            get
            {
                // Gives lowercased month/day/year text; the setter parses the typed value joined
                // with the current short time string.
                return ScheduleForDateTime.ToString("MM/dd/yyyy").ToLower();
            }
            set
            {
                DateTime tryDate;
                tryDate = new DateTime();

                // A failed parse leaves the schedule unchanged.
                if ((DateTime.TryParse(value + " " + ScheduleForDateTime.ToShortTimeString(), out tryDate)))
                {
                    ScheduleForDateTime = tryDate;
                }
            }
        }

        public string ScheduleForTime
        {
            get
            {
                // Gives text such as "2:05 pm".
                return ScheduleForDateTime.ToString("h:mm tt").ToLower();
            }
            set
            {
                DateTime tryDate;
                tryDate = new DateTime();

                // The current short date is kept and only the time is replaced; unparseable text
                // is ignored.
                if ((DateTime.TryParse(ScheduleForDateTime.ToShortDateString() + " " + value, out tryDate)))
                {
                    ScheduleForDateTime = tryDate;
                }
            }
        }

        public string EstimatedHours
        {
            get
            {
                // Zero minutes shows as an empty field rather than 0.00.
                if (UpdateModel.Duration == 0)
                {
                    return "";
                }

                // For example 90 minutes gives 1.50, using the current culture's separator.
                return ((Decimal)UpdateModel.Duration / 60.0m).ToString("N2");
            }
            set
            {
                Decimal hours;
                if (Decimal.TryParse(value, out hours))
                {
                    // Text such as 1.75 becomes 105 minutes; the int cast drops fractions, so 0.01
                    // hours becomes 0. Non-empty text that does not parse is ignored.
                    UpdateModel.Duration = (int)(hours * 60.0m);
                }
                else if (string.IsNullOrEmpty(value))
                {
                    UpdateModel.Duration = 0;
                }
            }
        }

        public string DispatchNotes
        {
            get
            {
                return UpdateModel.Notes;
            }
            set
            {
                UpdateModel.Notes = value;
                RaisePropertyChanged(() => DispatchNotes);
            }
        }

        public SolveTia.Tech Tech
        {
            get
            {
                // Resolved from NewTechID on every read and null when no tech has that number.
                return (Techs.Where(x => x.Number == UpdateModel.NewTechID).FirstOrDefault());
            }
            set
            {
                if (value != null)
                {
                    UpdateModel.NewTechID = value.Number;
                }
                else
                {
                    // Clearing the tech stores an empty ID rather than null.
                    UpdateModel.NewTechID = "";
                }
                RaisePropertyChanged(() => Tech);
            }
        }


        public ICommand SelectTechCommand
        {
            get
            {
                // A new command object is built on each read. Picker items carry the tech name as
                // key and its list index as value; the key is what comes back in the message.
                return new MvxCommand(() =>
                {
                    if (Techs != null)
                    {
                        // The picker reads these static properties, so they must be set before it
                        // is shown.
                        GenericPickerViewModel.ScreenTitle = "Select Tech";

                        int count = 0;
                        List<KeyValueModel<string, int>> items = new List<KeyValueModel<string, int>>();

                        foreach (SolveTia.Tech tag in Techs)
                        {
                            items.Add(new KeyValueModel<string, int>(tag.Name, count));
                            count++;
                        }
                        GenericPickerViewModel.Items = new ObservableCollection<KeyValueModel<string, int>>(items);

                        this.ShowViewModel<GenericPickerViewModel>();
                    }
                });
            }
        }

        #endregion

        #region	Command definitions

        private MvxCommand updateDispatchCommand;
        public MvxCommand UpdateDispatchCommand
        {
            get
            {
				// Created on first read and reused afterwards.
				updateDispatchCommand = updateDispatchCommand ?? new MvxCommand(DoUpdateDispatchCommand);
                return updateDispatchCommand;
            }
        }
        async void DoUpdateDispatchCommand()
        {
            // Blocks a second run while an update is in flight.
            if (IsBusy) { return; }
            IsBusy = true;


            // The dispatch is reloaded after the update so the stored record holds the server's
            // result. Any failure stops the sequence, shows its message and leaves the view open.
            try
            {
                //Update the dispatch.
                await NorlaVo.RestControllers.DispatchController.Update(UpdateModel);

                //Reaload to retrieve the new data.
                DispatchModel retDispatch = await NorlaVo.RestControllers.DispatchController.Load(Model.DispatchNo);
    
                //Update the model.
                Globals.MobileDispatches.CurrentDispatchHistoryRecord = retDispatch;
                await Globals.PersistMobileDispatches();

                //Set the needs refresh flag.
                Globals.NeedsRefresh = true;

                // Subscribers learn the dispatch changed before this view closes.
                DispatchAddedMessage adddedMessage = new DispatchAddedMessage(this, true);
                _messenger.Publish(adddedMessage);

                Close(this);
            }
            catch (Exception exc)
            {
                //Message to user.
                DisplayError(exc.Message);
            }

            // Runs after both the success and the error path so the view can be used again.
            IsBusy = false;
        }

        private MvxCommand cancelCommand;
        public MvxCommand CancelCommand
        {
            get
            {
				cancelCommand = cancelCommand ?? new MvxCommand(DoCancelCommand);
                return cancelCommand;
            }
        }
        void DoCancelCommand()
        {
            Close(this);
        }
        #endregion
    }
}
