/*
 * Concrete customer equipment screen model; its behavior comes from
 * CustomerEquipmentViewModelBase.
 */
using LanvaVex.ViewModels;

namespace SolteRex.Core.ViewModels
{
	public class CustomerEquipmentViewModel : CustomerEquipmentViewModelBase
    {
    }
}
