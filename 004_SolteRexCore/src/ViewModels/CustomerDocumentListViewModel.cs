/*
 * Document list screen that hands the file store to its base class and opens the image viewer with
 * the chosen image's name.
 */
using LanvaVex.ViewModels;
using MvvmCross.Plugins.File;

namespace SolteRex.Core.ViewModels
{
    public class CustomerDocumentListViewModel : CustomerDocumentListViewModelBase
    {
		public CustomerDocumentListViewModel(IMvxFileStore fileStore): base(fileStore)
		{
			
		}
    	public override void NavigateIntoImageViewerViewModel(string imageName)
		{
			ShowViewModel<ImageViewerViewModel>(new { imageName = imageName});
		}
	}
}
