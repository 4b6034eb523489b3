/*
 * Image viewer screen that only passes the injected file store on to ImageViewerViewModelBase.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.File;

using LanvaVex.ViewModels;

namespace SolteRex.Core.ViewModels
{
    public class ImageViewerViewModel : ImageViewerViewModelBase
    {
        public ImageViewerViewModel(IMvxFileStore fileStore)
            : base(fileStore)
        {
        }
    }
}
