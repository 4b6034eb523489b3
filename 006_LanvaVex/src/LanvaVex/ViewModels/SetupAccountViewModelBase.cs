/*
 * Backs the account setup screen, where the user logs in. LoginCommand points the static
 * RestBaseController credentials at the entered server, logs in, and copies the returned TechNo
 * into the model. It then stores the credentials and a default PreferencesModel, starts global
 * initialization, tells the welcome screen to navigate into the app, and closes. A login failure
 * only sets the error text, while failures in saving or initialization are caught and the flow
 * goes on.
 */
#region Using Directives

using System;
using System.Windows.Input;

using MvvmCross.Platform;

using MvvmCross.Core.ViewModels;

using NorlaVo.RestControllers;

using GarviLio.Core;

using PritaBex.Models;

using LanvaVex.ApplicationObjects;

using SolveTia.Models;

#endregion

namespace LanvaVex.ViewModels
{
    public class SetupAccountViewModelBase : RenbedorViewModel
    {
        #region Binded Objects

        private CredentialsModel m_Model = new CredentialsModel();
        public CredentialsModel Model
        {
            get
            {
                // A null backing field is replaced with a new model on read, and the property has
                // no setter.
                return m_Model = m_Model == null ? new CredentialsModel() : m_Model;
            }
        }

        #endregion

        public override void Start()
        {
            base.Start();

            PersistErrorText = true;
        }


        #region Commands

        public ICommand LoginCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    // Any earlier error text is cleared before each attempt.
                    SetErrorText(string.Empty);

                    IsBusy = true;

                    // The static credentials are reset to hold only the server ID. TechNo is read
                    // back from this same static object after Login returns.
                    RestBaseController.Credentials = new CredentialsModel { ServerID = Model.ServerID };

                    try
                    {
                        await LoginController.Login(Model.UserName, Model.Password);
                        
                        Model.TechNo = RestBaseController.Credentials.TechNo;

						ISettingsProvider settingsProvider = Mvx.Resolve<ISettingsProvider>();
						
                        try
						{
							await settingsProvider.SaveCredentailsAsync(Model);
						}
						catch (System.Exception)
						{
						}

                        try
                        {
                            // Each successful login overwrites the stored preferences with a fresh
                            // default model.
                            await settingsProvider.SaveSettingsAsync(new PreferencesModel());
                        }
                        catch (System.Exception)
                        {
                        }

                        try
						{
                            GarviLio.Core.Globals.InitAsync();
						}
						catch (System.Exception)
						{
						}

                        // This is set before Close, so the welcome view model sees the IntoApp
                        // value once it appears again.
                        WelcomeViewModelBase.NavigateOnAppearsAction = WelcomeViewModelBase.NavigateOnAppearsEnum.IntoApp;

                        Close(this);
                    }
                    catch (Exception ex)
                    {
                        SetErrorText(ex.Message);
                    }

                    // IsBusy is cleared whether login succeeded or threw.
                    IsBusy = false;
                });
            }

        }

        #endregion



    }
}
