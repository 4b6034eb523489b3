using GarviLio.Core.Services;
using SolteRex.Core.Models;
using SolteRex.Core.Services;
using SolteRex.Core.Models.Cache;

namespace SolteRex.Core.ViewModels
{
    public class PicturePreviewViewModel : LanvaVex.ViewModels.PicturePreviewViewModelBase
    {
        public PicturePreviewViewModel()
        {
        }
    }
}
