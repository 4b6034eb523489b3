/*
 * Lets the user pick install and warranty dates through one click handler shared by both fields.
 * The picked date is written back into the tapped field as MM/dd/yyyy text. The back key runs the
 * view model's CancelCommand instead of the default handling.
 */
using Android.App;
using Android.OS;
using Android.Widget;

using SolteRex.Core.ViewModels;
using SolteRex.Android.Views;
using SolteRex.Android.Views.BaseClasses;
using System;
using System.Globalization;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Edit Equipment", Theme = "@style/CustomTheme")]
    public class EquipmentEditView : RenbedorActivity
    {
        public new EquipmentEditViewModel ViewModel => base.ViewModel as EquipmentEditViewModel;
        EditText m_InstallDate;
        EditText m_WarrantyDate;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.EquipmentEditView);

            m_InstallDate = FindViewById<EditText>(Resource.Id.core_edit_InstallDate);
            m_InstallDate.Click += ShowDatePicker_Click;
            m_WarrantyDate = FindViewById<EditText>(Resource.Id.core_edit_WarrantyDate);
            m_WarrantyDate.Click += ShowDatePicker_Click;
        }

        void ShowDatePicker_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            if (sender is EditText)
                str = (sender as EditText).Text;

            // Parses the field's text as en-US, which reads back the MM/dd/yyyy text the callbacks
            // write. Empty or unparsable text starts the picker at today.
            if (string.IsNullOrEmpty(str) || !DateTime.TryParse(str, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out var date))
                date = DateTime.Now;

            // The sender picks the callback; any other sender opens nothing.
            if (sender == m_InstallDate)
            {
                // Months go in zero-based, so the month is reduced by one.
                new DatePickerDialog(this, InstallDate_DatePickerCallback, date.Year, date.Month - 1, date.Day).Show();
            }
            else if (sender == m_WarrantyDate)
            {
                new DatePickerDialog(this, WarrantyDate_DatePickerCallback, date.Year, date.Month - 1, date.Day).Show();
            }
        }

        private void InstallDate_DatePickerCallback(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            m_InstallDate.Text = e.Date.ToString("MM/dd/yyyy");
        }

        private void WarrantyDate_DatePickerCallback(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            m_WarrantyDate.Text = e.Date.ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// The base is not called; back only executes CancelCommand.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.CancelCommand.Execute();
        }
    }
}
