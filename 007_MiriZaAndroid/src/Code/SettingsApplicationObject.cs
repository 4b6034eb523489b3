/*
 * Stores login credentials and app preferences in one private SharedPreferences file, opened
 * through the application context. Loads are synchronous and fall back to empty strings or the
 * model's own defaults. Saves run on a thread-pool thread and commit there. Without an application
 * context, loads return fresh models and saves do nothing.
 */
using Android.Content;
using PritaBex.Models;
using LanvaVex.ApplicationObjects;
using SolveTia.Models;
using System;
using System.Threading.Tasks;

namespace MiriZa.Android.Code
{
    public class SettingsApplicationObject : ISettingsProvider
    {
        #region Constants

        /// <summary>
        /// Credentials and settings share this single file, so their key names must stay distinct.
        /// </summary>
        internal const string PREFERENCE_APP_NAME = "GarviLio";

        #endregion

        #region Credentials

        /// <summary>
        /// Keys that were never saved come back as empty strings.
        /// </summary>
        public CredentialsModel LoadCredentials()
        {
            var context = global::Android.App.Application.Context;
            var creds = new CredentialsModel();

            if (context != null)
            {
                try
                {
                    // The using block disposes the preferences wrapper once the four values have
                    // been read.
                    using (var sharedPreferences = context.GetSharedPreferences(PREFERENCE_APP_NAME, FileCreationMode.Private))
                    {
                        if (sharedPreferences != null)
                        {
                            creds.ServerID = sharedPreferences.GetString("ServerID", "");
                            creds.UserName = sharedPreferences.GetString("UserName", "");
                            creds.Password = sharedPreferences.GetString("Password", "");
                            creds.TechNo = sharedPreferences.GetString("TechNo", "");
                        }
                    }
                }
                catch (Exception E)
                {

                    // Any read failure is rethrown, so it reaches the caller.
                    if (E != null)
                    {
                        throw E;
                    }
                }
            }

            return creds;
        }

        /// <summary>
        /// Writes all four credential keys in one editor batch. The returned task completes only
        /// after Commit has run, so a load that follows the awaited call sees the new values.
        /// </summary>
        public async Task SaveCredentailsAsync(CredentialsModel settings)
        {
            var context = global::Android.App.Application.Context;

            if (context != null)
            {
                await Task.Run(() =>
                {
                    using (var sharedPreferences = context.GetSharedPreferences(PREFERENCE_APP_NAME, FileCreationMode.Private))
                    {
                        if (sharedPreferences != null)
                        {
                            var edit = sharedPreferences.Edit();

                            edit.PutString("ServerID", settings.ServerID);
                            edit.PutString("UserName", settings.UserName);
                            edit.PutString("Password", settings.Password);
                            edit.PutString("TechNo", settings.TechNo);
                            // Commit writes to disk synchronously, which is why the whole edit
                            // runs inside Task.Run rather than on the caller's thread.
                            edit.Commit();
                        }
                    }
                });
            }
        }

        #endregion

        #region Settings

        /// <summary>
        /// Each getter falls back to the value the new model already holds, so a key that was never
        /// saved keeps the model default. No exception is caught here.
        /// </summary>
        public PreferencesModel LoadSettings()
        {
            var settings = new PreferencesModel();
            var context = global::Android.App.Application.Context;
            if (context != null)
            {
                var sharedPreferences = context.GetSharedPreferences(PREFERENCE_APP_NAME, FileCreationMode.Private);
                if (sharedPreferences != null)
                {
                    settings.AcquireLocation = sharedPreferences.GetBoolean("AcquireLocation", settings.AcquireLocation);
                    // Getter types must match what SaveSettingsAsync writes (an int here); Android
                    // throws when a key holds a value of another type.
                    settings.AcquireLocationFrequency = sharedPreferences.GetInt("AcquireLocationFrequency", settings.AcquireLocationFrequency);
                    settings.PushNotificationsEnabled = sharedPreferences.GetBoolean("PushNotificationsEnabled", settings.PushNotificationsEnabled);
                    settings.PushNotificationsDeviceIdentifier = sharedPreferences.GetString("PushNotificationsDeviceIdentifier", settings.PushNotificationsDeviceIdentifier);
                    settings.RingtoneEnabled = sharedPreferences.GetBoolean("RingtoneEnabled", settings.RingtoneEnabled);
                    settings.VibrateEnabled = sharedPreferences.GetBoolean("VibrateEnabled", settings.VibrateEnabled);
                    settings.Warehouse = sharedPreferences.GetString("Warehouse", settings.Warehouse);
                }
            }
            return settings;
        }

        /// <summary>
        /// Uses the same keys and types as LoadSettings; any new preference must be added to both
        /// methods.
        /// </summary>
        public async Task SaveSettingsAsync(PreferencesModel settings)
        {
            var context = global::Android.App.Application.Context;

            if (context != null)
            {
                await Task.Run(() =>
                {
                    var sharedPreferences = context.GetSharedPreferences(PREFERENCE_APP_NAME, FileCreationMode.Private);
                    if (sharedPreferences != null)
                    {
                        var edit = sharedPreferences.Edit();
                        edit.PutBoolean("AcquireLocation", settings.AcquireLocation);
                        edit.PutInt("AcquireLocationFrequency", settings.AcquireLocationFrequency);
                        edit.PutBoolean("PushNotificationsEnabled", settings.PushNotificationsEnabled);
                        edit.PutString("PushNotificationsDeviceIdentifier", settings.PushNotificationsDeviceIdentifier);
                        edit.PutBoolean("RingtoneEnabled", settings.RingtoneEnabled);
                        edit.PutBoolean("VibrateEnabled", settings.VibrateEnabled);
                        edit.PutString("Warehouse", settings.Warehouse);
                        edit.Commit();
                    }
                });
            }
        }

        #endregion
    }
}
