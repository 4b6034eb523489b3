/*
 * Declares five contracts: an initializer, a cache holding a single dispatch model, a store for
 * credentials and preferences whose loads are synchronous and saves asynchronous, a feedback
 * sender, and a view-appear hook.
 */
using System;
using System.Threading.Tasks;
using SolveTia.Models;
using PritaBex.Models;


namespace LanvaVex.ApplicationObjects
{
    public interface IAppInitializer
    {
        void Initialize();
    }

    public interface ICacheDataStore
    {
        Task PutHistoryDispatch(DispatchModel Model);

        Task<DispatchModel> GetHistoryDispatch();
    }


    public interface ISettingsProvider
    {
        CredentialsModel LoadCredentials();
        Task SaveCredentailsAsync(CredentialsModel m);

        PreferencesModel LoadSettings();
        Task SaveSettingsAsync(PreferencesModel SettingsModel);
    }

    public interface IUtilitiesWebService
    {
        Task MobileFeedback(string ServerID, string TechID, int Type, string Email, string Feedback);
    }

    public interface IViewLifecycle
    {
        void Appear();
    }

}
