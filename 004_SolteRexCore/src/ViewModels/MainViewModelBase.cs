/*
 * A dispatch board view model: it loads pages of scheduled dispatches for a chosen date and tech
 * group, splits the returned columns into assigned and unassigned collections, sizes the columns
 * to the canvas, and pages a window of visible assigned columns. On appearing, Initialize runs
 * Login, reloads mobile settings and the selected tech IDs, then calls GetSchedule, which fetches
 * through RetreaveDispatchScheduleColumns and then runs DoCalculate, the two Load methods and
 * InitializeIndex in that order. DoCalculate must come first because it sets MaxColumnsPerPage,
 * and InitializeIndex must come last because it reads the freshly loaded assigned columns. The
 * paging commands replace DispatchColumnsDisplayIndexes with a new list, and its setter rebuilds
 * DisplayedDispatchColumns and the arrow flags. GetMore, NextRowStart, IsBusy and
 * Globals.NeedsRefresh are shared state that decide whether a load starts fresh or appends, and
 * whether a load runs at all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorlaVo.RestControllers;
using SolteRex.Core.Models;
using SolteRex.Core.Services;
using GarviLio.Core;
using LanvaVex.ApplicationObjects;
using LanvaVex.ViewModels;
using SolveTia.Controllers;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Plugins.Visibility;
using Microsoft.AppCenter.Crashes;


namespace SolteRex.Core.ViewModels
{
    /// <summary>
    /// The base versions of DoShowDispatchDetailsCommand and RefreshMap do nothing and are virtual,
    /// so a subclass can supply the detail panel and map behaviour while reusing the loading and
    /// paging logic here.
    /// </summary>
    public class MainViewModelBase : RenbedorViewModel
    {
        // Private: Constants

        private const int DISPATCH_RETREIVE_AMOUNT = 10;

        // Private: Fields

        private readonly MvxSubscriptionToken _token;
        private readonly IMvxMessenger _messenger;

        /// <summary>
        /// Resolved from the IoC container on every access rather than cached, so each use in
        /// Initialize gets whatever instance is registered at that moment.
        /// </summary>
        private ITechGroupDataStore DataStore
        {
            get
            {
                return Mvx.Resolve<ITechGroupDataStore>();
            }
        }

        // Public: Properties

        private string _techGroupName;
        /// <summary>
        /// Set from TechGroupSelectedMessage, or defaulted to "All Techs" in Initialize when still
        /// null. It chooses the group whose selected techs filter the schedule and is passed on
        /// when navigating to dispatch details.
        /// </summary>
        public string TechGroupName
        {
            get { return _techGroupName; }
            set
            {
                if (_techGroupName == value)
                    return;
                _techGroupName = value;
                RaisePropertyChanged(() => TechGroupName);
            }
        }

        private List<String> _techGroupIDs;
        /// <summary>
        /// IDs of the selected techs in the current group, rebuilt in Initialize. When it is
        /// non-null it is copied into the criteria's TechIDList; when it is null the criteria keep
        /// their default. The equality guard compares references, so assigning a new list always
        /// notifies.
        /// </summary>
        public List<String> TechGroupIDs
        {
            get { return _techGroupIDs; }
            set
            {
                if (_techGroupIDs == value)
                    return;
                _techGroupIDs = value;
                RaisePropertyChanged(() => TechGroupIDs);
            }
        }

        private bool _mapFeature;
        public bool MapFeature
        {
            get { return _mapFeature; }
            set
            {
                if (_mapFeature == value) return;
                _mapFeature = value;
                RaisePropertyChanged(() => MapFeature);
            }
        }

        private bool _proFeatures;
        public bool ProFeatures
        {
            get { return _proFeatures; }
            set
            {
                if (_proFeatures == value) return;
                _proFeatures = value;
                RaisePropertyChanged(() => ProFeatures);
            }
        }

        protected bool _showDetail;
        /// <summary>
        /// True when the detail panel is open. DoRecalculateCommand and DoCalculate then halve the
        /// usable canvas width. The setter reruns DoRecalculateCommand on every change, so column
        /// widths and the visible window follow the panel.
        /// </summary>
        public bool ShowDetail
        {
            get
            {
                return _showDetail;
            }
            set
            {
                if (_showDetail == value) return;
                _showDetail = value;
                RaisePropertyChanged(() => ShowDetail);
                DoRecalculateCommand();
            }
        }

        private bool m_loggedIn;

        /// <summary>
        /// gets set to true if user recently logged in
        /// </summary>
        public bool LoggedIn
        {
            // Unlike the other flags, this setter raises PropertyChanged even when the value is
            // unchanged. Login sets it; DoRefreshCommand and Initialize read it to decide whether
            // to log in again or stop.
            get { return m_loggedIn; }
            set
            {
                m_loggedIn = value;
                RaisePropertyChanged(() => LoggedIn);
            }
        }

        private bool getMore;
        /// <summary>
        /// Chooses between the first page and the next page in RetreaveDispatchScheduleColumns.
        /// DoGetMoreDispatchesCommand sets it to true, and GetSchedule resets it to false before
        /// each full reload.
        /// </summary>
        public bool GetMore
        {
            get { return getMore; }
            set
            {
                if (getMore == value) return;
                getMore = value;
                RaisePropertyChanged(() => GetMore);
            }
        }

        /// <summary>
        /// The subset of AssignedDispatchcolumns picked by DispatchColumnsDisplayIndexes.
        /// LoadDisplayColumnList replaces it as a new collection rather than editing it.
        /// </summary>
        private ObservableCollection<DispatchScheduleColumnModel> _displayedDispatchColumns;
        public ObservableCollection<DispatchScheduleColumnModel> DisplayedDispatchColumns
        {
            get { return _displayedDispatchColumns; }
            set
            {
                _displayedDispatchColumns = value;
                RaisePropertyChanged(() => DisplayedDispatchColumns);
            }
        }

        /// <summary>
        /// Starts as an empty collection so InitializeIndex and the Can* checks can read Count
        /// before the first load.
        /// </summary>
        private ObservableCollection<DispatchScheduleColumnModel> _assignedDispatchColumns = new ObservableCollection<DispatchScheduleColumnModel>();
        public ObservableCollection<DispatchScheduleColumnModel> AssignedDispatchcolumns
        {
            get
            {
                return _assignedDispatchColumns;
            }
            set
            {
                _assignedDispatchColumns = value;
                RaisePropertyChanged(() => AssignedDispatchcolumns);
            }
        }

        /// <summary>
        /// Stays null until the first full load. The get-more path indexes into the existing
        /// instance, so appending needs a prior full load.
        /// </summary>
        private ObservableCollection<DispatchScheduleColumnModel> _unassignedDispatchColumns;
        public ObservableCollection<DispatchScheduleColumnModel> UnassignedDispatchColumns
        {
            get
            {
                return _unassignedDispatchColumns;
            }
            set
            {
                _unassignedDispatchColumns = value;
                RaisePropertyChanged(() => UnassignedDispatchColumns);
            }
        }

        /// <summary>
        /// Stored as text in the current culture's default DateTime format. The getter shows the
        /// abbreviated weekday name followed by the culture's short date pattern.
        /// </summary>
        private string _selectedDispatchScheduleDate = Convert.ToString(DateTime.Now);
        public string SelectedDispatchSheduleDate
        {
            get
            {
                var date = Convert.ToDateTime(_selectedDispatchScheduleDate);
                return $"{date:ddd} {date:d}";
            }
            // Any assignment, even of the same value, starts a reload and a map refresh.
            // GetScheduleDelegate is async void, so the setter returns before the new schedule has
            // arrived.
            set
            {
                _selectedDispatchScheduleDate = value;
                RaisePropertyChanged(() => SelectedDispatchSheduleDate);
                GetScheduleDelegate();
                RefreshMap();
            }
        }
        private List<int> _dispatchColumnsDisplayIndexes = new List<int>();
        /// <summary>
        /// Zero-based positions into AssignedDispatchcolumns that are currently visible, kept
        /// ascending and contiguous by the paging methods. The setter raises no notification and
        /// instead rebuilds DisplayedDispatchColumns. That is why every caller assigns a new list
        /// rather than editing this one in place, since an in-place edit would skip the rebuild.
        /// </summary>
        public List<int> DispatchColumnsDisplayIndexes
        {
            get
            {
                return _dispatchColumnsDisplayIndexes;
            }
            set
            {
                _dispatchColumnsDisplayIndexes = value;
                LoadDisplayColumnList();
            }
        }

        private bool _drawToggle;
        /// <summary>
        /// LoadDisplayColumnList flips this after every rebuild, so its value means nothing by
        /// itself; each flip gives bound views a change notification to redraw on.
        /// </summary>
        public bool DrawToggle
        {
            get
            {
                return _drawToggle;
            }
            set
            {
                _drawToggle = value;
                RaisePropertyChanged(() => DrawToggle);
            }
        }

        private int _maxColumnsPerPage;
        /// <summary>
        /// Raises no change notification. DoCalculate sets it from the controller's result and
        /// DoRecalculateCommand from its own width arithmetic; InitializeIndex and the group paging
        /// use it as the window size.
        /// </summary>
        public int MaxColumnsPerPage
        {
            get
            {
                return _maxColumnsPerPage;
            }
            set
            {
                _maxColumnsPerPage = value;
            }
        }

        private bool _showUnassignList = true;
        public bool ShowUnassignedList
        {
            get
            {
                return _showUnassignList;
            }
            set
            {
                _showUnassignList = value;
                RaisePropertyChanged(() => ShowUnassignedList);
            }
        }

        private bool _showCompletedDispatches;
        /// <summary>
        /// Used only in Schedule style, where false sends OnlyOpenDispatches = true. List style
        /// always asks for open dispatches only.
        /// </summary>
        public bool ShowCompletedDispatches
        {
            get
            {
                return _showCompletedDispatches;
            }
            set
            {
                _showCompletedDispatches = value;
                RaisePropertyChanged(() => ShowCompletedDispatches);
            }
        }

        private DispatchScheduleItemModel _selectedDispatch;
        public DispatchScheduleItemModel SelectedDispatch
        {
            get
            {
                return _selectedDispatch;
            }
            set
            {
                _selectedDispatch = value;
                RaisePropertyChanged(() => SelectedDispatch);
            }
        }

        /// <summary>
        /// Schedule fetches are bounded below by the selected date. List fetches carry no date
        /// bound and always ask for open dispatches only.
        /// </summary>
        public enum DisplayStyleEnum
        {
            Schedule,
            List,
        }

        private DisplayStyleEnum _displayStyle;
        public DisplayStyleEnum DisplayStyle
        {
            get
            {
                return _displayStyle;
            }
            set
            {
                _displayStyle = value;
                RaisePropertyChanged(() => DisplayStyle);
            }
        }

        private bool isRefreshing;
        /// <summary>
        /// Raised only around the GetSchedule call in DoRefreshCommand, separately from IsBusy.
        /// </summary>
        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set
            {
                if (isRefreshing == value)
                    return;
                isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }

        private bool _canRetreiveMoreUnassigned;
        /// <summary>
        /// Set by LoadUnassignedList after each load, from whether any unassigned column returned
        /// at least DISPATCH_RETREIVE_AMOUNT items.
        /// </summary>
        public bool CanRetreiveMoreUnassigned
        {
            get
            {
                return _canRetreiveMoreUnassigned;
            }
            set
            {
                _canRetreiveMoreUnassigned = value;
                RaisePropertyChanged(() => CanRetreiveMoreUnassigned);
            }
        }

        private bool _canRetreiveMoreDispatches;
        /// <summary>
        /// Set by LoadAssignedList by the same rule as the unassigned flag, applied to the assigned
        /// columns.
        /// </summary>
        public bool CanRetreiveMoreDispatches
        {
            get
            {
                return _canRetreiveMoreDispatches;
            }
            set
            {
                _canRetreiveMoreDispatches = value;
                RaisePropertyChanged(() => CanRetreiveMoreDispatches);
            }
        }

        private bool _showSchedule = true;
        /// <summary>
        /// Mirrors DisplayStyle: DoToggleDisplayStyleCommand sets it true for Schedule and false
        /// for List.
        /// </summary>
        public bool ShowSchedule
        {
            get
            {
                return _showSchedule;
            }
            set
            {
                _showSchedule = value;
                RaisePropertyChanged(() => ShowSchedule);
            }
        }

        private int _nextRowStart;
        /// <summary>
        /// One-based row at which the next page begins. A fresh load sets it to 11; each get-more
        /// request sends the current value and then adds 10, giving 11, then 21, then 31.
        /// </summary>
        public int NextRowStart
        {
            get
            {
                return _nextRowStart;
            }
            set
            {
                _nextRowStart = value;
                RaisePropertyChanged(() => NextRowStart);
            }
        }

        private DispatchItemCounter _unassignedItemsCounter = new DispatchItemCounter();
        /// <summary>
        /// Replaced by AddDateTimeItemsToDispatches whenever the processed collection contains an
        /// unassigned-type column.
        /// </summary>
        public DispatchItemCounter UnassignedItemsCounter
        {
            get
            {
                return _unassignedItemsCounter;
            }
            set
            {
                _unassignedItemsCounter = value;
                RaisePropertyChanged(() => UnassignedItemsCounter);
            }
        }

        private DispatchItemCounter _assignedItemsCounter = new DispatchItemCounter();
        /// <summary>
        /// Replaced by AddDateTimeItemsToDispatches when the processed collection has no
        /// unassigned-type column.
        /// </summary>
        public DispatchItemCounter AssignedItemsCounter
        {
            get
            {
                return _assignedItemsCounter;
            }
            set
            {
                _assignedItemsCounter = value;
                RaisePropertyChanged(() => AssignedItemsCounter);
            }
        }

        private bool _techGroupChanged;
        /// <summary>
        /// Raised by OnTechGroupSelectedMessage and consumed by InitializeIndex, which moves the
        /// window back to the first columns and then clears the flag.
        /// </summary>
        public bool TechGroupChanged
        {
            get
            {
                return _techGroupChanged;
            }
            set
            {
                _techGroupChanged = value;
            }

        }

        private bool _boardContainsUnassigned;
        /// <summary>
        /// Set by CheckForUnassignedColumn on full loads only. LoadUnassignedList reads it when
        /// appending, to know that slot 0 is taken by the "0000" column.
        /// </summary>
        public bool BoardContainsUnassigned
        {
            get
            {
                return _boardContainsUnassigned;
            }
            set
            {
                _boardContainsUnassigned = value;
            }
        }

        private bool _showPreviousArrow;
        /// <summary>
        /// Refreshed by LoadDisplayColumnList from CanGetPreviousIndex each time the window
        /// changes.
        /// </summary>
        public bool ShowPreviousArrow
        {
            get
            {
                return _showPreviousArrow;
            }
            set
            {
                _showPreviousArrow = value;
                RaisePropertyChanged(() => ShowPreviousArrow);
            }
        }

        private bool _showNextArrow;
        /// <summary>
        /// Refreshed by LoadDisplayColumnList from CanGetNextIndex each time the window changes.
        /// </summary>
        public bool ShowNextArrow
        {
            get
            {
                return _showNextArrow;
            }
            set
            {
                _showNextArrow = value;
                RaisePropertyChanged(() => ShowNextArrow);
            }
        }

        private MvxCommand refreshCommand;

        /// <summary>
        /// Like the other command properties, it creates its MvxCommand on first access and returns
        /// the same instance afterwards.
        /// </summary>
        public MvxCommand RefreshCommand
        {
            get
            {
                refreshCommand = refreshCommand ?? new MvxCommand(DoRefreshCommand);
                return refreshCommand;
            }
        }

        /// <summary>
        /// IsBusy drops a call that arrives while another operation is running. Login runs first
        /// only when not logged in, and GetSchedule then reloads from row 1. Callers do not await
        /// this async void method, so it returns at its first await.
        /// </summary>
        private async void DoRefreshCommand()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            if (!LoggedIn)
            {
                await Login();
            }
            IsRefreshing = true;
            await GetSchedule();
            IsRefreshing = false;
            IsBusy = false;
        }

        private MvxCommand getMoreDispatchesCommand;

        public MvxCommand GetMoreDispatchesCommand
        {
            get
            {
                getMoreDispatchesCommand = getMoreDispatchesCommand ?? new MvxCommand(DoGetMoreDispatchesCommand);
                return getMoreDispatchesCommand;
            }
        }

        /// <summary>
        /// Appends the next page to the collections already on screen. Setting GetMore makes the
        /// fetch start at NextRowStart, and passing true to the Load methods merges items into
        /// existing columns instead of replacing them. CheckForUnassignedColumn is not rerun here,
        /// so the value from the last full load stays. This command has no IsBusy guard, unlike
        /// refresh.
        /// </summary>
        private async void DoGetMoreDispatchesCommand()
        {
            GetMore = true;
            IsBusy = true;
            try
            {
                DispatchScheduleModel results = await RetreaveDispatchScheduleColumns(Convert.ToDateTime(SelectedDispatchSheduleDate));
                if (results != null)
                {
                    DoCalculate(results);
                    LoadUnassignedList(results, true);
                    LoadAssignedList(results, true);
                    InitializeIndex();
                }
            }
            catch (RestTaskCanceledException)
            {
                return;
            }
            catch (RestConnectionServerException ex)
            {
                SetErrorText($"Error: {ex.Message}");
            }
            catch (Exception ex)
            {
                // A failure whose message is exactly "No Internet Connection" gets a short prefix;
                // any other message is reported as a failed dispatch query.
                if (string.Equals(ex.Message, "No Internet Connection"))
                {
                    SetErrorText($"Error {ex.Message}");
                }
                else
                {
                    SetErrorText($"Could not query dispatches: {ex.Message}");
                }
            }
            IsBusy = false;
        }

        private MvxCommand toggleUnassigned;

        public MvxCommand ToggleUnassignedCommand
        {
            get
            {
                toggleUnassigned = toggleUnassigned ?? new MvxCommand(DoToggleUnassigned);
                return toggleUnassigned;
            }
        }

        private void DoToggleUnassigned()
        {
            var temp = !ShowUnassignedList;
            ShowUnassignedList = temp;
        }

        private MvxCommand toggleCompletedCommand;

        public MvxCommand ToggleCompletedCommand
        {
            get
            {
                toggleCompletedCommand = toggleCompletedCommand ?? new MvxCommand(DoToggleCompletedCommand);
                return toggleCompletedCommand;
            }
        }

        /// <summary>
        /// Flips the completed filter and then starts a reload without awaiting it. If IsBusy is
        /// already true the reload is skipped, and the new filter only takes effect on the next
        /// load.
        /// </summary>
        private void DoToggleCompletedCommand()
        {
            var temp = !ShowCompletedDispatches;
            ShowCompletedDispatches = temp;
            DoRefreshCommand();
        }

        private MvxCommand recalculateCommand;

        public MvxCommand RecalculateCommand
        {
            get
            {
                recalculateCommand = recalculateCommand ?? new MvxCommand(DoRecalculateCommand);
                return recalculateCommand;
            }
        }

        /// <summary>
        /// Recomputes how many assigned columns fit and how wide each one is, from the resolved
        /// ICanvasSize. For example, a canvas of 1000 with a minimum of 150 gives floor(6.67) = 6
        /// columns and 100 spare, so each column becomes 150 + 100/6 ≈ 166.67 wide. With ShowDetail
        /// on, 500 gives 3 columns of 150 + 50/3 ≈ 166.67. MinColumnWidth must be non-zero, or the
        /// decimal division throws DivideByZeroException.
        /// </summary>
        private void DoRecalculateCommand()
        {
            var tempCanvasWidth = Mvx.Resolve<ICanvasSize>();
            decimal totalWidth = (decimal)tempCanvasWidth.CanvasWidth;
            decimal minSize = (decimal)tempCanvasWidth.MinColumnWidth;

            if (ShowDetail)
            {
                totalWidth /= 2;
            }

            // Math.Max keeps at least one column when the canvas is narrower than the minimum. A
            // width of 100 against 150 floors to 0, becomes 1, and leaves -50 spare, so the column
            // is 100 wide.
            var colsToDisplay = Math.Max(1, (int)Math.Floor((double)(totalWidth / minSize)));
            var remainingWidth = totalWidth - (minSize * colsToDisplay);
            var bumpSize = minSize + (remainingWidth / colsToDisplay);

            MaxColumnsPerPage = colsToDisplay;

            foreach (var col in AssignedDispatchcolumns)
            {
                col.ColumnWidth = bumpSize;
            }
            // The page size may have changed, so the window is refitted to the new
            // MaxColumnsPerPage.
            InitializeIndex();
        }

        private MvxCommand getNextIndexCommand;

        public MvxCommand GetNextIndexCommand
        {
            get
            {
                getNextIndexCommand = getNextIndexCommand ?? new MvxCommand(DoGetNextIndexCommand);
                return getNextIndexCommand;
            }
        }

        /// <summary>
        /// Slides the window one column to the right, so [2,3,4] becomes [3,4,5]. The guard stops
        /// once the last visible index is the final column. The new list goes through the setter so
        /// the visible columns are rebuilt.
        /// </summary>
        private void DoGetNextIndexCommand()
        {
            if (!CanGetNextIndex())
                return;
            List<int> iTempList = new List<int>();
            foreach (var item in DispatchColumnsDisplayIndexes)
            {
                iTempList.Add(item + 1);
            }
            DispatchColumnsDisplayIndexes = (List<int>)iTempList;
        }

        private MvxCommand getPreviousIndexCommand;

        public MvxCommand GetPreviousIndexCommand
        {
            get
            {
                getPreviousIndexCommand = getPreviousIndexCommand ?? new MvxCommand(DoGetPreviousIndexCommand);
                return getPreviousIndexCommand;

            }
        }

        /// <summary>
        /// Slides the window one column to the left, so [3,4,5] becomes [2,3,4]. The guard stops
        /// once index 0 is visible.
        /// </summary>
        private void DoGetPreviousIndexCommand()
        {
            if (!CanGetPreviousIndex())
                return;
            List<int> iTempList = new List<int>();
            foreach (var item in DispatchColumnsDisplayIndexes)
            {
                iTempList.Add(item - 1);
            }
            DispatchColumnsDisplayIndexes = (List<int>)iTempList;
        }

        private MvxCommand gotoTodaysDateCommandCommand;

        public MvxCommand GotoTodaysDateCommand
        {
            get { gotoTodaysDateCommandCommand = gotoTodaysDateCommandCommand ?? new MvxCommand(DoGotoTodaysDateCommand);
                return gotoTodaysDateCommandCommand;
            }
        }

        private void DoGotoTodaysDateCommand()
        {
            // Going through the property setter triggers the schedule reload and the map refresh.
            SelectedDispatchSheduleDate = Convert.ToString(DateTime.Now);
        }

        private MvxCommand gotoNextDayCommand;

        public MvxCommand GotoNextDayCommand
        {
            get
            {
                gotoNextDayCommand = gotoNextDayCommand ?? new MvxCommand(DoGotoNextDayCommand);
                return gotoNextDayCommand;
            }
        }

        private void DoGotoNextDayCommand()
        {
            // Reads the getter's formatted text back through Convert.ToDateTime, adds a day, and
            // stores it. The setter then reloads the schedule for the new date.
            DateTime nextDay = Convert.ToDateTime(SelectedDispatchSheduleDate).AddDays(1);
            SelectedDispatchSheduleDate = Convert.ToString(nextDay);
        }

        private MvxCommand gotoPreviousDayCommand;

        public MvxCommand GotoPreviousDayCommand
        {
            get
            {
                gotoPreviousDayCommand = gotoPreviousDayCommand ?? new MvxCommand(DoGotoPreviousDayCommand);
                return gotoPreviousDayCommand;
            }
        }

        private void DoGotoPreviousDayCommand()
        {
            DateTime previousDay = Convert.ToDateTime(SelectedDispatchSheduleDate).AddDays(-1);
            SelectedDispatchSheduleDate = Convert.ToString(previousDay);
        }

        private MvxCommand getNextGroupCommand;

        public MvxCommand GetNextGroupCommand
        {
            get
            {
                getNextGroupCommand = getNextGroupCommand ?? new MvxCommand(DoGetNextGroupCommand);
                return getNextGroupCommand;
            }
        }

        /// <summary>
        /// Pages forward by a whole window without running past the last column. With 12 columns, a
        /// page size of 4 and the window [0..3], 3 + 4 = 7 &lt; 12, so the window becomes [4..7].
        /// From [6..9], 9 + 4 = 13 is not below 12, so spaceToMove = 12 - 9 - 1 = 2 and the window
        /// becomes [8..11], ending exactly on the last column.
        /// </summary>
        public void DoGetNextGroupCommand()
        {
            List<int> iTempList = new List<int>();

            if (!CanGetNextGroup())
                return;


            if ((DispatchColumnsDisplayIndexes[DispatchColumnsDisplayIndexes.Count - 1] + MaxColumnsPerPage) < AssignedDispatchcolumns.Count)
            {
                foreach (int value in DispatchColumnsDisplayIndexes)
                {
                    iTempList.Add(value + MaxColumnsPerPage);
                }
            }
            else
            {
                int spaceToMove = (AssignedDispatchcolumns.Count - DispatchColumnsDisplayIndexes[DispatchColumnsDisplayIndexes.Count - 1] - 1);
                foreach (int value in DispatchColumnsDisplayIndexes)
                {
                    iTempList.Add(value + spaceToMove);
                }
            }
            DispatchColumnsDisplayIndexes = (List<int>)iTempList;
        }

        private MvxCommand getPreviousGroupCommand;

        public MvxCommand GetPreviousGroupCommand
        {
            get
            {
                getPreviousGroupCommand = getPreviousGroupCommand ?? new MvxCommand(DoGetPreviousGroupCommand);
                return getPreviousGroupCommand;
            }
        }

        /// <summary>
        /// Pages back by a whole window, stopping at index 0. From [2..5] with a page size of 4,
        /// the first index 2 is below 4, so everything moves back by 2 to [0..3]. From [8..11]
        /// everything moves back by 4 to [4..7].
        /// </summary>
        public void DoGetPreviousGroupCommand()
        {
            if (!CanGetPreviousGroup())
                return;

            List<int> iTempList = new List<int>();

            if (DispatchColumnsDisplayIndexes[0] < MaxColumnsPerPage)
            {
                int moveBack = DispatchColumnsDisplayIndexes[0];
                foreach (int value in DispatchColumnsDisplayIndexes)
                {
                    iTempList.Add(value - moveBack);
                }
            }
            else
            {
                int moveBack = MaxColumnsPerPage;
                foreach (int value in DispatchColumnsDisplayIndexes)
                {
                    iTempList.Add(value - moveBack);
                }
            }

            DispatchColumnsDisplayIndexes = (List<int>)iTempList;

        }


        private MvxCommand<DispatchIdentifier> showDispatchDetailsCommand;

        public MvxCommand<DispatchIdentifier> ShowDispatchDetailsCommand
        {
            get
            {
                showDispatchDetailsCommand = showDispatchDetailsCommand ?? new MvxCommand<DispatchIdentifier>(DoShowDispatchDetailsCommand);
                return showDispatchDetailsCommand;
            }
        }

        /// <summary>
        /// The base implementation does nothing. The command is bound here and the method is
        /// virtual, so a subclass can give it behaviour.
        /// </summary>
        public virtual async void DoShowDispatchDetailsCommand(DispatchIdentifier di)
        {
        }

        private MvxCommand<DispatchIdentifier> goToDispatchDetailsCommand;
        public MvxCommand<DispatchIdentifier> GoToDispatchDetails
        {
            get
            {
                goToDispatchDetailsCommand = goToDispatchDetailsCommand ?? new MvxCommand<DispatchIdentifier>(DoGoToDispatchDetailsCommand);
                return goToDispatchDetailsCommand;
            }
        }

        /// <summary>
        /// Loads the full dispatch, stores it as
        /// Globals.MobileDispatches.CurrentDispatchHistoryRecord and persists it before navigating.
        /// Navigation therefore only happens after both steps succeed; any exception skips it and
        /// shows its message. The board date is passed in its displayed, formatted text form.
        /// </summary>
        private async void DoGoToDispatchDetailsCommand(DispatchIdentifier di)
        {

            if (IsBusy)
                return;

            IsBusy = true;
            try
            {

                DispatchModel result = await DispatchController.Load(di.ItemID); 
                Globals.MobileDispatches.CurrentDispatchHistoryRecord = result;
                await Globals.PersistMobileDispatches();

                this.ShowViewModel<DispatchDetailsViewModel>(new { itemID = di.ItemID, entryID = di.EntryID, TechGroupName = TechGroupName, boardDate = SelectedDispatchSheduleDate });
            }
            catch (Exception ex) { SetErrorText($"Error: {ex.Message}"); }

            IsBusy = false;
        }

        private MvxCommand goCustomerViewModelCommand;

        public MvxCommand GoCustomerViewModelCommand
        {
            get
            {
                goCustomerViewModelCommand = goCustomerViewModelCommand ?? new MvxCommand(DoGoCustomerViewModelCommand);
                return goCustomerViewModelCommand;
            }
        }

        private void DoGoCustomerViewModelCommand()
        {
            ShowViewModel<CustomersViewModel>();
        }

        private MvxCommand goTechGroupListViewModelCommand;

        public MvxCommand GoTechGroupListViewModelCommand
        {
            get
            {
                goTechGroupListViewModelCommand = goTechGroupListViewModelCommand ?? new MvxCommand(DoGoTechGroupListViewModelCommand);
                return goTechGroupListViewModelCommand;
            }
        }

        private void DoGoTechGroupListViewModelCommand()
        {
            ShowViewModel<TechGroupListViewModel>();
            
        }

        private MvxCommand goCustomerSelectViewModelCommand;

        public MvxCommand GoCustomerSelectViewModelCommand
        {
            get
            {
                goCustomerSelectViewModelCommand = goCustomerSelectViewModelCommand ?? new MvxCommand(DoGoCustomerSelectModelCommand);
                return goCustomerSelectViewModelCommand;
            }
        }

        private void DoGoCustomerSelectModelCommand()
        {
            // Tells the customer selection screen that it was opened from the main board.
            ShowViewModel<CustomerSelectViewModel>(new { navFrom = CustomerSelectViewModel.NavigatedFromEnum.Main });
        }

        private MvxCommand goSettingViewModelCommand;

        public MvxCommand GoSettingViewModelCommand
        {
            get
            {
                goSettingViewModelCommand = goSettingViewModelCommand ?? new MvxCommand(DoGoSettingViewModelCommand);
                return goSettingViewModelCommand;
            }
        }

        private void DoGoSettingViewModelCommand()
        {
            ShowViewModel<SettingsViewModel>();
        }

        private MvxCommand goToAddDispatchCommand;
        public MvxCommand GoToAddDispatchCommand
        {
            get
            {
                goToAddDispatchCommand = goToAddDispatchCommand ?? new MvxCommand(DoGoToAddDispatchCommand);
                return goToAddDispatchCommand;
            }
        }

        private void DoGoToAddDispatchCommand()
        {
            // Opens the add screen with no tech and no date chosen, marked as coming from the
            // dispatch board.
            ShowViewModel<AddDispatchViewModel>(new { SelectedTech = "", SelectedDate = "", NavFrom = AddDispatchViewModel.NavigatedFromEnum.DispatchBoard });
        }

        private MvxCommand toggleDisplayStyleCommand;

        public MvxCommand ToggleDisplayStyleCommand
        {
            get
            {
                toggleDisplayStyleCommand = toggleDisplayStyleCommand ?? new MvxCommand(DoToggleDisplayStyleCommand);
                return toggleDisplayStyleCommand;
            }
        }

        /// <summary>
        /// Switches between Schedule and List, and then starts a reload without awaiting it,
        /// because the fetch criteria depend on the style. DoRefreshCommand runs synchronously only
        /// until its first await, so ShowSchedule is updated while the load is still in flight. If
        /// IsBusy is already set, the style changes but no reload starts.
        /// </summary>
        private void DoToggleDisplayStyleCommand()
        {
            if (DisplayStyle == DisplayStyleEnum.Schedule)
            {
                DisplayStyle = DisplayStyleEnum.List;
            }
            else if (DisplayStyle == DisplayStyleEnum.List)
            {
                DisplayStyle = DisplayStyleEnum.Schedule;
            }
            DoRefreshCommand();
            if (DisplayStyle == DisplayStyleEnum.Schedule)
            {
                ShowSchedule = true;
            }
            else
                ShowSchedule = false;
        }

        private MvxCommand goToFeedbackCommand;
        public MvxCommand GoToFeedbackCommand
        {
            get
            {
                goToFeedbackCommand = goToFeedbackCommand ?? new MvxCommand(DoGoToFeedbackCommand);
                return goToFeedbackCommand;
            }
        }

        private void DoGoToFeedbackCommand()
        {
            ShowViewModel<FeedbackViewModel>();
        }

        // Public: Constructor(s)
        public MainViewModelBase(IMvxMessenger messenger)
        {
            // A failure while subscribing is reported through Crashes.TrackError instead of being
            // thrown out of the constructor.
            try
            {

                _messenger = messenger;
                _token = _messenger.Subscribe<TechGroupSelectedMessage>(OnTechGroupSelectedMessage);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        // TechGroupSelectedMessage subscribing delegate
        private void OnTechGroupSelectedMessage(TechGroupSelectedMessage techGroupMessage)
        {
            // Does not reload by itself. It marks the window for a reset and sets
            // Globals.NeedsRefresh, so the next Initialize rebuilds TechGroupIDs for the new group
            // and fetches the schedule.
            TechGroupChanged = true;
            TechGroupName = techGroupMessage.TechGroupName;
            Globals.NeedsRefresh = true;
            
        }

        // Public: Methods
        public override void Start()
        {

            base.Start();

           
        }

        /// <summary>
        /// Called by MvvmCross's view model lifecycle. Setting NeedsRefresh ensures that the first
        /// Initialize performs the full settings and schedule load.
        /// </summary>
        public void Init()
        {
                try
                {
                    Globals.NeedsRefresh = true;

                    MapFeature = Globals.MobileSettings.AllowMaps;
                }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
        }

        /// <summary>
        /// Writes nothing, so there is no saved state of this class for ReloadFromBundle to
        /// restore.
        /// </summary>
        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
        }

        public override ICommand OnAppearCommand
        {
            get
            {
                // A new command is built on every read of the property. Each run calls Initialize
                // and sends any escaping exception to Crashes.TrackError.
                return new MvxCommand(async () =>
                {
                    try
                    {
                        await Initialize();
                    }
                    catch (Exception e)
                    {
                        Crashes.TrackError(e);
                    }
                });
            }
        }

        public void SendWarning()
        {
            _ = Globals.MobileSettings.AllowMobileManagement;
        }

        /// <summary>
        /// Async void wrapper that lets the date setter start a load. It sets IsBusy but does not
        /// check it first, so it can overlap with another operation.
        /// </summary>
        public async void GetScheduleDelegate()
        {
            IsBusy = true;
            await GetSchedule();

            IsBusy = false;
        }

        /// <summary>
        /// Performs a full reload from row 1. GetMore is cleared first so
        /// RetreaveDispatchScheduleColumns builds first-page criteria. A null result leaves every
        /// collection unchanged. A RestTaskCanceledException is ignored silently, and all other
        /// exceptions become error text, so nothing escapes to the caller.
        /// </summary>
        private async Task GetSchedule()
        {
            GetMore = false;

            try
            {
                DispatchScheduleModel results = await RetreaveDispatchScheduleColumns(Convert.ToDateTime(SelectedDispatchSheduleDate));

                if (results != null)
                {
                    DoCalculate(results);
                    CheckForUnassignedColumn(results);
                    LoadUnassignedList(results, false);
                    LoadAssignedList(results, false);
                    InitializeIndex();
                }
            }
            catch (RestTaskCanceledException)
            {

            }
            catch (RestConnectionServerException ex)
            {
                SetErrorText($"Error: {ex.Message}");
            }
            catch (Exception ex)
            {
                if (string.Equals(ex.Message, "No Internet Connection"))
                {
                    SetErrorText($"Error {ex.Message}");
                }
                else
                {
                    SetErrorText($"Could not query dispatches: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Builds criteria from the combination of DisplayStyle and GetMore, sends them to
        /// DispatchController.GetSchedule, and clears the error text first. NextRowStart is changed
        /// before the request goes out, so it moves even if the request then throws. A cancelled
        /// request returns the empty model created at the start; any other exception is thrown to
        /// the caller.
        /// </summary>
        private async Task<DispatchScheduleModel> RetreaveDispatchScheduleColumns(DateTime selectedDispatchSheduleDate)
        {
            SetErrorText("");
            DispatchScheduleModel result = new DispatchScheduleModel();
            try
            {
                DispatchScheduleListCriteria criteria = new DispatchScheduleListCriteria();

                if (DisplayStyle == DisplayStyleEnum.List && !GetMore)
                {
                    criteria = new DispatchScheduleListCriteria
                    {
                        BeginRow = 1,
                        OnlyOpenDispatches = true,
                        RowsToReturn = DISPATCH_RETREIVE_AMOUNT
                    };
                    NextRowStart = DISPATCH_RETREIVE_AMOUNT + 1;
                }
                else if (DisplayStyle == DisplayStyleEnum.Schedule && !GetMore)
                {
                    criteria = new DispatchScheduleListCriteria
                    {
                        BeginRow = 1,
                        DateLBound = Convert.ToDateTime(SelectedDispatchSheduleDate),
                        OnlyOpenDispatches = !ShowCompletedDispatches,
                        RowsToReturn = DISPATCH_RETREIVE_AMOUNT
                    };
                    NextRowStart = DISPATCH_RETREIVE_AMOUNT + 1;
                }
                else if (DisplayStyle == DisplayStyleEnum.List && GetMore)
                {
                    criteria = new DispatchScheduleListCriteria
                    {
                        BeginRow = NextRowStart,
                        OnlyOpenDispatches = true,
                        RowsToReturn = DISPATCH_RETREIVE_AMOUNT
                    };
                    NextRowStart += DISPATCH_RETREIVE_AMOUNT;
                }
                else if (DisplayStyle == DisplayStyleEnum.Schedule && GetMore)
                {
                    criteria = new DispatchScheduleListCriteria
                    {
                        BeginRow = NextRowStart,
                        DateLBound = Convert.ToDateTime(SelectedDispatchSheduleDate),
                        OnlyOpenDispatches = !ShowCompletedDispatches,
                        RowsToReturn = DISPATCH_RETREIVE_AMOUNT
                    };
                    NextRowStart += DISPATCH_RETREIVE_AMOUNT;
                }

                // When TechGroupIDs is null, the criteria keep their default TechIDList. An empty
                // list is still sent.
                if (TechGroupIDs != null)
                {
                    criteria.TechIDList = TechGroupIDs;
                }


                if (criteria != null)
                {
                    result = await DispatchController.GetSchedule(criteria);
                }
            }
            catch (RestTaskCanceledException)
            {

            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return result;
        }

        /// <summary>
        /// Runs when the view appears, and is skipped while another operation is busy. Without
        /// stored credentials the view closes. A failed login closes it only if the credentials
        /// have meanwhile disappeared. The heavy work runs only while Globals.NeedsRefresh is set:
        /// mobile settings including priorities, tasks and techs are reloaded, access is checked,
        /// feature flags are read, the selected tech IDs are rebuilt and the schedule is fetched.
        /// </summary>
        private async Task Initialize()
        {
            if (IsBusy)
            {
                return;
            }



            if (!Globals.HasCredentials())
            {
                Close(this);
                return;
            }
            IsBusy = true;
            try
            {
                await Login();
            }
            catch (Exception ex)
            {
                StatusText = "";
                SetErrorText($"Could not read settings: {ex.Message}");
                IsBusy = false;
                return;
            }

            // Login reports most failures through LoggedIn and the error text rather than by
            // throwing, so this check is what stops the load after a rejected login.
            if (!LoggedIn)
            {
                IsBusy = false;
                if (!Globals.HasCredentials())
                {
                    Close(this);
                }
                return;
            }

            if (Globals.NeedsRefresh)
            {
                // Don't show customer form right away.
                ShowDetail = false;

                try
                {
                    await Globals.QueryMobileSettingsAsync(new MobileSettingsCriteriaModel { IncludePriorities = true, IncludeTasks = true, IncludeTechs = true });
                    if (!Globals.MobileSettings.AllowMobileManagement)
                    {
                        // The stored credentials are replaced by an empty CredentialsModel before
                        // the user is told. On Android a WarningMessage is published and the view
                        // closes at once; elsewhere DisplayError closes the view from its
                        // callback, and IsBusy is cleared so the error can show.
                        await Mvx.Resolve<ISettingsProvider>().SaveCredentailsAsync(new CredentialsModel());
                        if (RenbedorViewModel.OperatingSystem == OSType.Android)
                        {
                            WarningMessage m = new WarningMessage(this, "You are not authorized to use the Management app.", () => { Close(this); });
                            _messenger.Publish(m);
                            Close(this);
                            return;
                        }
                        else
                        {
                            DisplayError("You are not authorized to use the Management app.", () => { Close(this); });
                            IsBusy = false;
                            return;
                        }
                    }

                    ProFeatures = Globals.MobileSettings.AllowDeluxeFeatures;

                    MapFeature = Globals.MobileSettings.AllowMaps;

                    // On the first load no group has been chosen, so the data store is initialized
                    // and the group name defaults to "All Techs". Later loads keep the name set by
                    // the message.
                    if (TechGroupName == null)
                    {
                        DataStore.Initialize();
                        TechGroupName = "All Techs";
                    }            

                    

                    TechList techGroup = DataStore.GetTechGroup(TechGroupName);

                    // Only techs in the group's DisplayedTechs list that are marked IsSelected are
                    // used. A group with none selected gives an empty, non-null list.
                    TechGroupIDs = new List<string>();
                    foreach (var thisTech in techGroup.DisplayedTechs)
                    {
                        if (thisTech.IsSelected)
                        {
                            TechGroupIDs.Add(thisTech.ID);
                        }
                    }


                }
                catch (Exception ex)
                {
                    StatusText = "";
                    SetErrorText($"Could not read settings: {ex.Message}");
                    IsBusy = false;
                    return;
                }

                try
                {
                    // GetSchedule handles its own exceptions, so this catch only sees what escapes
                    // it. NeedsRefresh is cleared after every completed call, including one that
                    // ended by showing an error.
                    await GetSchedule();
                    Globals.NeedsRefresh = false;

                }
                catch (Exception e)
                {
                    SetErrorText($"Could not query dispatches: {e.Message}");
                    IsBusy = false;
                    return;
                }
            }
            IsBusy = false;
        }

        /// <summary>
        /// Called after every date change. The base version does nothing.
        /// </summary>
        protected virtual void RefreshMap()
        {
        }

        /// <summary>
        /// Demo credentials skip the server and mark the user logged in. Otherwise the stored
        /// credentials are sent to LoginController, and the tech number the server returns decides
        /// LoggedIn: a non-empty value means logged in. The credentials, with any updated TechNo,
        /// are saved again on every non-demo path after the try.
        /// </summary>
        private async Task Login()
        {
            if (!Globals.IsDemoCredentials())
            {
                SetErrorText("");

                ISettingsProvider settings = Mvx.Resolve<ISettingsProvider>();
                CredentialsModel credentials = settings.LoadCredentials();

                try
                {
                    await LoginController.Login(credentials.UserName, credentials.Password);
                    string TechNo = RestBaseController.Credentials.TechNo;
                    // Both branches of this test end with the stored TechNo equal to the server's
                    // value. For example, a stored "" and a returned "T1" leaves "T1" stored.
                    if (string.IsNullOrEmpty(TechNo) || credentials.TechNo != TechNo)
                    {
                        credentials.TechNo = TechNo;
                    }
                    if (!string.IsNullOrEmpty(TechNo))
                    {
                        LoggedIn = true;
                    }
                    else
                    {
                        LoggedIn = false;
                    }
                }
                catch (RestConnectionServerException ex)
                {
                    // A server or connection failure clears the stored tech number, so a later
                    // failure of another kind will also mark the user logged out.
                    credentials.TechNo = "";
                    SetErrorText(ex.Message);
                    StatusText = "";
                    LoggedIn = false;
                }
                catch (Exception ex)
                {
                    SetErrorText(ex.Message);
                    StatusText = "";
                    // For other failures, LoggedIn is cleared only when no tech number is stored.
                    // A previously known TechNo leaves LoggedIn at its earlier value.
                    if (string.IsNullOrEmpty(credentials.TechNo))
                    {
                        LoggedIn = false;
                    }
                }
                await settings.SaveCredentailsAsync(credentials);
            }
            else
            {
                LoggedIn = true;
            }
        }
        private void ToggleDrawToggle()
        {
            DrawToggle = !DrawToggle;
        }

        /// <summary>
        /// Maps each window index to its assigned column and skips indexes at or beyond Count. With
        /// the window [3,4,5] and 5 columns, only columns 3 and 4 are shown. It then refreshes both
        /// arrow flags and flips DrawToggle so views redraw.
        /// </summary>
        private void LoadDisplayColumnList()
        {
            ObservableCollection<DispatchScheduleColumnModel> tempColumns = new ObservableCollection<DispatchScheduleColumnModel>();
            foreach (int value in DispatchColumnsDisplayIndexes)
            {
                if (AssignedDispatchcolumns != null)
                {
                    if (value < AssignedDispatchcolumns.Count)
                    {
                        tempColumns.Add(AssignedDispatchcolumns[value]);
                    }
                }
            }
            DisplayedDispatchColumns = tempColumns;
            if (CanGetPreviousIndex())
            {
                ShowPreviousArrow = true;
            }
            else
                ShowPreviousArrow = false;
            if (CanGetNextIndex())
            {
                ShowNextArrow = true;
            }
            else
                ShowNextArrow = false;

            ToggleDrawToggle();
        }

        /// <summary>
        /// On a full load it keeps only Assigned-type columns, in server order. On get-more it
        /// appends each returned assigned column's items to the existing column at the same ordinal
        /// position, so the i-th assigned column of the page goes into slot i. That relies on the
        /// server returning the same assigned columns in the same order. In the get-more path
        /// tempCollection is the live AssignedDispatchcolumns instance, so the items are added in
        /// place.
        /// </summary>
        private void LoadAssignedList(DispatchScheduleModel results, bool moreDispatches)
        {
            bool hasMoreData = false;
            ObservableCollection<DispatchScheduleColumnModel> tempCollection = new ObservableCollection<DispatchScheduleColumnModel>();
            if (moreDispatches)
            {
                tempCollection = AssignedDispatchcolumns;
                int i = 0;
                foreach (DispatchScheduleColumnModel item in results.Columns)
                {
                    if (item.ColumnType == DispatchScheduleColumnModel.ColumnTypeEnum.Assigned)
                    {
                        foreach (DispatchScheduleItemModel di in item.Items)
                        {
                            tempCollection[i].Items.Add(di);
                        }
                        // A column that returned a full page, 10 or more items, may have further
                        // rows, and that enables the get-more command.
                        if (item.Items.Count >= DISPATCH_RETREIVE_AMOUNT)
                        {
                            hasMoreData = true;
                        }
                        i++;
                    }
                }
            }
            else
            {
                foreach (DispatchScheduleColumnModel item in results.Columns)
                {
                    if (item.ColumnType == DispatchScheduleColumnModel.ColumnTypeEnum.Assigned)
                    {
                        tempCollection.Add(item);
                        if (item.Items.Count >= DISPATCH_RETREIVE_AMOUNT)
                        {
                            hasMoreData = true;
                        }
                    }
                }
            }
            if (hasMoreData)
            {
                CanRetreiveMoreDispatches = true;
            }
            else
                CanRetreiveMoreDispatches = false;

            // Date header items are added to assigned columns only in List style. Schedule style
            // leaves the items as returned.
            if (DisplayStyle == DisplayStyleEnum.List)
            {
                AddDateTimeItemsToDispatches(ref tempCollection);
            }
            AssignedDispatchcolumns = tempCollection;
        }

        /// <summary>
        /// On a full load the "0000" column is put at index 0 and other unassigned columns follow
        /// in server order. On get-more, items from the "0000" column go to slot 0, and the other
        /// columns fill slots counting from 1 when the board has a "0000" column, or from 0 when it
        /// does not. For example, with existing [0000, A, B] and a page returning A, 0000, B, A
        /// goes to slot 1, 0000 to slot 0 and B to slot 2.
        /// </summary>
        private void LoadUnassignedList(DispatchScheduleModel results, bool moreDispatches)
        {
            bool hasMoreData = false;
            ObservableCollection<DispatchScheduleColumnModel> tempCollection = new ObservableCollection<DispatchScheduleColumnModel>();
            if (moreDispatches)
            {
                tempCollection = UnassignedDispatchColumns;
                    int i = 0;
                if (BoardContainsUnassigned)
                {
                    // Accounts for bump from unassigned column
                    i = 1;
                }
                foreach (DispatchScheduleColumnModel item in results.Columns)
                {
                    if (item.ColumnType == DispatchScheduleColumnModel.ColumnTypeEnum.Unassigned)
                    {
                        foreach (DispatchScheduleItemModel di in item.Items)
                        {

                            if (string.Equals(item.ID, "0000"))
                            {
                                tempCollection[0].Items.Add(di);
                            }
                            else
                            {
                                tempCollection[i].Items.Add(di);
                            }
                        }
                        if (item.Items.Count >= DISPATCH_RETREIVE_AMOUNT)
                        {
                            hasMoreData = true;
                        }
                        // The "0000" column always maps to slot 0, so only the other columns
                        // advance the slot counter.
                        if (!string.Equals(item.ID, "0000"))
                        {
                            i++;
                        }
                    }
                }
            }
            else
            {
                foreach (DispatchScheduleColumnModel item in results.Columns)
                {
                    if (item.ColumnType == DispatchScheduleColumnModel.ColumnTypeEnum.Unassigned)
                    {
                        // Unassigned must be 1st in this method
                        if (string.Equals(item.ID, "0000"))
                        {
                            tempCollection.Insert(0, item);
                        }
                        else
                        {
                            tempCollection.Add(item);
                        }

                        if (item.Items.Count >= DISPATCH_RETREIVE_AMOUNT)
                        {
                            hasMoreData = true;
                        }
                    }
                }
            }
            if (hasMoreData)
            {
                CanRetreiveMoreUnassigned = true;
            }
            else
                CanRetreiveMoreUnassigned = false;
            // Unlike the assigned list, unassigned columns get date headers in both display
            // styles.
            AddDateTimeItemsToDispatches(ref tempCollection);
            UnassignedDispatchColumns = tempCollection;
        }

        /// <summary>
        /// Looks at every returned column, of any type, for the ID "0000". The result is kept for
        /// the next get-more append.
        /// </summary>
        public void CheckForUnassignedColumn(DispatchScheduleModel results)
        {
            if (results.Columns.FirstOrDefault(x => x.ID.Equals("0000")) != null)
            {
                BoardContainsUnassigned = true;
            }
            else
                BoardContainsUnassigned = false;

        }


        /// <summary>
        /// Adds informational dateTime item to every date in litst of dispatches when DisplayStyle == List
        /// </summary>
        /// <param name="tempCollection"></param>
        public void AddDateTimeItemsToDispatches(ref ObservableCollection<DispatchScheduleColumnModel> tempCollection)
        {
            List<DispatchScheduleItemModel> dispatchList;
            DispatchScheduleItemModel newDateTime;
            bool isUnassignedColumn = false;
            DispatchItemCounter counter = new DispatchItemCounter();
            counter.DateTimeItemsCount = 0;
            counter.DispatchItemsCount = 0;

            foreach (DispatchScheduleColumnModel modelItem in tempCollection)
            {
                dispatchList = modelItem.Items;
                modelItem.Items = new List<DispatchScheduleItemModel>();
                // The default DateTime marks "no header yet" for this column; it is reset for each
                // column.
                DateTime previousStartDate = new DateTime();

                foreach (var di in dispatchList)
                {
                    // Only dateTime items are dropped. Items of any other type are kept, but only
                    // dispatch items are counted below.
                    if (di.ItemType != DispatchScheduleItemModel.ItemTypeEnum.dateTime)
                    {
                        if (previousStartDate == new DateTime())
                        {
                            newDateTime = new DispatchScheduleItemModel
                            {
                                ItemType = DispatchScheduleItemModel.ItemTypeEnum.dateTime,
                                StartDateTime = di.StartDateTime,
                            };
                            previousStartDate = di.StartDateTime;
                            modelItem.Items.Add(newDateTime);
                            modelItem.Items.Add(di);
                        }
                        else if (previousStartDate.Date != di.StartDateTime.Date)
                        {
                            newDateTime = new DispatchScheduleItemModel
                            {
                                ItemType = DispatchScheduleItemModel.ItemTypeEnum.dateTime,
                                StartDateTime = di.StartDateTime,
                            };
                            previousStartDate = di.StartDateTime;
                            modelItem.Items.Add(newDateTime);
                            modelItem.Items.Add(di);
                        }
                        else
                        {
                            modelItem.Items.Add(di);
                        }
                    }
                }
                //counts number of date and dispatch for future calculations
                if (modelItem.ColumnType == DispatchScheduleColumnModel.ColumnTypeEnum.Unassigned)
                {
                    var DateTimeCount = modelItem.Items.Where(x => x.ItemType == DispatchScheduleItemModel.ItemTypeEnum.dateTime).Count();
                    counter.DateTimeItemsCount += DateTimeCount;
                    var DispatchCount = modelItem.Items.Where(x => x.ItemType == DispatchScheduleItemModel.ItemTypeEnum.dispatch).Count();
                    counter.DispatchItemsCount += DispatchCount;
                    isUnassignedColumn = true;
                    
                }
                else
                {
                    var DateTimeCount = modelItem.Items.Where(x => x.ItemType == DispatchScheduleItemModel.ItemTypeEnum.dateTime).Count();
                    var DispatchCount = modelItem.Items.Where(x => x.ItemType == DispatchScheduleItemModel.ItemTypeEnum.dispatch).Count();
                    // For other column types the counter keeps the counts of the longest column.
                    // Totals of 7 and then 4 keep the 7, and because of >= a tie goes to the later
                    // column.
                    if ((DateTimeCount + DispatchCount) >= (counter.DateTimeItemsCount + counter.DispatchItemsCount))
                    {
                        counter.DateTimeItemsCount = DateTimeCount;
                        counter.DispatchItemsCount = DispatchCount;
                    }
                }
            }
            //update either assigned or unassigned
            if (isUnassignedColumn)
            {
                UnassignedItemsCounter = counter;
            }
            else
                AssignedItemsCounter = counter;
                
        }



        /// <summary>
        /// Halves the usable width in detail mode like DoRecalculateCommand, but hands the layout
        /// to DispatchManagementController: Calculate runs first, then the column coordinates are
        /// computed from the width and the minimum size. The page size is then taken from the
        /// result. It must run before InitializeIndex in any load path, since InitializeIndex reads
        /// MaxColumnsPerPage.
        /// </summary>
        public void DoCalculate(DispatchScheduleModel results)
        {
            var tempCanvasWidth = Mvx.Resolve<ICanvasSize>();
            decimal totalWidth = (decimal)tempCanvasWidth.CanvasWidth;
            decimal minSize = (decimal)tempCanvasWidth.MinColumnWidth;

            if (ShowDetail)
            {
                totalWidth /= 2;
            }
            DispatchManagementController.Calculate(results);
            DispatchManagementController.CalculateScheduleColumnCoordinates(results, totalWidth, minSize);

            MaxColumnsPerPage = results.MaxColumnsPerPage;

        }

        /// <summary>
        /// Refits the window to the current column count and page size. With no assigned columns
        /// the window empties. A missing window or a tech group change restarts it at column 0. A
        /// short window grows, a long one is cut down to its first MaxColumnsPerPage entries, and a
        /// window of the right size is reassigned as it is.
        /// </summary>
        private void InitializeIndex()
        {
            List<int> iRangeDisplay = new List<int>();
            int iCounter = 0;
            if (AssignedDispatchcolumns.Count == 0)
            {
                DispatchColumnsDisplayIndexes = new List<int>();
                return;
            }
            if (DispatchColumnsDisplayIndexes == null || DispatchColumnsDisplayIndexes.Count == 0)
            {
                // Takes the first min(MaxColumnsPerPage, Count) indexes. With a page size of 4 and
                // 3 columns this gives [0,1,2].
                while (iCounter < MaxColumnsPerPage && (iCounter < AssignedDispatchcolumns.Count))
                {
                    iRangeDisplay.Add(iCounter);
                    iCounter++;
                }
                DispatchColumnsDisplayIndexes = (List<int>)iRangeDisplay;
            }
            else if (TechGroupChanged)
            {
                while (iCounter < MaxColumnsPerPage && (iCounter < AssignedDispatchcolumns.Count))
                {
                    iRangeDisplay.Add(iCounter);
                    iCounter++;
                }
                DispatchColumnsDisplayIndexes = (List<int>)iRangeDisplay;
                TechGroupChanged = false;
            }
            else if (DispatchColumnsDisplayIndexes.Count < MaxColumnsPerPage)
            {
                foreach (var value in DispatchColumnsDisplayIndexes)
                {
                    iRangeDisplay.Add(value);
                }
                // Grows the window to the right until it reaches the last column, then to the left
                // until it reaches index 0. With 6 columns, a page size of 4 and the window [4,5],
                // index 5 is already last, so 3 and then 2 are inserted in front, giving
                // [2,3,4,5].
                while (iRangeDisplay.Count < MaxColumnsPerPage && (iRangeDisplay.Count < AssignedDispatchcolumns.Count))
                {
                    if (iRangeDisplay[iRangeDisplay.Count - 1] != AssignedDispatchcolumns.Count - 1)
                    {
                        iRangeDisplay.Add(iRangeDisplay[iRangeDisplay.Count - 1] + 1);
                    }
                    else if (iRangeDisplay[0] != 0)
                    {
                        iRangeDisplay.Insert(0, iRangeDisplay[0] - 1);
                    }
                    else
                        break;
                }

                DispatchColumnsDisplayIndexes = (List<int>)iRangeDisplay;
            }
            else if (DispatchColumnsDisplayIndexes.Count > MaxColumnsPerPage)
            {
                // Keeps the leftmost entries. The window [0..5] with a page size of 3 becomes
                // [0,1,2].
                while (iCounter < MaxColumnsPerPage && (iCounter < AssignedDispatchcolumns.Count))
                {
                    iRangeDisplay.Add(DispatchColumnsDisplayIndexes[iCounter]);
                    iCounter++;
                }
                DispatchColumnsDisplayIndexes = (List<int>)iRangeDisplay;
            }
            else
            {
                // Reassigning the same list still runs the setter, so DisplayedDispatchColumns is
                // rebuilt from the newly loaded column objects even though the indexes did not
                // change.
                iRangeDisplay = DispatchColumnsDisplayIndexes;
                DispatchColumnsDisplayIndexes = (List<int>)iRangeDisplay;
            }
        }

        /// <summary>
        /// False when there is no window or its last index is the final assigned column. It uses
        /// the same test as CanGetNextIndex.
        /// </summary>
        public bool CanGetNextGroup()
        {
            if (DispatchColumnsDisplayIndexes == null || DispatchColumnsDisplayIndexes.Count == 0)
                return false;
            if (DispatchColumnsDisplayIndexes[DispatchColumnsDisplayIndexes.Count - 1] == AssignedDispatchcolumns.Count - 1)
                return false;
            return true;
        }

        /// <summary>
        /// False when there is no window or index 0 is already visible.
        /// </summary>
        public bool CanGetPreviousGroup()
        {
            if (DispatchColumnsDisplayIndexes == null || DispatchColumnsDisplayIndexes.Count == 0)
                return false;
            if (DispatchColumnsDisplayIndexes[0] == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Also feeds ShowNextArrow through LoadDisplayColumnList. It is false when the window is
        /// empty or already ends on the final column.
        /// </summary>
        public bool CanGetNextIndex()
        {
            if (DispatchColumnsDisplayIndexes == null || DispatchColumnsDisplayIndexes.Count == 0)
                return false;
            if (DispatchColumnsDisplayIndexes[DispatchColumnsDisplayIndexes.Count - 1] == AssignedDispatchcolumns.Count - 1)
                return false;
            return true;
        }

        /// <summary>
        /// Also feeds ShowPreviousArrow through LoadDisplayColumnList. It is false when the window
        /// is empty or starts at column 0.
        /// </summary>
        public bool CanGetPreviousIndex()
        {
            if (DispatchColumnsDisplayIndexes == null || DispatchColumnsDisplayIndexes.Count == 0)
                return false;
            if (DispatchColumnsDisplayIndexes[0] == 0)
                return false;
            return true;
        }

    }
}
