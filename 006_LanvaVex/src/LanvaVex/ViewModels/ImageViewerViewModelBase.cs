/*
 * Displays an image read from a fixed temporary file in the MvvmCross file store, and deletes that
 * file when the viewer closes. ImageName only carries the name passed to Init. The bytes always
 * come from TEMP_FILENAME.
 */
using MvvmCross.Plugins.File;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace LanvaVex.ViewModels
{
	public class ImageViewerViewModelBase : RenbedorViewModel
	{
		public static string TEMP_FILENAME = "downloadImage.tmp";

		readonly IMvxFileStore _fileStore;

		private string _imageName;

		private MvxCommand closeCommand;

		public ImageViewerViewModelBase( IMvxFileStore fileStore)
		{
			_fileStore = fileStore;
		}

		public void Init(string ImageName)
		{
			_imageName = ImageName;
		}

		public string ImageName
		{
			get { return _imageName; }
		}

		public string ImageUrl
		{
			get { return TEMP_FILENAME; }
		}

		/// <summary>
		/// The file is read on every access. A missing or unreadable file gives null, and IsBusy is
		/// cleared on both paths.
		/// </summary>
		public byte[] ImageBytes
		{
			get
			{
				IsBusy = true;

				byte[] downloadedData;
				if (!_fileStore.TryReadBinaryFile (TEMP_FILENAME, out downloadedData))
				{
					IsBusy = false;
					return null;
				}

				IsBusy = false;
				return downloadedData;
			}
		}

		public MvxCommand CloseCommand
		{ 
			get 
			{ 
				// Created once and reused on later gets.
				closeCommand = closeCommand ?? new MvxCommand(DoCloseCommand);
				return closeCommand;
			}
		}

		private void DoCloseCommand()
		{
			// Removes the temporary image before closing, so a later viewer cannot show stale
			// data.
			_fileStore.DeleteFile (TEMP_FILENAME);
			Close (this);
		}
	}
}
