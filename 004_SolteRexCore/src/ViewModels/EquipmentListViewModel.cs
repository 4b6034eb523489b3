using System;
using System.Collections.Generic;

using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

using LanvaVex.ViewModels;

namespace SolteRex.Core.ViewModels
{
	public class EquipmentListViewModel : EquipmentListViewModelBase
	{
        #region	Base class overrides.
        /// <summary>
        /// Navigates into the equipment details.
        /// </summary>
        /// <param name="dispatchID">Dispatch identifier.</param>
        /// <param name="listID">List identifier.</param>
        /// <param name="editableMode">If set to <c>true</c> editable mode.</param>
        public override void NavigateIntoEquipmentDetailsViewModel(string dispatchID, Guid listID, bool editableMode)
        {
            ShowViewModel<EquipmentDetailsViewModel>(new { dispatchID = dispatchID, listID = listID, editableMode = editableMode });
        }
        #endregion

        #region	Base class overrides.
        /// <summary>
        /// Navigates into the equipment edit viewmodel.
        /// </summary>
        /// <param name="dispatchID">Dispatch identifier.</param>
        public override void NavigateIntoEquipmentEditViewModel(string dispatchID)
        {
            ShowViewModel<EquipmentEditViewModel>(new { dispatchID = dispatchID, listID = string.Empty });
        }
        #endregion
    }
}
