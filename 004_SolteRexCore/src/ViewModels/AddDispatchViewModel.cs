/*
 * Drives the add-dispatch screen on top of AddDispatchViewModelBase. Tech, task and priority are
 * chosen through the shared GenericPickerViewModel. Each Select command fills the picker's static
 * items with one list's display names and shows it, and the chosen text comes back as a
 * GenericPickerMessage. All three picker handlers receive every such message, and each looks the
 * key up in its own list, so a key takes effect only where it matches.
 * CreateManagementDispatchCommand validates the form, sends Model to DispatchController and closes
 * the screen.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using LanvaVex.ViewModels;
using PritaBex.Models;
using SolveTia.Models;
using System.Windows.Input;
using NorlaVo.RestControllers;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SolveTia;
using SolteRex.Core.Models;
using System.Linq;
using GarviLio.Core;

namespace SolteRex.Core.ViewModels
{
	public class AddDispatchViewModel : AddDispatchViewModelBase
    {
        /// <summary>
        /// Tokens are held in fields because MvvmCross messenger subscriptions are weak by default;
        /// if a token were collected, its handler would stop receiving messages.
        /// </summary>
        private MvxSubscriptionToken _token;
        private MvxSubscriptionToken _tokenTask;
        private MvxSubscriptionToken _tokenPriority;
        private MvxSubscriptionToken _tokenTechSelected;
        private IMvxMessenger _messenger;

        decimal _duration;
        /// <summary>
        /// Placeholder shown until a tech is picked. CreateManagementDispatchCommand compares
        /// against this exact text, ignoring case, to detect that no tech was chosen.
        /// </summary>
        string _techName = "Select Tech";
        public string TechDisplayName
        {
            get { return _techName; }
            set
            {
                if (_techName == value)
                    return;
                _techName = value;
                RaisePropertyChanged(() => TechDisplayName);
            }
        }

        /// <summary>
        /// Placeholder shown until a task is picked.
        /// </summary>
        string _taskName = "Select Task";
        public string TaskDisplayName
        {
            get { return _taskName; }
            set
            {
                if (_taskName == value)
                    return;
                _taskName = value;
                RaisePropertyChanged(() => TaskDisplayName);
            }
        }

        /// <summary>
        /// Placeholder shown until a priority is picked.
        /// </summary>
        string _namePriority = "Select Priority";
        public string PriorityName
        {
            get { return _namePriority; }
            set
            {
                if (_namePriority == value)
                    return;
                _namePriority = value;
                RaisePropertyChanged(() => PriorityName);
            }
        }

        /// <summary>
        /// Shown in hours, while Model.Duration holds whole minutes. The setter stores minutes
        /// truncated by the int cast, so 1.25 gives 75 minutes and 0.33 gives 19 minutes, because
        /// 19.8 is truncated.
        /// </summary>
        public decimal Duration
        {
            get
            {
                // The getter recomputes from the model on each read, so Model.Duration 90 reads as
                // 1.5. Caching the result means the setter's equality check compares against the
                // last value read or set.
                _duration = System.Math.Round((Decimal)Model.Duration / 60, 2);
                return _duration;
            }
            set
            {
                if (_duration == value)
                    return;
                _duration = Math.Round(value, 2);

                decimal d = 0;
                // Parses the value's own text. If parsing fails, the model duration falls back to
                // 0 minutes.
                if (System.Decimal.TryParse(value.ToString(), out d))
                {
                    Model.Duration = (int)(d * 60);
                }
                else
                {
                    Model.Duration = 0;
                }
                RaisePropertyChanged(() => Duration);
            }
        }

        /// <summary>
        /// Subscribes at construction, so the handlers are live before any picker or map screen is
        /// opened from here.
        /// </summary>
        public AddDispatchViewModel(IMvxMessenger messenger) : base(messenger)
        {
            _messenger = messenger;
            _token = _messenger.Subscribe<GenericPickerMessage>(OnGenericPickerMessage);
            _tokenTask = _messenger.Subscribe<GenericPickerMessage>(OnGenericPickerMessageTask);
            _tokenPriority = _messenger.Subscribe<GenericPickerMessage>(OnGenericPickerMessagePriority);
            _tokenTechSelected = _messenger.Subscribe<ScheduleTechSelectedMessage>(OnScheduleTechSelectedMessage);
        }

        /// <summary>
        /// Applies a tech chosen on the schedule map. The first tech whose name matches wins, and
        /// nothing changes if none matches. The time is applied whenever it is non-empty, whether
        /// or not the tech matched.
        /// </summary>
        private void OnScheduleTechSelectedMessage(ScheduleTechSelectedMessage message)
        {
            var tech = Techs.Where(k => k.Name == message.TechName).FirstOrDefault();
            if (tech != null)
            {
                Tech = tech;
                TechDisplayName = tech.Name;
            }

            if (!string.IsNullOrEmpty(message.ScheduleTime))
            {
                ScheduleForTime = message.ScheduleTime;
            }
        }

        /// <summary>
        /// Passes AddDispatch as navFrom so the customer select screen knows which screen opened
        /// it.
        /// </summary>
        public override void DoNavigateToCustomerSelectCommand()
        {
            ShowViewModel<CustomerSelectViewModel>(new { navFrom = CustomerSelectViewModelBase.NavigatedFromEnum.AddDispatch });
        }

        /// <summary>
        /// Packs the current customer, location, time, duration in minutes and task into
        /// ScheduleDispatchDetails, which becomes the navigation parameter of the map scheduling
        /// screen.
        /// </summary>
        public override void DoNavigateToScheduleUsingMapCommand()
        {
            var scheduleDispatchDetails = new ScheduleDispatchDetails { CustNo = Model.CustNo, LocNo = Model.LocNo, ScheduleDateTime = Model.ScheduleDateTime, Duration = Model.Duration, Task = Model.Task };
            ShowViewModel<ScheduleDispatchMapViewModel>(scheduleDispatchDetails);
        }

        /// <summary>
        /// Matches by priority name. The first match wins, and an unmatched key leaves the current
        /// priority unchanged.
        /// </summary>
        private void OnGenericPickerMessagePriority(GenericPickerMessage message)
        {
            var priority = Priorities.Where(k => k.Name == message.Key).FirstOrDefault();
            if (priority != null)
            {
                Priority = priority;
                PriorityName = priority.Name;
            }
        }

        /// <summary>
        /// Matches on the combined NameAndDesription text that SelectTaskCommand put in the picker.
        /// The task's Time is read as minutes and converted to hours: "100" gives 1.67 hours, which
        /// the Duration setter stores back as 100 minutes. A Time that does not parse gives 1 hour,
        /// which is 60 minutes.
        /// </summary>
        private void OnGenericPickerMessageTask(GenericPickerMessage message)
        {
            var task = Tasks.Where(k => k.NameAndDesription == message.Key).FirstOrDefault();
            if (task != null)
            {
                TaskDisplayName = task.Name + " " + task.Description;
                decimal d;
                if (System.Decimal.TryParse(task.Time, out d))
                {
                    Duration = Math.Round(d / 60, 2);
                }
                else
                {
                    Duration = Math.Round((decimal)1.0, 2);
                }
                Task = task;
            }

        }

        /// <summary>
        /// Handles a tech picked in the generic picker by name, with the same first-match rule as
        /// the schedule-map handler but without a time.
        /// </summary>
        private void OnGenericPickerMessage(GenericPickerMessage message)
        {
            var tech = Techs.Where(k => k.Name == message.Key).FirstOrDefault();
            if (tech != null)
            {
                Tech = tech;
                TechDisplayName = tech.Name;
            }
        }

        /// <summary>
        /// Each read builds a new command. The picker's static ScreenTitle and Items must be
        /// assigned before ShowViewModel, and each item's int value is its index in Techs. The
        /// command does nothing while Techs is null.
        /// </summary>
        public ICommand SelectTechCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (Techs != null)
                    {
                        GenericPickerViewModel.ScreenTitle = "Select Tech";
                        var items = new List<KeyValueModel<string, int>>();
                        int i = 0;
                        foreach (var tech in Techs)
                        {
                            items.Add(new KeyValueModel<string, int>(tech.Name, i));
                            i++;
                        }
                        GenericPickerViewModel.Items = new ObservableCollection<KeyValueModel<string, int>>(items);
                        ShowViewModel<GenericPickerViewModel>();
                    }
                }
                );
            }
        }

        /// <summary>
        /// Same picker flow as tech selection, listing each task's combined name and description so
        /// the task handler can match it back.
        /// </summary>
        public ICommand SelectTaskCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (Tasks != null)
                    {
                        GenericPickerViewModel.ScreenTitle = "Select Task";
                        var items = new List<KeyValueModel<string, int>>();
                        int i = 0;
                        foreach (var task in Tasks)
                        {
                            items.Add(new KeyValueModel<string, int>(task.NameAndDesription, i));
                            i++;
                        }
                        GenericPickerViewModel.Items = new ObservableCollection<KeyValueModel<string, int>>(items);
                        ShowViewModel<GenericPickerViewModel>();
                    }
                }
                );
            }
        }

        /// <summary>
        /// Same picker flow, listing priority names. The command does nothing while Priorities is
        /// null.
        /// </summary>
        public ICommand SelectPriorityCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (Priorities != null)
                    {
                        GenericPickerViewModel.ScreenTitle = "Select Priority";
                        var items = new List<KeyValueModel<string, int>>();
                        int i = 0;
                        foreach (var priority in Priorities)
                        {
                            items.Add(new KeyValueModel<string, int>(priority.Name, i));
                            i++;
                        }
                        GenericPickerViewModel.Items = new ObservableCollection<KeyValueModel<string, int>>(items);
                        ShowViewModel<GenericPickerViewModel>();
                    }
                }
                );
            }
        }

        /// <summary>
        /// Validation runs in order and stops at the first failure, showing that failure's message
        /// in StatusText. A required PO must be present, then a customer must be chosen, then a
        /// tech must be chosen. The tech check applies only on Android, so other platforms can
        /// submit with the placeholder still showing.
        /// </summary>
        public ICommand CreateManagementDispatchCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    if (RequirePO && (string.IsNullOrEmpty(CustomerPO)))
                    {
                        StatusText = "Purchase order is required for this customer.";
                        return;
                    }


                    if (string.IsNullOrEmpty(Model.CustNo))
                    {
                        StatusText = "Customer must be selected to create dispatch.";
                        return;
                    }

                    if (string.Compare(TechDisplayName, "Select Tech", StringComparison.OrdinalIgnoreCase) == 0 && RenbedorViewModel.OperatingSystem == RenbedorViewModel.OSType.Android)
                    {
                        StatusText = "Tech must be selected to create dispatch.";
                        return;
                    }



                    var message = "Dispatch created on ESC Mobile by " + Model.UserName;
                    if (!string.IsNullOrEmpty(DispatchNotes))
                    {
                        message += "\r\n\r\n" + DispatchNotes;
                    }
                    // IsBusy is reset after the try/catch, so it clears both after success and
                    // after a caught failure.
                    IsBusy = true;
                    try
                    {
                        // An empty priority falls back to the selected customer's default before
                        // the dispatch is sent.
                        if (string.IsNullOrEmpty(Model.Priority))
                        {
                            Model.Priority = Customer.DefaultPriority;
                        }
                        await DispatchController.Add(Model);
                        // After a successful add, sets a global refresh flag and asks the
                        // customers screen to switch to the dispatch list before this screen
                        // closes.
                        Globals.NeedsRefresh = true;
                        CustomersViewModelBase.ShouldTransition = ScreenTransitionMessage.Screens.DispatchList;
                        Close(this);
                    }
                    catch (Exception ex)
                    {
                        // A failed add leaves the screen open with the form intact and shows the
                        // exception message.
                        DisplayError(ex.Message);
                    }
                    IsBusy = false;
                }
                );
            }
        }
    }
}
