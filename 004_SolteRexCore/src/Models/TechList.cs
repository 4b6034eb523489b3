/*
 * Bindable tech group holding a name, a selection flag, an editability flag and a list of Tech
 * entries, with TechCount counting only entries marked selected. Setters raise change
 * notifications for views. TechCount is notified only when the whole DisplayedTechs list is
 * replaced, not when a tick inside it changes. DeleteGroupCommand removes this group from the
 * resolved store by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SolveTia;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace SolteRex.Core.Models
{
    public class TechList : MvxNotifyPropertyChanged
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public List<Tech> DisplayedTechs
        {
            get { return _displayedTechs; }
            set
            {
                _displayedTechs = value;
                RaisePropertyChanged("DisplayedTechs");
                RaisePropertyChanged("TechCount");
            }
        }

        private List<Tech> _displayedTechs = new List<Tech>();

        private bool _isEditable = true;
        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                // Skips the notification when the value is unchanged, whereas Name and IsSelected
                // notify on every set.
                if (_isEditable == value) return;
                _isEditable = value;
                RaisePropertyChanged(() => IsEditable);
            }
        }

        public int TechCount
        {
            get
            {
                return DisplayedTechs.Count(c => c.IsSelected);
            }
        }

        /// <summary>
        /// Copies only the name and the list reference, so both groups then share one list;
        /// IsSelected and IsEditable keep their values.
        /// </summary>
        public void CloneFrom(TechList techList)
        {
            Name = techList.Name;
            DisplayedTechs = techList.DisplayedTechs;
        }

        private MvxCommand deleteGroupCommand;

        public MvxCommand DeleteGroupCommand
        {
            get
            {
                deleteGroupCommand = deleteGroupCommand ?? new MvxCommand(DoDeleteGroupCommand);
                return deleteGroupCommand;
            }
        }

        private void DoDeleteGroupCommand()
        {
            Mvx.Resolve<ITechGroupDataStore>().DeleteTechGroup(Name);
        }
    }
}
