using PritaBex.Models;

using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.File;

using LanvaVex.ViewModels;

namespace SolteRex.Core.ViewModels
{
	public class DocumentListViewModel : DocumentListViewModelBase
	{
        public DocumentListViewModel(IMvxFileStore fileStore)
            : base(fileStore)
        {
        }

        #region	Base class overrides
        /// <summary>
        /// Navigates into the picture preview.
        /// </summary>
        /// <param name="dispatchID">Selected image.</param>
        /// <param name="_Quality">Quality.</param>
        /// <param name="_PixelDimension">Pixel dimensions.</param>
        public override void NavigateIntoPicturePreviewViewModel(string dispatchID, int _Quality, int _PixelDimension)
        {
            ShowViewModel<PicturePreviewViewModel>(new { dispatchID = dispatchID, Quality = _Quality, PixelDimension = _PixelDimension });
        }

        /// <summary>
        /// Navigates into image viewer.
        /// </summary>
        /// <param name="imageName">Selected image.</param>
        public override void NavigateIntoImageViewerViewModel(string imageName)
        {
            ShowViewModel<ImageViewerViewModel>(new { imageName = imageName });
        }
        #endregion
    }
}
