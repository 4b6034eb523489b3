/*
 * Creates or edits a technician group. Navigation supplies the group name and a new-or-edit flag
 * through Init. Start then builds the working TechList, either from every technician in the mobile
 * settings or from the stored group. The save command writes it back to the data store resolved
 * from the container, rejecting duplicate names for new groups.
 */
using System;
using System.Linq;

using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using SolteRex.Core.Services;
using SolteRex.Core.Models;

namespace SolteRex.Core.ViewModels
{
    public class TechGroupDetailsViewModel : LanvaVex.ViewModels.RenbedorViewModel
    {
        private string _groupName;
        private bool _addNew;

        /// <summary>
        /// Called with the navigation parameters before Start; GroupName is used only when AddNew
        /// is false, both for loading and as the name passed on update.
        /// </summary>
        public void Init(string GroupName, bool AddNew)
        {
            _groupName = GroupName;
            _addNew = AddNew;  
            
            StatusText = "";
        }

        public override void Start()
        {
            base.Start();

            IsBusy = true;
            // A fresh TechList is built on every Start, so TechGroup is never the same object that
            // the data store returned.
            TechGroup = new TechList();
            if(_addNew)
            {
                TechGroup.Name = "[New Group]";
                // A new group lists every configured technician, with Number mapped to ID; the
                // placeholder name stays until changed and goes through the duplicate check on
                // save like any other name.
                foreach (var t in GarviLio.Core.Globals.MobileSettings.Technicians)
                {
                    TechGroup.DisplayedTechs.Add(
                        new Tech()
                        {
                            Name = t.Name,
                            ID = t.Number
                        });
                }
            }
            else {
                var temp = DataStore.GetTechGroupToEdit(_groupName);
                TechGroup.CloneFrom(temp);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Resolved from the container on every access rather than cached.
        /// </summary>
        private ITechGroupDataStore DataStore
        {
            get
            {
                return Mvx.Resolve<ITechGroupDataStore>();
            }
        }

        #region TechGroup

        private TechList _techGroup;

        public TechList TechGroup
        {
            get { return _techGroup; }
            set
            {
                if (_techGroup == value)
                {
                    return;
                }

                _techGroup = value;
                RaisePropertyChanged(() => TechGroup);
            }
        }

        #endregion
        #region Commands
        private MvxCommand saveGroupCommand;
        public MvxCommand SaveGroupCommand
        {
            get
            {
                saveGroupCommand = saveGroupCommand ?? new MvxCommand(DoSaveGroupCommand);
                return saveGroupCommand;
            }
        }

        private void DoSaveGroupCommand()
        {
            // If there is no TechGroups collection, nothing is saved and the view stays open.
            if (DataStore.TechGroups != null)
            {
                if (_addNew)
                {
                    // The name comparison is exact and case-sensitive, so "Crew" and "crew" count
                    // as different groups.
                    if(DataStore.TechGroups.Any(x => x.Name.Equals(TechGroup.Name)))
                    {
                        SetErrorText("Group with this name already exist, please choose a different a name");
                        StatusText = "Group with this name already exist, please choose a different a name";
                        return;
                    }
                    DataStore.CreateTechGroup(TechGroup);
                    Close(this);
                } else {
                    // The update passes the name captured in Init along with the edited group.
                    DataStore.UpdateTechGroup(TechGroup, _groupName);
                    Close(this);
                }
            }
        }
        #endregion
    }
}
