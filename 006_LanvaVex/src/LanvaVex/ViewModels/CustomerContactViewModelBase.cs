/*
 * Edits a customer location contact on a copy and writes the changes back when saving. Init takes
 * the current contact from Globals as OriginalModel and binds the editor to a copy made by
 * CloneObject.Clone. SaveCommand copies nine fields from the copy back to the original. An added
 * contact is appended to the current location's contacts if it is missing; any other contact is
 * marked Modify. The whole location is then sent to CustomerController.Modify, and the view closes
 * only if that call succeeds.
 */
using NorlaVo.RestControllers;
using GarviLio.Core;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using System;
using System.Windows.Input;

namespace LanvaVex.ViewModels
{
    public class CustomerContactViewModelBase : RenbedorViewModel
    {
        public CustomerContactViewModelBase()
		{
        }

		CustomerLocationContactModel m_model;
		public CustomerLocationContactModel Model
		{
			get { return m_model; }
			set
			{
				m_model = value;
				RaisePropertyChanged(() => Model);
			}
		}

        /// <summary>
        /// Kept apart from Model so that edits reach the contact only through SaveCommand. Its
        /// setter raises no change notification.
        /// </summary>
        CustomerLocationContactModel _originalModel;
        public CustomerLocationContactModel OriginalModel
        {
            get { return _originalModel; }
            set
            {
                _originalModel = value;
            }
        }

        public void Init()
        {
            OriginalModel = Globals.GetCurrentCustomerLocationContact();
            Model = LanvaVex.Core.Utilities.CloneObject.Clone<CustomerLocationContactModel>(OriginalModel);
        }

        public override void Start()
        {
            base.Start();
        }

		public ICommand SaveCommand
		{
			get
			{
                return new MvxCommand(async () =>
				{
					// Stops a second tap from starting another save while one is still running.
					if (IsBusy) return;

					IsBusy = true;

					CustomerController.CancelTransaction();

                    // An added contact keeps its Add state; any other state becomes Modify after
                    // the fields are copied.
                    if (OriginalModel.OperationState == BaseModel.OperationStateEnum.Add)
                    {
                        OriginalModel.BillingTask = Model.BillingTask;
                        OriginalModel.Email = Model.Email;
                        OriginalModel.EmailTasks = Model.EmailTasks;
                        OriginalModel.Extension = Model.Extension;
                        OriginalModel.GeneralTask = Model.GeneralTask;
                        OriginalModel.JobTitle = Model.JobTitle;
                        OriginalModel.Name = Model.Name;
                        OriginalModel.Number = Model.Number;
                        OriginalModel.Salutation = Model.Salutation;
                        // The Contains check keeps a repeated save, such as a retry after a failed
                        // Modify, from adding the same contact twice.
                        if (!Globals.GetCurrentCustomerLocation().Contacts.Contains(OriginalModel))
                            Globals.GetCurrentCustomerLocation().Contacts.Add(OriginalModel);
                    }
                    else
                    {
                        OriginalModel.BillingTask = Model.BillingTask;
                        OriginalModel.Email = Model.Email;
                        OriginalModel.EmailTasks = Model.EmailTasks;
                        OriginalModel.Extension = Model.Extension;
                        OriginalModel.GeneralTask = Model.GeneralTask;
                        OriginalModel.JobTitle = Model.JobTitle;
                        OriginalModel.Name = Model.Name;
                        OriginalModel.Number = Model.Number;
                        OriginalModel.Salutation = Model.Salutation;
                        OriginalModel.OperationState = BaseModel.OperationStateEnum.Modify;
                    }

					try
					{
                        // Sends the entire current location with its contact list, not just this
                        // one contact.
                        await CustomerController.Modify(Globals.GetCurrentCustomerLocation());
					}
					catch (Exception ex)
					{
						// On failure the fields already copied into OriginalModel stay there, and
						// the view stays open with the error shown.
						IsBusy = false;
						DisplayError(ex.Message);
						return;
					}
					IsBusy = false;
					Close(this);
				});
			}
		}
	}
}
