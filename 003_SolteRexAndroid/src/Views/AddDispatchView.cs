/*
 * Screen for creating a dispatch. The date and time text fields open Android picker dialogs seeded
 * from ViewModel.ScheduleForDateTime. Each picker callback rebuilds that DateTime, changing only
 * its own part, and writes the formatted text into its field. The soft keyboard is hidden when the
 * view model reports it has become busy.
 */
using SolteRex.Android.Views.BaseClasses;
using Android.Content.PM;
using Android.OS;
using Android.App;
using SolteRex.Core.ViewModels;
using Android.Widget;
using LanvaVex.ViewModels;
using Android.Views.InputMethods;
using Android.Content;
using System;
using System.ComponentModel;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Create Dispatch", Theme = "@style/CustomTheme"
        )]
    public class AddDispatchView : RenbedorActivity
    {
        EditText m_ScheduleForDate;
        EditText m_ScheduleForTime;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.AddDispatchView);

            // The handler is attached only if a view model of the expected type is bound when the
            // layout is created.
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            }

            m_ScheduleForDate = FindViewById<EditText>(Resource.Id.m_ScheduleForDate);
            m_ScheduleForDate.Click += m_ScheduleForDate_Click;

            m_ScheduleForTime = FindViewById<EditText>(Resource.Id.m_ScheduleForTime);
            m_ScheduleForTime.Click += m_ScheduleForTime_Click;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Acts only when IsBusy changes to true; hiding needs the focused view's window token,
            // so it also requires an active input method and a focused view.
            if (e.PropertyName == "IsBusy" && ViewModel.IsBusy)
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);

                if (imm.IsAcceptingText && this.CurrentFocus != null) { imm.HideSoftInputFromWindow(this.CurrentFocus.WindowToken, 0); }
            }
        }

        private void m_ScheduleForTime_Click(object sender, EventArgs e)
        {
            // Opens on the currently scheduled hour and minute; false asks for a 12-hour clock.
            TimePickerDialog pickerDialog = new TimePickerDialog(this, TimePickerCallback, ViewModel.ScheduleForDateTime.Hour, ViewModel.ScheduleForDateTime.Minute, false);
            pickerDialog.Show();
        }

        private void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Keeps the scheduled date, takes the picked hour and minute, and sets the seconds to
            // zero.
            DateTime toSet = new DateTime(ViewModel.ScheduleForDateTime.Year, ViewModel.ScheduleForDateTime.Month, ViewModel.ScheduleForDateTime.Day, e.HourOfDay, e.Minute, 0);

            ViewModel.ScheduleForDateTime = toSet;

            // A pick of 14:05 shows as 2:05 pm, because the AM/PM text is lowercased.
            m_ScheduleForTime.Text = toSet.ToString("h:mm tt").ToLower();
        }

        private void m_ScheduleForDate_Click(object sender, EventArgs e)
        {
            DateTime toSet = ViewModel.ScheduleForDateTime;
            // Android's date picker counts months from zero, so month 3 is passed as 2.
            DatePickerDialog pickerDialog = new DatePickerDialog(this, DatePickerCallback, toSet.Year, toSet.Month - 1, toSet.Day);
            pickerDialog.Show();
        }

        private void DatePickerCallback(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // The picked day replaces the date, while the scheduled hour and minute are kept and
            // the seconds become zero.
            ViewModel.ScheduleForDateTime = new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, ViewModel.ScheduleForDateTime.Hour, ViewModel.ScheduleForDateTime.Minute, 0);

            m_ScheduleForDate.Text = e.Date.ToString("MM/dd/yyyy");
        }

        public new AddDispatchViewModel ViewModel
        {
            get { return base.ViewModel as AddDispatchViewModel; }
        }
    }
}
