/*
 * Bindable app preferences whose defaults are set in the fields; every setter stores the value and
 * raises a change notification. Changing either location setting marks the location settings
 * dirty. Turning push notifications off also switches vibrate and ringtone off through their own
 * setters.
 */
using System.Xml.Serialization;
using MvvmCross.Core.ViewModels;

namespace PritaBex.Models
{
	public class PreferencesModel : MvxNotifyPropertyChanged
	{
        #region Fields

        private string m_Warehouse = "0000";
        private bool m_AcquireLocation = true;
        /// <summary>
        /// Defaults to 60000; the setter accepts any int without a check.
        /// </summary>
        private int m_AcquireLocationFrequency = 60000;
        /// <summary>
        /// Set by the two location setters and read by IsLocationSettingsDirty; nothing in this
        /// class clears it, so once set it stays true for the object's lifetime.
        /// </summary>
        private bool m_IsLocationDirty = false;
        private bool m_PushNotificationsEnabled = true;
        private bool m_VibrateEnabled = true;
        private bool m_RingtoneEnabled = true;
        private string m_PushNotificationsDeviceIdentifier = "";
       
        #endregion

        #region Constructors

        public PreferencesModel()
        {
        }

        #endregion

        #region Prperties

        public string Warehouse
        {
            get { return m_Warehouse; }
            set
            {
                m_Warehouse = value;
                RaisePropertyChanged(() => Warehouse);
            }
        }

        public bool AcquireLocation
        {
            get { return m_AcquireLocation; }
            set
            {
                m_AcquireLocation = value;
                RaisePropertyChanged(() => AcquireLocation);
                // Marked dirty even when the new value equals the old one, because no comparison
                // is made.
                m_IsLocationDirty = true;
            }
        }

        public int AcquireLocationFrequency
        {
            get { return m_AcquireLocationFrequency; }
            set
            {
                m_AcquireLocationFrequency = value;
                RaisePropertyChanged(() => AcquireLocationFrequency);
                m_IsLocationDirty = true;
            }
        }

        /// <summary>
        /// Exposed as a method, so no change notification is ever raised for the dirty state.
        /// </summary>
        public bool IsLocationSettingsDirty()
        {
            return m_IsLocationDirty;
        }

        public bool PushNotificationsEnabled
        {
            get { return m_PushNotificationsEnabled; }
            set
            {
                m_PushNotificationsEnabled = value;
                RaisePropertyChanged(() => PushNotificationsEnabled);
                // Disabling forces both sub-options off, and each raises its own notification;
                // enabling again leaves them false until they are set separately. Example: setting
                // true, then false, then true ends with VibrateEnabled and RingtoneEnabled both
                // false.
                if (value == false)
                {
                    VibrateEnabled = false;
                    RingtoneEnabled = false;
                }
            }
        }

        public bool VibrateEnabled
        {
            get { return m_VibrateEnabled; }
            set
            {
                m_VibrateEnabled = value;
                RaisePropertyChanged(() => VibrateEnabled);
            }
        }

        public bool RingtoneEnabled
        {
            get { return m_RingtoneEnabled; }
            set
            {
                m_RingtoneEnabled = value;
                RaisePropertyChanged(() => RingtoneEnabled);
            }
        }

        public string PushNotificationsDeviceIdentifier
        {
            get { return m_PushNotificationsDeviceIdentifier; }
            set
            {
                m_PushNotificationsDeviceIdentifier = value;
                RaisePropertyChanged(() => PushNotificationsDeviceIdentifier);
            }
        }
       
		#endregion

	}
}
