/*
 * Builds a flat timesheet list from the technician's dispatches, interleaving date header rows,
 * dispatch rows and weekly total rows, and sums a grand total of hours. Start calls
 * RetrieveTimeSheetData, which publishes TimesheetList and GrandTotalHours; on iOS it then
 * regroups that flat list into WeekGroups, while on Android week header rows are inserted inline
 * instead. Setting Document runs the DisplayDocument command, which on Android checks and requests
 * storage permission before handing the bytes to the resolved document displayer as a PDF.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using dESCO.MvvmCross.Permissions.Core;
using NorlaVo.RestControllers;
using GarviLio.Core;
using LanvaVex.Models;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace LanvaVex.ViewModels
{
    public class TimesheetViewModelBase : RenbedorViewModel
    {
        /// <summary>
        /// Technician number read from the stored credentials at construction; it stays null when
        /// there are no credentials and the view model closes itself.
        /// </summary>
        private string m_techID;
        private IMvxPermissions _permissions;
        #region Dispatch Document/Ticket Report stuff
        private string documentPath;
        public byte[] document;
        #endregion

        private List<TimesheetEntryModel> _timesheetList;
        private double _grandTotalHours;
        private List<WeekGroup> weekGroups;
        /// <summary>
        /// Passed unchanged to the document displayer as its view argument.
        /// </summary>
        public object CurrentView;

        public TimesheetViewModelBase()
        {
            // Without credentials there is no technician to query, so the view model closes
            // instead of loading data.
            if (Globals.HasCredentials())
            {
                m_techID = RestBaseController.Credentials.TechNo;
            }
            else
            {
                Close(this);
            }
        }

        public override void Start()
        {
            base.Start();
            RetrieveTimeSheetData();
        }

        #region Properties
        /// <summary>
        /// Declared async void, so callers cannot await it; the IsBusy check drops calls made while
        /// a load is still running, and any exception only clears IsBusy, leaving the previous
        /// lists in place.
        /// </summary>
        public async void RetrieveTimeSheetData()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                // Retrieve the timesheet data
                var dispatchesList = await DispatchController.ListViewListDispatches(m_techID);
                // Rows are appended in display order, so list order is the layout: an optional
                // week header, then for each day a date header followed by its dispatches, then a
                // week total row.
                List<TimesheetEntryModel> rawTimesheetList = new List<TimesheetEntryModel>();
                // The grand total grows only by whole week totals as each week closes, never by
                // single dispatches.
                var hourTotal = 0.0;
             
                // An empty dispatch list leaves an empty timesheet and a grand total of zero.
                if (dispatchesList.Count > 0)
                {
                    // Holds the date of the last date header; only neighbouring dispatches are
                    // compared, so dispatches must arrive ordered by off time for each day and
                    // week to get a single header.
                    DateTime? prevDT = null;

                    DateTimeFormatInfo dfi = DateTimeFormatInfo.CurrentInfo;
                    Calendar cal = dfi.Calendar;
                    // -1 marks that no week has been seen yet.
                    int getWeekNumeric = -1;
             
                    int entryCount = 0;
                    double weekTotal = 0.0;
                    foreach (var dispatch in dispatchesList)
                    {
                        entryCount++;
                        //week adjustments
                        if(getWeekNumeric ==-1)
                        {
                            // Week numbers use the current culture's week rule with Monday as the
                            // first day, and always come from the off time, so a dispatch that
                            // crosses midnight counts toward the day it ended.
                            getWeekNumeric = cal.GetWeekOfYear(((DateTime)dispatch.Date_And_Time_Off), dfi.CalendarWeekRule, DayOfWeek.Monday);

                            //if android
                            if (RenbedorViewModel.OperatingSystem == RenbedorViewModel.OSType.Android)
                            {
                                rawTimesheetList.Add(new TimesheetEntryModel
                                {
                                    IsWeekHeader = true,
                                    Date_Time_On = FirstDayOfWeek((DateTime)dispatch.Date_And_Time_Off),
                                    Date_Time_Off = LastDayOfWeek((DateTime)dispatch.Date_And_Time_Off)
                                });
                            }
                        }
                        else if(getWeekNumeric != cal.GetWeekOfYear(((DateTime)dispatch.Date_And_Time_Off), dfi.CalendarWeekRule, DayOfWeek.Monday))
                        {
                            // A change of week number closes the running week: its total row is
                            // written and added to hourTotal before the new week's header, so each
                            // total row sits after the days it covers.
                            getWeekNumeric = cal.GetWeekOfYear(((DateTime)dispatch.Date_And_Time_Off), dfi.CalendarWeekRule, DayOfWeek.Monday);
                            // week footers
                            rawTimesheetList.Add(new TimesheetEntryModel
                            {
                                IsWeekTotal = true,
                                Hours_On = weekTotal
                            });
                            //week hours totaled
                            hourTotal += weekTotal;
                            //reset weekTotal
                            weekTotal = 0.0;
                            //if android
                            if (RenbedorViewModel.OperatingSystem == RenbedorViewModel.OSType.Android)
                            {
                                //week headers
                                rawTimesheetList.Add(new TimesheetEntryModel
                                {
                                    IsWeekHeader = true,
                                    Date_Time_On = FirstDayOfWeek((DateTime)dispatch.Date_And_Time_Off),
                                    Date_Time_Off = LastDayOfWeek((DateTime)dispatch.Date_And_Time_Off)
                                });
                            }
                        }
                        //day adjustments
                        if (!(prevDT != null && ((DateTime) prevDT).Date == ((DateTime) dispatch.Date_And_Time_Off).Date))
                        {
                            // Only the date part is stored, so later dispatches at any time of the
                            // same day compare equal.
                            prevDT = ((DateTime) dispatch.Date_And_Time_Off).Date;
                            rawTimesheetList.Add(new TimesheetEntryModel
                            {
                                IsDateHeader = true,
                                Date_Time_Off = dispatch.Date_And_Time_Off
                            });
                            // Hours are off time minus on time in fractional hours, e.g. 08:00 to
                            // 12:30 gives 4.5; the same value feeds both this row and the week
                            // total.
                            rawTimesheetList.Add(new TimesheetEntryModel
                            {
                                IsDispatch = true,
                                Dispatch = dispatch.Dispatch,
                                Date_Time_On = (DateTime) dispatch.Date_And_Time_On,
                                Date_Time_Off = (DateTime) dispatch.Date_And_Time_Off,
                                Hours_On = ((TimeSpan) ((DateTime) dispatch.Date_And_Time_Off).Subtract(
                                    (DateTime) dispatch.Date_And_Time_On)).TotalHours
                            });
                            weekTotal += ((TimeSpan)((DateTime)dispatch.Date_And_Time_Off).Subtract((DateTime)dispatch.Date_And_Time_On)).TotalHours;
                        }
                        else
                        {
                            rawTimesheetList.Add(new TimesheetEntryModel
                            {
                                IsDispatch = true,
                                Dispatch = dispatch.Dispatch,
                                Date_Time_On = (DateTime) dispatch.Date_And_Time_On,
                                Date_Time_Off = (DateTime) dispatch.Date_And_Time_Off,
                                Hours_On = ((TimeSpan) ((DateTime) dispatch.Date_And_Time_Off).Subtract(
                                    (DateTime) dispatch.Date_And_Time_On)).TotalHours
                            });
                            weekTotal += ((TimeSpan)((DateTime)dispatch.Date_And_Time_Off).Subtract((DateTime)dispatch.Date_And_Time_On)).TotalHours;
                        }

                        // The final dispatch always closes the last week with a total row, so a
                        // non-empty timesheet always ends with a week total.
                        if (entryCount == dispatchesList.Count)
                        {
                            // last week footer
                            rawTimesheetList.Add(new TimesheetEntryModel
                            {
                                IsWeekTotal = true,
                                Hours_On = weekTotal
                            });
                            
                            hourTotal += weekTotal;
                        }
                    }
                }
                // Assigning through the properties raises change notifications for bound views.
                TimesheetList = rawTimesheetList;
                GrandTotalHours = hourTotal;
                
                // Only iOS uses the grouped form; WeekAmountNumber has no setter, so its change is
                // raised here by hand.
                if (RenbedorViewModel.OperatingSystem == RenbedorViewModel.OSType.iOS)
                {
                    RaisePropertyChanged(() => WeekAmountNumber);
                    //Populate list view Group list
                    PopulateWeekGroupsList();
                    RaisePropertyChanged(() => WeekGroups);

                }
                IsBusy = false;
            }
            catch (Exception)
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// A new command is created each time this property is read.
        /// </summary>
        public ICommand DisplayDocument => new MvxCommand(async () =>
        {
            if (Document != null)
            {
                if (RenbedorViewModel.OperatingSystem == OSType.Android)
                {
                    // Storage permission is checked, requested when needed (after setting a
                    // rationale text if one should be shown), then checked again on the returned
                    // status; if it is still not granted the user is told and nothing is
                    // displayed.
                    _permissions = Mvx.Resolve<IMvxPermissions>();
                    // Check permission status
                    var status = await _permissions.CheckPermissionStatusAsync(MvxPermission.Storage);

                    // Storage permission granted?
                    if (_permissions.ShouldRequestPermissions(status))
                    {
                        // Permission not granted, request permissions!

                        // Optional: show rationale first, if required.
                        if (await _permissions.ShouldShowRequestPermissionRationaleAsync(MvxPermission.Storage))
                        {
                            StatusText = "Renbedor Tech is going to use your files.";
                        }

                        // Request permissions
                        status = await _permissions.RequestPermissionsAsync(status);
                    }

                    if (_permissions.ShouldRequestPermissions(status))
                    {
                        DisplayMessage("", "Storage permissions not granted.", () => { IsBusy = false; });
                        return;
                    }
                }
                    // On other platforms the document is shown without any permission check.
                    DisplayDocumentMethod(Document);
            }
        });
        private void DisplayDocumentMethod(byte[] Document)
        {

            var _documentDisplayer = Mvx.Resolve<dESCO.MvvmCross.Plugins.DocumentDisplayer.IMvxDocumentDisplayerTask>();
            if (_documentDisplayer != null)
            {
                // The content is always typed as PDF, with CurrentView as the final argument.
                _documentDisplayer.DisplayDocument("pdf", Document,null,null, CurrentView);
            }
            else
                StatusText = "Unable to resolve document viewer";
        }

        public string DocumentPath
        {
            get
            {
                return this.documentPath;
            }
            set
            {
                this.documentPath = value;
                RaisePropertyChanged(() => DocumentPath);
            }
        }

        public byte[] Document
        {
            get
            {
                return this.document;
            }
            set
            {
                // Setting Document shows it at once; a null value is only stored, because the
                // command checks for null.
                this.document = value;
                DisplayDocument.Execute(null);
            }
        }
      

        public List<TimesheetEntryModel> TimesheetList
        {
            get => _timesheetList;
            set
            {
                _timesheetList = value;
                RaisePropertyChanged(() => TimesheetList );
            }
        }

        public double GrandTotalHours
        {
            get => _grandTotalHours;
            set
            {
                _grandTotalHours = value;
                RaisePropertyChanged(() => GrandTotalHours);
            }
        }

        public int WeekAmountNumber
        {
            get => WeekAmount();
        }

        public List<WeekGroup> WeekGroups
        {
            get => weekGroups;
            set
            {
                weekGroups = value;
                RaisePropertyChanged(() => WeekGroups);
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Counts the weeks in the timesheet list, so views can loop over any number of weeks
        /// </summary>
        /// <returns>amount of weeks in Timesheet list</returns>
        public int WeekAmount()
        {
            // Each week ends with exactly one IsWeekTotal row, so counting those rows gives the
            // number of weeks.
            return TimesheetList.Count(c => c.IsWeekTotal);
        }

        /// <summary>
        /// Takes the timesheet sort of grouped list and loops through it putting the items into the sub-list within the week group(List) class. 
        /// </summary>
        public void PopulateWeekGroupsList()
        {
            // Walks the flat list, collecting rows into the current group until a week total row
            // closes it; that total becomes the footer text and is not kept among the group's
            // items.
            var listToReturn = new List<WeekGroup>();
            var weekGroup = new WeekGroup
            {
                WeekHeader = "",
                GroupItems = new List<TimesheetEntryModel>()
            };
            foreach (var entry in this.TimesheetList)
            {
                if (entry.IsWeekTotal)
                {
                    weekGroup.WeekFooter = "Total weekly hours:  " + entry.Hours_On;
                    listToReturn.Add(weekGroup);
                    weekGroup = new WeekGroup
                    {
                        WeekHeader = "",
                        GroupItems = new List<TimesheetEntryModel>()
                    };
                }
                else
                {
                    weekGroup.GroupItems.Add(entry);
                }
            }
            //loop to put the week title strings 
            var index = 0;
            foreach (var group in listToReturn)
            {
                if (group.GroupItems.Count > 0)
                {
                    // The header spans from the first item's off date to the off date of the
                    // second-to-last item, each formatted as short day name and month/day/year.
                    listToReturn[index].WeekHeader = listToReturn[index].GroupItems[0].Date_Time_Off.Value.ToString("ddd MM/dd/yyyy") + " - " + listToReturn[index].GroupItems[listToReturn[index].GroupItems.Count - 2].Date_Time_Off.Value.ToString("ddd MM/dd/yyyy");
                }
            
                index++;
            }
            WeekGroups = listToReturn;
        }
        #endregion
        #region week separation methods

        public DateTime FirstDayOfWeek(DateTime date)
        {
            // DayOfWeek counts Sunday as 0, so 1 minus it steps back to Monday: a Wednesday (3)
            // gives -2. The time of day is kept.
            int diff = 1 - (int)date.DayOfWeek;
            if (diff > 0) diff -= 7;
            return date.AddDays(diff);
        }
        public DateTime LastDayOfWeek(DateTime date)
        {
            // Monday plus six days gives that week's Sunday, with the same time of day.
            return FirstDayOfWeek(date).AddDays(6);
        }
        #endregion
    }
    /// <summary>
    /// Holder for one week in the iOS grouped list: a header range text, that week's entries, and
    /// the footer total text.
    /// </summary>
    public class WeekGroup
    {
        private string weekHearder;

        private string weekFooter;

        public string WeekHeader
        {
            get
            {
                return this.weekHearder;
            }
            set
            {
                this.weekHearder = value;
            }
        }
        public string WeekFooter
        {
            get
            {
                return this.weekFooter;
            }
            set
            {
                this.weekFooter = value;
            }
        }
        private List<TimesheetEntryModel> _groupItem; 

        public List<TimesheetEntryModel> GroupItems
        {
            get { return this._groupItem; }
            set
            {
                this._groupItem = value;
            }
        }

        
    }
}
