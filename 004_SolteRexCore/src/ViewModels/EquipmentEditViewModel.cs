/*
 * Opens the agreement picker while editing equipment. It builds a list of agreement numbers from
 * AgreementList, then either shows a dialog when there are none or hands the list to the shared
 * GenericPickerViewModel and shows it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;

using SolveTia;
using PritaBex.Models;
using LanvaVex.ViewModels;
using GarviLio.Core;

namespace SolteRex.Core.ViewModels
{
	/// <summary>
	/// Equipment edit viewmodel.
	/// </summary>
	public class EquipmentEditViewModel : EquipmentEditViewModelBase
	{
        #region	Base class overrides.
        /// <summary>
        /// Navigates into select agreement.
        /// </summary>
        public override void NavigateIntoSelectAgreement()
        {
            // count only advances for agreements that are added, so skipped entries leave no gaps
            // in the picker values.
            int count = 0;
            var items = new List<KeyValueModel<string, int>>();

            // A null list ends the same way as an empty one, in the dialog.
            if (AgreementList != null)
            {
                GenericPickerViewModel.ScreenTitle = "Agreement";

                foreach (ServiceAgreementEntry tag in AgreementList)
                {
                    if (!String.IsNullOrEmpty(tag.Number))
                    {
                        items.Add(new KeyValueModel<string, int>(tag.Number, count));
                        count++;
                    }
                }
            }

            //If there are no agreements then send a message to dialog.
            if (items.Count == 0)
            {
                // The dialog is published through the messenger instead of shown directly, and the
                // method returns without opening the picker.
                DialogMessage messsage = new DialogMessage(this)
                {
                    Title = "Agreements",
                    Message = "There are no agreements for this location",
                    Buttons = DialogMessage.Style.Ok,
                };
                Mvx.Resolve<IMvxMessenger>().Publish(messsage);
                return;
            }

            // Items must be on the static picker before ShowViewModel, because the picker reads
            // them from there.
            GenericPickerViewModel.Items = new System.Collections.ObjectModel.ObservableCollection<KeyValueModel<string, int>>(items);
            ShowViewModel<GenericPickerViewModel>();
        }
        #endregion
    }
}
