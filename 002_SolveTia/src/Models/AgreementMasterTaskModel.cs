/*
 * Groups one master agreement task with its sub-tasks, tools and parts. All four properties start
 * with a new empty instance, so a fresh object never yields null on read, though the setters do
 * accept null.
 */
using System.Collections.Generic;

namespace SolveTia.Models
{
    public class AgreementMasterTaskModel : BaseModel
    {
        private AgreementTaskModel _masterTask = new AgreementTaskModel();
        public AgreementTaskModel MasterTask
        {
            get { return _masterTask; }
            set
            {
                _masterTask = value;
                NotifyPropertyChanged("MasterTask");
            }
        }
        
        /// <summary>
        /// Assigning a new list raises the SubTasks notification, but adding to or removing from
        /// the existing list does not, because List&lt;T&gt; raises no change events.
        /// </summary>
        private List<AgreementTaskModel> _subTasks = new List<AgreementTaskModel>();
        public List<AgreementTaskModel> SubTasks
        {
            get { return _subTasks; }
            set
            {
                _subTasks = value;
                NotifyPropertyChanged("SubTasks");
            }
        }

        private List<AgreementTaskToolModel> _tools = new List<AgreementTaskToolModel>();
        public List<AgreementTaskToolModel> Tools
        {
            get { return _tools; }
            set
            {
                _tools = value;
                NotifyPropertyChanged("Tools");
            }
        }

        private List<AgreementTaskPartModel> _parts = new List<AgreementTaskPartModel>();
        public List<AgreementTaskPartModel> Parts
        {
            get { return _parts; }
            set
            {
                _parts = value;
                NotifyPropertyChanged("Parts");
            }
        }
    }
}
