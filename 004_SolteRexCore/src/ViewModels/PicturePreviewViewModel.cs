/*
 * Concrete preview view model adding nothing to its base class but a parameterless constructor.
 */
using SolteRex.Core.Models;
using SolteRex.Core.Services;

namespace SolteRex.Core.ViewModels
{
    public class PicturePreviewViewModel : LanvaVex.ViewModels.PicturePreviewViewModelBase
    {
        public PicturePreviewViewModel()
        {
        }
    }
}
