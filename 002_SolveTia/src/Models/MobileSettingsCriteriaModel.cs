/*
 * Holds three flags that choose which parts to include in a mobile settings request. Each setter
 * notifies under its own name.
 */
using System.ComponentModel;

namespace SolveTia.Models
{
    public class MobileSettingsCriteriaModel : BaseModel
    {
        private bool _IncludeTechs = true;
        private bool _IncludePriorities;
        private bool _IncludeTasks;

        /// <summary>
        /// IncludeTechs starts true through its field initializer, and the DefaultValue(true)
        /// attribute matches it. IncludePriorities and IncludeTasks start false.
        /// </summary>
        [DefaultValue(true)]
        public bool IncludeTechs
        {
            get { return _IncludeTechs; }
            set {
                _IncludeTechs = value;
                NotifyPropertyChanged("IncludeTechs");
            }
        }

        public bool IncludePriorities
        {
            get { return _IncludePriorities; }
            set
            {
                _IncludePriorities = value;
                NotifyPropertyChanged("IncludePriorities");
            }
        }

        public bool IncludeTasks
        {
            get { return _IncludeTasks; }
            set
            {
                _IncludeTasks = value;
                NotifyPropertyChanged("IncludeTasks");
            }
        }
    }
}
