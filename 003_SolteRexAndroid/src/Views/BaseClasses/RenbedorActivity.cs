/*
 * Base MvvmCross activity. OnCreate turns on the action-bar up button, and a tap on it is handled
 * as Back. Between OnResume and OnPause it listens for DialogMessage on the main thread and shows
 * each one as an AlertDialogFragment. OnResume also calls Appear on a view model that implements
 * IViewLifecycle. Permission results are handed to the permissions plugin, and two helpers send
 * push register and unregister intents.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using PritaBex.Models;
using LanvaVex.ApplicationObjects;
using SolteRex.Android.Views.Fragments;
using MvvmCross.Droid.FullFragging.Views;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Plugin.Permissions;

namespace SolteRex.Android.Views.BaseClasses
{
    public class RenbedorActivity : MvxActivity
    {
        /// <summary>
        /// Set in OnResume and cleared in OnPause, so it is non-null only while the activity is
        /// resumed. Keeping the token in a field keeps the subscription referenced.
        /// </summary>
        private MvxSubscriptionToken _messengerToken;
        private IMvxMessenger _messenger;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            // The action bar only exists from API 11, and it can still be null when the theme has
            // none.
            if ((int) global::Android.OS.Build.VERSION.SdkInt >= 11
                && ActionBar != null)
            {
                // Subclasses turn off the up button by overriding DisplayHomeAsUpEnabled.
                ActionBar.SetDisplayHomeAsUpEnabled(DisplayHomeAsUpEnabled);
            }
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // Passed on so the plugin can finish its pending permission request. The base method
            // is not called.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    OnBackPressed();
                    return true;

                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        protected virtual bool DisplayHomeAsUpEnabled { get { return true; } }

        protected override void OnResume()
        {
            base.OnResume();
            // Pairing subscribe here with unsubscribe in OnPause means dialogs appear only while
            // the activity is in the foreground. It also stops subscriptions from piling up across
            // repeated resumes.
            _messengerToken = Messenger.SubscribeOnMainThread<DialogMessage>(OnErrorMessage);
            if (ViewModel is IViewLifecycle)
            {
                (ViewModel as IViewLifecycle).Appear();
            }

        }
        protected override void OnPause()
        {
            Messenger.Unsubscribe<DialogMessage>(_messengerToken);
            _messengerToken = null;
            base.OnPause();
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }

        protected IMvxMessenger Messenger
        {
            get
            {
                // Resolved from the Mvx container on first use, then cached in the field.
                _messenger = _messenger ?? Mvx.Resolve<IMvxMessenger>();
                return _messenger;
            }
        }

        void OnErrorMessage(DialogMessage message)
        {
            // Each message opens a new dialog fragment under the tag "errorMessage".
            new AlertDialogFragment(message).Show(FragmentManager, "errorMessage");
        }

        protected void RegisterForPushNotifications()
        {
            // You've got to have the push notification sender id from google api console to get any messages delivered
            var senderId = "YOUR_PUSH_SENDER_ID";

            var intent = new Intent("com.google.android.c2dm.intent.REGISTER");
            intent.SetPackage("com.google.android.gsf");
            // A broadcast PendingIntent wrapping an empty Intent is passed as "app" so the
            // registration service can identify the calling package.
            intent.PutExtra("app", PendingIntent.GetBroadcast(this, 0, new Intent(), 0));
            intent.PutExtra("sender", senderId);
            StartService(intent);
        }

        protected void UnregisterFromPushNotifications()
        {
            // You've got to have the push notification sender id from google api console to get any messages delivered
            var senderId = "YOUR_PUSH_SENDER_ID";

            // Same extras as registration, sent with the UNREGISTER action.
            var intent = new Intent("com.google.android.c2dm.intent.UNREGISTER");
            intent.SetPackage("com.google.android.gsf");
            intent.PutExtra("app", PendingIntent.GetBroadcast(this, 0, new Intent(), 0));
            intent.PutExtra("sender", senderId);
            StartService(intent);
        }


    }
}
