/*
 * Previews a picture held in a temporary file and uploads it as an attachment of a dispatch. Init
 * receives the dispatch ID and the quality and pixel-dimension options, and Start looks up the
 * dispatch in Globals. UploadCommand reads the file, sends it base64-encoded and then reloads the
 * dispatch's attached-document list from the server. It persists the dispatches and only then
 * deletes the temporary file and closes. On any failure the file and the view stay, so the upload
 * can be retried.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.File;
using NorlaVo.RestControllers;
using LanvaVex.Controllers;
using GarviLio.Core;
using System.Windows.Input;
using SolveTia;

namespace LanvaVex.ViewModels
{
	public class PicturePreviewViewModelBase : RenbedorViewModel
	{

		#region Data

		public static string TEMP_FILENAME = "uploadPic.tmp";

		private string _dispatchID;

		/// <summary>
		/// Set only through Init and exposed read-only, so they stay fixed for the life of the view
		/// model.
		/// </summary>
		protected int _Quality;
		protected int _PixelDimension;

		/// <summary>
		/// Placeholder text shown until the user sets a name. It is sent as-is if left unchanged.
		/// </summary>
		private string m_ImageName = "[Image Name]";
		private MobileDispatch m_dispatch;

		#endregion

		#region Options

		public int Quality
		{
			get { return _Quality; }
		}
		public int PixelDimension
		{
			get { return _PixelDimension; }
		}
		public MobileDispatch Dispatch
		{
			get { return m_dispatch; }
			set
			{
				m_dispatch = value;
				RaisePropertyChanged(() => Dispatch);
			}
		}

		public void Init(string DispatchID, int Quality, int PixelDimension)
		{
			_dispatchID = DispatchID;
			_Quality = Quality;
			_PixelDimension = PixelDimension;
		}

		public override void Start()
		{
			base.Start();

			// Needs Init to have run first. Otherwise _dispatchID is null when the lookup happens.
			Dispatch = Globals.GetDispatch(_dispatchID);
		}

		#endregion

		public string ImageName
		{
			get { return m_ImageName; }
			set 
			{
				m_ImageName = value;
				RaisePropertyChanged(() => ImageName);
			}
		}

		public string ImageUrl
		{
			get { return TEMP_FILENAME; }
		}

		public byte[] ImageBytes
		{
			get
			{
				IsBusy = true;

				// The file store is resolved from the container on each read.
				var fileStore = Mvx.Resolve<IMvxFileStore>(); 

				byte[] downloadedData;
				if (!fileStore.TryReadBinaryFile (TEMP_FILENAME, out downloadedData))
				{
					IsBusy = false;
					return null;
				}

				IsBusy = false;
				return downloadedData;
			}
		}

		#region Commands

		public ICommand UploadCommand
		{
			get
			{
				return new MvxCommand(async () =>
					{
						IsBusy = true;

						var fileStore = Mvx.Resolve<IMvxFileStore>();

						byte[] downloadedData;
						// With no temporary file the command does nothing and shows no error.
						if (!fileStore.TryReadBinaryFile(TEMP_FILENAME, out downloadedData))
						{
							IsBusy = false;
							return;
						}

						// Convert to base64 string
						string base64 = Convert.ToBase64String(downloadedData);

						try
						{
							await AttachedDocumentsController.AddImage(RestBaseController.Credentials.UserName, Dispatch.Dispatch, ImageName, base64);

							// Update image list in the dispatch
							var docs = await AttachedDocumentsController.List(Dispatch.CustNo, Dispatch.LocNo, Dispatch.Dispatch);

							// The local list is replaced by the server's list, not merged with it,
							// so it matches the server after the upload.
							Dispatch.AttachedDocuments.Clear();

							foreach (AttachedDocumentEntry AttachedDocument in docs)
								Dispatch.AttachedDocuments.Add(AttachedDocument);

							await Globals.PersistMobileDispatches();

							// The file is deleted only after a successful upload and persist.
							fileStore.DeleteFile(TEMP_FILENAME);
							Close(this);
						}
						catch (Exception ex)
						{
							DisplayError(ex.Message);
						}

						IsBusy = false;
					}
				);
			}
		}

		#endregion
	}
}
