/*
 * Base for the equipment screens. It holds the dispatch, the equipment entry shown, and the
 * equipment settings whose custom field titles decide which of eight custom fields are visible.
 * InitEquipmentSettingsCommand loads the settings from local storage, or uses an empty set if none
 * are stored. Then, while a static flag is still false, it fetches the settings from the server,
 * merges them into the current object and saves them locally. Assigning EquipmentSettings raises
 * change notifications for every ShowCustom flag.
 */
using GarviLio.Core;
using PritaBex.Models;
using RalroVo;
using SolveTia;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using System;
using System.Windows.Input;
using NorlaVo.RestControllers;
using LanvaVex.Controllers;

namespace LanvaVex.ViewModels
{
    public abstract class EquipmentBaseViewModel : RenbedorViewModel
    {
        #region members

        private MobileDispatch m_dispatch;
        private EquipmentEntry m_Model;
        private EquipmentSettings m_EquipmentSettings;

        /// <summary>
        /// Static, so all equipment screens share it; set only after a refresh and save succeed, so
        /// a failed refresh is tried again by the next screen.
        /// </summary>
        public static bool DidRefreshedEquipmentSettings = false;
        #endregion members


        #region properties

        public MobileDispatch Dispatch
        {
            get { return m_dispatch; }
            set
            {
                m_dispatch = value;
                RaisePropertyChanged(() => Dispatch);
            }
        }

        /// <summary>
        /// The setter is protected: subclasses assign the entry in Start.
        /// </summary>
        public EquipmentEntry Model
        {
            get { return m_Model; }
            protected set
            {
                m_Model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        /// <summary>
        /// A custom field is shown only when settings exist and its title is non-empty, for example
        /// a title of "" hides field 1; ShowCustom2 to ShowCustom8 follow the same rule.
        /// </summary>
        public bool ShowCustom1
        {
            get
            {
                if (m_EquipmentSettings == null)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(m_EquipmentSettings.CustomField1Title);
            }
        }
        public bool ShowCustom2
        {
            get
            {
                if (m_EquipmentSettings == null)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(m_EquipmentSettings.CustomField2Title);
            }
        }
        public bool ShowCustom3
        {
            get
            {
                if (m_EquipmentSettings == null)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(m_EquipmentSettings.CustomField3Title);
            }
        }
        public bool ShowCustom4
        {
            get
            {
                if (m_EquipmentSettings == null)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(m_EquipmentSettings.CustomField4Title);
            }
        }
        public bool ShowCustom5
        {
            get
            {
                if (m_EquipmentSettings == null)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(m_EquipmentSettings.CustomField5Title);
            }
        }
        public bool ShowCustom6
        {
            get
            {
                if (m_EquipmentSettings == null)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(m_EquipmentSettings.CustomField6Title);
            }
        }
        public bool ShowCustom7
        {
            get
            {
                if (m_EquipmentSettings == null)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(m_EquipmentSettings.CustomField7Title);
            }
        }
        public bool ShowCustom8
        {
            get
            {
                if (m_EquipmentSettings == null)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(m_EquipmentSettings.CustomField8Title);
            }
        }


        public EquipmentSettings EquipmentSettings
        {
            get { return m_EquipmentSettings; }
            set
            {
                m_EquipmentSettings = value;
                RaisePropertyChanged(() => EquipmentSettings);
                RaiseShowCustomChanged();
            }
        }

        /// <summary>
        /// Bindings recompute the eight visibility flags only when told, so this must run whenever
        /// the titles can change.
        /// </summary>
        private void RaiseShowCustomChanged()
        {
            RaisePropertyChanged(() => ShowCustom1);
            RaisePropertyChanged(() => ShowCustom2);
            RaisePropertyChanged(() => ShowCustom3);
            RaisePropertyChanged(() => ShowCustom4);
            RaisePropertyChanged(() => ShowCustom5);
            RaisePropertyChanged(() => ShowCustom6);
            RaisePropertyChanged(() => ShowCustom7);
            RaisePropertyChanged(() => ShowCustom8);
        }
        #endregion properties

        #region commands


        /// <summary>
        /// Each get returns a new command; subclasses call it at the end of Start and may override
        /// it.
        /// </summary>
        public virtual ICommand InitEquipmentSettingsCommand
        {
            get
            {

                return new MvxCommand(async () =>
                {
                    // Stored settings are loaded first, so the stored field titles show before the
                    // server answers.
                    EquipmentSettings = DataStore.LoadEquipmentSettings();
                    if (EquipmentSettings == null)
                    {
                        EquipmentSettings = new EquipmentSettings();
                    }

                    if (DidRefreshedEquipmentSettings == false)
                    {
                        try
                        {
                            EquipmentAddSettingsModel equipmentAddSettingsModel = await EquipmentController.LoadEquipmentAddSettings();
                            EquipmentSettings.FillFromEquipmentSettingsModel(equipmentAddSettingsModel);
                            // The merge changes the existing settings object and does not go
                            // through the setter, so the flags are raised here.
                            RaiseShowCustomChanged();
                            await DataStore.SaveEquipmentSettingsAsync(EquipmentSettings);
                            // Reached only if loading, merging and saving all succeeded; any
                            // exception skips it and the flag stays false.
                            DidRefreshedEquipmentSettings = true;
                        }
                        catch
                        {
                            //Ignore all problems as we will try again later
                        }

                    }

                });
            }
        }
        #endregion commands      
    }
}
