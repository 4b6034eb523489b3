/*
 * Opens the equipment edit screen from the equipment details screen, passing the dispatch and list
 * identifiers as navigation parameters; all other behaviour comes from
 * EquipmentDetailsViewModelBase.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MvvmCross.Core.ViewModels;

using SolveTia;
using PritaBex.Models;
using LanvaVex.Models;
using LanvaVex.ViewModels;

using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using MvvmCross.Plugins.File;
using GarviLio.Core;
using SolveTia.Models;

namespace SolteRex.Core.ViewModels
{
	public class EquipmentDetailsViewModel : EquipmentDetailsViewModelBase
	{
        #region	Base class overrides
        /// <summary>
        /// Navigates into the equipment edit viewmodel.
        /// </summary>
        /// <param name="dispatchID">Dispatch identifier.</param>
        /// <param name="listID">List identifier.</param>
        public override void NavigateIntoEquipmentEditViewModel(string dispatchID, Guid listID)
        {
            // MvvmCross matches these anonymous-object property names to the target's init
            // parameters by name.
            ShowViewModel<EquipmentEditViewModel>(new { dispatchID = dispatchID, listID = listID });
        }
        #endregion
    }
}
