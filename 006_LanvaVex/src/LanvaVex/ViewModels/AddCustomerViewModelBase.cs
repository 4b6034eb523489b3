/*
 * Collects a new customer's details in an editable model and, when the command runs, creates that
 * customer on the server. When maps are allowed, the address is geocoded first and the coordinates
 * are sent along; otherwise zero coordinates are sent. The new customer is then loaded in one of
 * two ways depending on the server version, stored as the current customer and persisted.
 * Navigation details for the customers screen are set before this view closes. IsBusy stays raised
 * while all of this runs.
 */
using System.Linq;
using System;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using NorlaVo.RestControllers;
using SolveTia.Models;
using GarviLio.Core;
using PritaBex.Models;
using LanvaVex.Controllers;
using Microsoft.AppCenter.Crashes;
using SolveTia.Interfaces;

namespace LanvaVex.ViewModels
{
	public class AddCustomerViewModelBase
		: RenbedorViewModel
	{
        /// <summary>
        /// Starts with an empty model so the form has something to bind to before any model is
        /// assigned.
        /// </summary>
        AddCustomerModel m_Model = new AddCustomerModel();
        public AddCustomerModel Model
        {
            get => m_Model;
            set
            {
                m_Model = value;
                // Raising the change makes bound controls re-read every field when the whole model
                // is replaced.
                RaisePropertyChanged(() => Model);
            }
        }

		/// <summary>
		/// Expression-bodied, so each read of this property builds a new MvxCommand.
		/// </summary>
		public ICommand CreateCustomerCommand =>
			new MvxCommand(async () =>
			{
				IsBusy = true;
				try
				{
					SolveTia.Models.CustomerAddResultModel addResultModel;

                    if (Globals.MobileSettings.AllowMaps)
                    {
                        SolveTia.Models.AddressModel addressModel = new SolveTia.Models.AddressModel
                        {
                            Address1 = Model.Address1,
                            Address2 = Model.Address2,
                            City = Model.City,
                            State = Model.State,
                            Zip = Model.Zip
                        };

                        var location = await RENBEDORGoogleMaps.GoogleMapServicesController.GeocodeAsync(new GeoLocationModel { Address = addressModel });
                        if (location != null)
                        {
                            // Converts degrees to rounded integer millionths, so 40.7128 becomes
                            // 40712800 and -74.006 becomes -74006000.
                            int lat = (int)Math.Round(location.lat * 1_000_000), lon = (int)Math.Round(location.lng * 1_000_000);

                            addResultModel = await CustomerController.Add(RestBaseController.Credentials.TechNo, Model.FirstName, Model.LastName,
                                                                          Model.Address1, Model.Address2, Model.City, Model.State, Model.Zip, Model.Phone, Model.Email,
                                                                          lat, lon);
                        }
                        else if (await MvvmCross.Platform.Mvx.Resolve<dESCO.MvvmCross.Plugins.Dialog.IUserInteraction>().ConfirmAsync("The provided address could not be validated. Do you still wish to save?", "", "OK", "Cancel"))
						{
							// The user chose to save an address that could not be geocoded, so
							// zero coordinates are sent.
							addResultModel = await CustomerController.Add(RestBaseController.Credentials.TechNo, Model.FirstName, Model.LastName,
																		  Model.Address1, Model.Address2, Model.City, Model.State, Model.Zip, Model.Phone, Model.Email,
																		  0, 0);
                        }
                        else
                        {
                            // The user cancelled, so busy is cleared here because the early return
                            // skips the reset at the end.
                            IsBusy = false;
                            return;
                        }
                    }
                    else
					{
						addResultModel = await CustomerController.Add(RestBaseController.Credentials.TechNo, Model.FirstName, Model.LastName,
							Model.Address1, Model.Address2, Model.City, Model.State, Model.Zip, Model.Phone, Model.Email,
							0, 0);
                    }

                    var serverVersion = RestBaseController.ConnectionServerVersion;

					// A negative compareVersion result means the server is older than 14.0.1. A
					// null or empty version takes the bundle path.
					if (!string.IsNullOrEmpty(serverVersion) && ESCVersionController.compareVersion(serverVersion, "14.0.1") < 0)
					{
						// Older servers get the customer loaded alone, and the bundle is built
						// locally with the credit rating taken from the loaded customer.
						var customerModel = await CustomerController.Load(addResultModel.CustNo, addResultModel.LocNo);
						var customerLocationModel = new CustomerLocationBundleModel { Customer = customerModel, CreditRating = customerModel.CreditRatingObject };

						Globals.MobileDispatches.CurrentCustomer = customerLocationModel;
					}
					else
					{
						var customerLocationModel = await CustomerController.LoadBundle(addResultModel.CustNo, addResultModel.LocNo);

						Globals.MobileDispatches.CurrentCustomer = customerLocationModel;
                    }

                    // Current customer is persisted before this view closes.
                    await Globals.PersistMobileDispatches();

					// Static fields on CustomersViewModelBase carry the target action and the new
					// customer and location numbers past this view's close.
					CustomersViewModelBase.NavigateOnAppearsAction = CustomersViewModelBase.NavigateOnAppearsEnum.CustomerDetails;
					CustomersViewModelBase.NavigateOnAppearCustNo = addResultModel.CustNo;
					CustomersViewModelBase.NavigateOnAppearLocNo = addResultModel.LocNo;

					Close(this);
				}
				catch (Exception ex)
				{
					// Deal with the spawned error
					DisplayError(ex.Message);
				}

				// Reached after success or after a caught error has been shown.
				IsBusy = false;
			});
	}
}
