/*
 * Concrete agreement-details screen model; its behavior comes from AgreementDetailsViewModelBase.
 */
using LanvaVex.ViewModels;

namespace SolteRex.Core.ViewModels
{
    public class AgreementDetailsViewModel : AgreementDetailsViewModelBase
    {
    }
}
