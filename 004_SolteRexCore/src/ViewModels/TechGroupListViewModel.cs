/*
 * Shows the technician groups held by ITechGroupDataStore and acts on a tap in one of two modes.
 * In selection mode a tap broadcasts the group through the messenger, records it in the store and
 * closes the screen. In edit mode a tap opens TechGroupDetailsViewModel for that group instead.
 * The group named "All Techs" can never be deleted or edited. Each time the view appears, the
 * screen returns to selection mode.
 */
using SolteRex.Core.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using LanvaVex.ViewModels;
using System;
using System.Windows.Input;
using MvvmCross.Platform;
using System.Collections.ObjectModel;
using SolteRex.Core.Utilities;

namespace SolteRex.Core.ViewModels
{
	public class TechGroupListViewModel : RenbedorViewModel
	{
		private readonly IMvxMessenger _messenger;
		private ObservableCollection<TechList> _techGroups;
		private string _selectedGroupName;
		private bool _editMode;

		public TechGroupListViewModel(
			IMvxMessenger messenger)
		{
			_messenger = messenger;
		}

		public override void Start()
		{
			base.Start();

				IsBusy = true;
				// The collection comes straight from the store, and FindSelectedGroup then reads
				// the store again to name the group already marked selected.
				TechGroups = DataStore.TechGroups;
				FindSelectedGroup();
				IsBusy = false;

			// Edit mode always starts off, so the first tap on a fresh screen selects a group.
			EditMode = false;
		}
		public override ICommand OnAppearCommand
		{
			get
			{
				return new MvxCommand(() =>
				{
					// Runs on every appearance, so returning from the details screen clears any
					// leftover status message and leaves edit mode.
					StatusText = "";
					EditMode = false;
				});
			}
		}

		private ITechGroupDataStore DataStore
		{
			get
			{
				// Resolved from the IoC container on every read instead of being cached in a
				// field.
				return Mvx.Resolve<ITechGroupDataStore>();
			}
		}

		public ObservableCollection<TechList> TechGroups
		{
			get { return _techGroups; }
			set
			{
                // Assigning the same collection instance again raises no change notification.
                if (_techGroups == value)
                    return;

				_techGroups = value;
				RaisePropertyChanged(() => TechGroups);
			}
		}

		public string SelectedGroupName
		{
			get { return _selectedGroupName; }
			set { _selectedGroupName = value; RaisePropertyChanged(() => SelectedGroupName); }
		}
		public bool EditMode
		{
			get { return _editMode; }
			set
			{
                if (_editMode == value)
                    return;

				_editMode = value;
				RaisePropertyChanged(() => EditMode);
			}
		}

		private MvxCommand addGroupCommand;
		public MvxCommand AddGroupCommand
		{
			get
			{
				addGroupCommand = addGroupCommand ?? new MvxCommand(DoAddGroupCommand);
				return addGroupCommand;
			}
		}

		private void DoAddGroupCommand()
		{
			// Opens the details screen with a placeholder name and AddNew true; the edit path
			// passes false with an existing group name.
			ShowViewModel<TechGroupDetailsViewModel>(new { groupName = "[New Group]", AddNew = true });
		}

		private MvxCommand<TechList> deleteGroupCommand;
		public MvxCommand<TechList> DeleteGroupCommand
		{
			get
			{
				deleteGroupCommand = deleteGroupCommand ?? new MvxCommand<TechList>(DoDeleteGroupCommand);
				return deleteGroupCommand;
			}
		}

		private void DoDeleteGroupCommand(TechList m)
		{
			// The comparison is case-sensitive, so only the exact name "All Techs" is protected
			// and every other name goes to the store for deletion.
			if (!m.Name.Equals("All Techs"))
				DataStore.DeleteTechGroup(m.Name);
			else
                StatusText = "This Tech Group is not removable";
		}

		private MvxCommand<TechList> selectGroupCommand;
		public MvxCommand<TechList> SelectGroupCommand
		{
			get
			{
				selectGroupCommand = selectGroupCommand ?? new MvxCommand<TechList>(DoSelectGroupCommand);
				return selectGroupCommand;
			}
		}

		private void DoSelectGroupCommand(TechList m)
		{
            // if we're just selecting, return the selected group
            if (!EditMode)
            {
                // The choice is broadcast first, then recorded in the store, then the screen
                // closes; listeners get the group name from the message.
                TechGroupSelectedMessage message = new TechGroupSelectedMessage(
                          this, true, m.Name);
                _messenger.Publish(message);

                DataStore.SelectGroup(m.Name);
                Close(this);
            }
            // otherwise, open the details screen for the clicked group
            if (EditMode)
            {
                if (!m.Name.Equals("All Techs"))
                    ShowViewModel<TechGroupDetailsViewModel>(new { groupName = m.Name, AddNew = false });
                else
                {
                    // The refusal is shown both as error text and as status text.
                    SetErrorText("This Tech Group is not editable");
                    StatusText = "This Tech Group is not editable";
                }
            }
		}

		private MvxCommand toggleEditModeCommand;
		public MvxCommand ToggleEditModeCommand
		{
			get
			{
				toggleEditModeCommand = toggleEditModeCommand ?? new MvxCommand(DoToggleEditModeCommand);
				return toggleEditModeCommand;
			}
		}

		private void DoToggleEditModeCommand()
		{
			var temp = !EditMode;
			EditMode = temp;
		}

		public void FindSelectedGroup()
		{
			// If several groups are flagged as selected, each match overwrites the last, so the
			// final one wins; with a null list or no flagged group, SelectedGroupName keeps its
			// previous value.
			if (DataStore.TechGroups != null)
			{
				foreach (var u in DataStore.TechGroups)
				{
					if (u.IsSelected)
					{
						SelectedGroupName = u.Name;
					}
				}
			}
		}
	}
}
