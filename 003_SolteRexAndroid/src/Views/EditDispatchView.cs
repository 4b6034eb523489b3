/*
 * Edits a dispatch's scheduled date and time through native date and time pickers. Each picker
 * replaces only its half of the view model's ScheduleForDateTime and refreshes the matching text
 * field. The view also watches the view model and hides the soft keyboard whenever IsBusy turns
 * true.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using SolteRex.Core.ViewModels;
using SolteRex.Android.Views;
using SolteRex.Android.Views.BaseClasses;
using LanvaVex.ViewModels;
using MvvmCross.Platform;

namespace SolteRex.Android.Views
{
    [Activity (Label = "Edit Dispatch", Theme = "@style/CustomTheme")]			
	public class EditDispatchView : RenbedorActivity
    {
		public new EditDispatchViewModel ViewModel => base.ViewModel as EditDispatchViewModel;
        EditText m_ScheduleForDate;
        EditText m_ScheduleForTime;

		
		
		protected override void OnCreate (Bundle bundle)
		{
            base.OnCreate(bundle);
			
			SetContentView (Resource.Layout.EditDispatchView);



            if (ViewModel != null)
            {
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            }


            m_ScheduleForDate = FindViewById<EditText>(Resource.Id.ScheduleForDate);
            m_ScheduleForDate.Click += m_ScheduleForDate_Click;
            m_ScheduleForTime = FindViewById<EditText>(Resource.Id.ScheduleForTime);
            m_ScheduleForTime.Click += m_ScheduleForTime_Click;
        }

        protected override void OnDestroy()
        {
            // Removes the handler added in OnCreate, so the view model keeps no reference to the
            // destroyed activity.
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
            base.OnDestroy();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.IsBusy) && ViewModel.IsBusy)
            {
                var input = (InputMethodManager)GetSystemService(Context.InputMethodService);
                // CurrentFocus supplies the window token, so the keyboard is only hidden when text
                // input is active and a view has focus.
                if (input.IsAcceptingText && CurrentFocus != null)
                {
                    input.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
                }
            }
        }

        void m_ScheduleForTime_Click(object sender, EventArgs e)
        {
            // Passing false opens a 12-hour picker, seeded from the current scheduled time.
            new TimePickerDialog(this, TimePickerCallback, ViewModel.ScheduleForDateTime.Hour, ViewModel.ScheduleForDateTime.Minute, false).Show();
        }

        private void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Keeps the scheduled date, takes the picked hour and minute, and zeroes the seconds.
            // For example, 14:05 shows as "2:05 pm".
            var newTime = new DateTime(
                ViewModel.ScheduleForDateTime.Year,
                ViewModel.ScheduleForDateTime.Month,
                ViewModel.ScheduleForDateTime.Day,
                e.HourOfDay,
                e.Minute,
                0);

            ViewModel.ScheduleForDateTime = newTime;
            m_ScheduleForTime.Text = newTime.ToString("h:mm tt").ToLower();
        }

        void m_ScheduleForDate_Click(object sender, EventArgs e)
        {
            var time = ViewModel.ScheduleForDateTime;
            // Android's date picker counts months from zero, hence the minus one. The callback's
            // Date already carries a normal month.
            new DatePickerDialog(this, DatePickerCallback, time.Year, time.Month - 1, time.Day).Show();
        }

        private void DatePickerCallback(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Keeps the scheduled hour and minute and swaps only the day. The field shows an
            // abbreviated weekday before MM/dd/yyyy.
            ViewModel.ScheduleForDateTime = new DateTime(
                e.Date.Year, 
                e.Date.Month, 
                e.Date.Day, 
                ViewModel.ScheduleForDateTime.Hour, 
                ViewModel.ScheduleForDateTime.Minute, 
                0);

            m_ScheduleForDate.Text = e.Date.ToString("ddd MM/dd/yyyy");
        }
    }
}
