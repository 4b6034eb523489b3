/*
 * Shows a single task of the current dispatch history record. Init stores the task's entry ID.
 * Start finds the first task with that ID in the record's task list and closes the view if either
 * the record or the task is missing.
 */
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using System.Linq;
using GarviLio.Core;

namespace LanvaVex.ViewModels
{
    public class HistoryDispatchTaskViewModelBase : RenbedorViewModel
    {
        #region ATTRIBUTES

        private string m_EntryID;
        private DispatchTaskModel m_Model;

        #endregion

        public void Init(string EntryID)
        {
            m_EntryID = EntryID;
        }

        public override void Start()
        {
            base.Start();
            var Info = Globals.GetCurrentDispatchHistoryRecord();

            if (null == Info)
            {
                this.Close(this);
                return;
            }

            // FirstOrDefault picks the first match when IDs repeat and returns null when none
            // match.
            var task = Info.Tasks.Where(t => t.EntryID == m_EntryID).FirstOrDefault();

            if (task == null)
            {
                this.Close(this);
                return;
            }

            Dispatch = Info;
            Model = task;
        }

        /// <summary>
        /// Set only after both lookups succeed, together with Model.
        /// </summary>
        private DispatchModel Dispatch { get; set; }

        #region PROPERTIES
        public DispatchTaskModel Model
        {
            get
            {
                return m_Model;
            }
            set
            {
                m_Model = value;
                RaisePropertyChanged(() => Model);
            }
        }
        #endregion
    }
}
