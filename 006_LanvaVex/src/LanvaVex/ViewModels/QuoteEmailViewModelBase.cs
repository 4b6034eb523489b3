/*
 * Prepares and sends a quote by email. Init stores the dispatch and quote IDs, which Start uses to
 * fetch the quote from Globals. Start falls back to the default address when none is set and
 * pre-fills subject and body from the tech's saved preferences. After a successful send, the
 * edited subject and body are saved back as the new preferences. A dialog is then published whose
 * OK button closes the view.
 */
using System;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Core.ViewModels;
using NorlaVo.RestControllers;
using NorlaVo;
using PritaBex.Models;
using LanvaVex.Controllers;
using SolveTia;
using System.Windows.Input;
using GarviLio.Core;
using MvvmCross.Platform;

namespace LanvaVex.ViewModels
{
	public class QuoteEmailViewModelBase : RenbedorViewModel
	{
		#region Data

		string _dispatchID;
		string _quoteID;

		private MobileQuote m_Model;

		#endregion

		public void Init(string DispatchID, string QuoteID)
		{
			_dispatchID = DispatchID;
			_quoteID = QuoteID;
		}

		public override void Start()
		{
			// The model must be ready before base.Start runs, which is why base.Start is called
			// last.
			Model = (MobileQuote)Globals.GetMobileInvoicingBase (_dispatchID, _quoteID);

			if (string.IsNullOrEmpty(Model.InvoiceEmailAddress))
				Model.InvoiceEmailAddress = Model.DefaultInvoiceEmail;

			var preferences = DataStore.LoadTechPreferences ();

			// Saved preferences always overwrite any subject or body already on the quote.
			Model.InvoiceEmailSubject = preferences.QuoteEmailSubject;
			Model.InvoiceEmailMessage = preferences.QuoteEmailBody;

			base.Start ();
		}

		public MobileQuote Model 
		{ 
			get{ return m_Model;}
			set
			{
				m_Model = value;
				RaisePropertyChanged (() => Model);
			}
		}

		public MobileInvoicingBase MobileInvoicingBase
		{
			get{ return Model;}
		}

		#region Commands

		public ICommand SendEmailCommand
		{
			get	
			{ 
				return new MvxCommand (async () =>
					{
						IsBusy = true;
						StatusText = "Sending message";

						try
						{
							// The technician number from the stored credentials is sent along with
							// the address, subject and message.
							await QuoteController.Email(Model.CustNo, Model.LocNo, Model.Invoice, RestBaseController.Credentials.TechNo, Model.InvoiceEmailAddress, Model.InvoiceEmailSubject, Model.InvoiceEmailMessage);

							StatusText = "Sent";

							// Preferences are saved only after the email succeeds, so a failed
							// send keeps the previous defaults.
							var preferences = DataStore.LoadTechPreferences();
							preferences.QuoteEmailSubject = Model.InvoiceEmailSubject;
							preferences.QuoteEmailBody = Model.InvoiceEmailMessage;
							await DataStore.SaveTechPreferencesAsync(preferences);

							var message = new DialogMessage (this)
								{
									Title = "Email", 
									Message = "The quote has been emailed successfully.", 
									Buttons = DialogMessage.Style.Ok,
									OkAction = new Action (() => 
									{
										Close (this);	
									})
								};
							Mvx.Resolve<IMvxMessenger>().Publish(message);
						}
						catch (Exception ex)
						{
							// Clears the "Sending message" status before showing the error. IsBusy
							// is reset after both outcomes.
							StatusText = "";

							DisplayError (ex.Message);
						}
					
						IsBusy = false;
					});
			}
		}

		#endregion Commands
	}
}
