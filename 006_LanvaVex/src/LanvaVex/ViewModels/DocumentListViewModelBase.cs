/*
 * Lists the attached documents of one dispatch, opens a chosen document, and takes or picks photos
 * for it. Init stores the dispatch ID and Start resolves it through Globals.GetDispatch, so the
 * properties that read Dispatch work only after Start. Selecting a document downloads it through
 * AttachedDocumentsController. On Android an image is written to the image viewer's temp file for
 * the viewer hook, while any other type must pass a storage permission check before the document
 * displayer opens it; on other systems the displayer opens every type. The photo commands ask for
 * an image quality, then hand the picture chooser the PictureAvailable callback, which writes the
 * bytes to the preview temp file and calls the preview navigation hook. Both navigation methods
 * are empty virtual hooks for subclasses to override.
 */
using dESCO.MvvmCross.Permissions.Core;
using dESCO.MvvmCross.Plugins.DocumentDisplayer;
using dESCO.MvvmCross.Plugins.Dialog;
using GarviLio.Core;
using PritaBex.Models;
using SolveTia;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.PictureChooser;
using MvvmCross.Plugins.File;
using MvvmCross.Plugins.Messenger;
using System;
using NorlaVo.RestControllers;
using LanvaVex.Controllers;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;

namespace LanvaVex.ViewModels
{
    public class DocumentListViewModelBase : RenbedorViewModel
    {
        /// <summary>
        /// Set by Init and read by Start to look up the dispatch, so Init has to run before Start.
        /// </summary>
        private string _dispatchID;

        /// <summary>
        /// Compression quality handed to the picture chooser; each picture command resets it to 70
        /// (Normal) or raises it to 90 (High) before use, and it is forwarded to the preview hook.
        /// </summary>
        private int _quality = 70;
        public int Quality
        {
            get
            {
                return _quality;
            }
            set
            {
                _quality = value;
            }
        }

        /// <summary>
        /// Maximum picture size handed to the chooser: 800 for Normal, 1600 for High, set before
        /// every capture and forwarded to the preview hook.
        /// </summary>
        private int _pixelDimension = 800;
        public int PixelDimension
        {
            get
            {
                return _pixelDimension;
            }
            set
            {
                _pixelDimension = value;
            }
        }


        /// <summary>
        /// Used to replace the temp files that the image viewer and the picture preview read.
        /// </summary>
        private readonly IMvxFileStore _fileStore;

        public DocumentListViewModelBase(IMvxFileStore fileStore)
        {
            _fileStore = fileStore;
        }


        /// <summary>
        /// Resolved from the container each time an Android permission check runs; it holds state
        /// only within that command.
        /// </summary>
        IMvxPermissions _permissions;


        private MobileDispatch m_dispatch;
        public MobileDispatch Dispatch
        {
            get { return m_dispatch; }
            set
            {
                m_dispatch = value;
                RaisePropertyChanged(() => Dispatch);
            }
        }

        /// <summary>
        /// Only stores the ID; the dispatch is looked up later, in Start.
        /// </summary>
        public void Init(string DispatchID)
        {
            _dispatchID = DispatchID;
        }

        /// <summary>
        /// Clears the status and re-raises IsAttachedListEmpty so the view re-reads the attachment
        /// count each time it appears.
        /// </summary>
        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    StatusText = "";
                    RaisePropertyChanged(() => IsAttachedListEmpty);
                });
            }
        }

        public override void Start()
        {
            base.Start();
            // Dispatch stays null until this line, and the list properties below dereference it.
            Dispatch = Globals.GetDispatch(_dispatchID);
        }

        /// <summary>
        /// True when the attachment list is null or has no entries; needs Dispatch set by Start.
        /// </summary>
        public bool IsAttachedListEmpty
        {
            get
            {
                return (Dispatch.AttachedDocuments == null || Dispatch.AttachedDocuments.Count == 0);
            }
        }

        /// <summary>
        /// Exact complement of IsAttachedListEmpty, for bindings that need a positive flag.
        /// </summary>
        public bool IsAttachedListNotEmpty
        {
            get
            {
                return (Dispatch.AttachedDocuments != null && Dispatch.AttachedDocuments.Count > 0);
            }
        }

        /// <summary>
        /// Passed unchanged to the document displayer as the view it shows the document in.
        /// </summary>
        public object CurrentView { get; set; }

        /// <summary>
        /// Each get returns a new command. It downloads the tapped entry's document, then picks one
        /// of three display paths by extension and operating system; any failure ends in an error
        /// dialog, and busy and status are reset at the end.
        /// </summary>
        public ICommand DocumentSelectedCommand
        {
            get
            {
                return new MvxCommand<AttachedDocumentEntry>(async (m) =>
                {
                    // Ignores further taps while a download or display is in progress.
                    if (IsBusy)
                    {
                        return;
                    }

                    IsBusy = true;
                    StatusText = "Downloading";
                    try
                    {
                        // Downloads the document by the entry's ID with the stored credentials; if
                        // this throws, the outer catch shows the message in an error dialog.
                        AttachedDocumentModel doc = await AttachedDocumentsController.Load(m.ID, RestBaseController.Credentials.TechNo, RestBaseController.Credentials.UserName);
                        
                        // Five image extensions, compared case-insensitively so "JPG" also
                        // matches, are sent to the in-app image viewer, but only on Android.
                        if ((doc.Extension.Equals("jpg", StringComparison.OrdinalIgnoreCase) ||
                            doc.Extension.Equals("png", StringComparison.OrdinalIgnoreCase) ||
                            doc.Extension.Equals("bmp", StringComparison.OrdinalIgnoreCase) ||
                            doc.Extension.Equals("tif", StringComparison.OrdinalIgnoreCase) ||
                            doc.Extension.Equals("gif", StringComparison.OrdinalIgnoreCase)) &&
                            OperatingSystem == OSType.Android)
                        {
                            try
                            {
                                // Removes the previous image from the shared temp file before the
                                // new bytes are written.
                                if (_fileStore.Exists(ImageViewerViewModelBase.TEMP_FILENAME))
                                {
                                    _fileStore.DeleteFile(ImageViewerViewModelBase.TEMP_FILENAME);
                                }
                                _fileStore.WriteFile(ImageViewerViewModelBase.TEMP_FILENAME, doc.Document);

                                // The viewer hook gets the entry's name; the image itself is read
                                // from the temp file written just above.
                                NavigateIntoImageViewerViewModel(m.Name);
                            }
                            catch (Exception e)
                            {
                                // A failure while writing or navigating is caught here, so the
                                // outer handler does not see it.
                                Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
                                {
                                    Title = "Error",
                                    Message = e.Message,
                                    Buttons = DialogMessage.Style.Ok
                                });
                                if (OperatingSystem == OSType.Android)
                                {
                                    Crashes.TrackError(e);
                                }
                            }
                        }
                        else if (OperatingSystem == OSType.Android)
                        {
                            // Permissions begin
                            _permissions = Mvx.Resolve<IMvxPermissions>();
                            // On Android, storage permission is checked before a non-image
                            // document is handed to the displayer.
                            var statuses = await _permissions.CheckPermissionStatusAsync(new[] { MvxPermission.Storage });
                            if (_permissions.ShouldRequestPermissions(statuses))
                            {
                                // The rationale only changes the status text; the request is made
                                // whether or not it is shown.
                                if (await _permissions.ShouldShowRequestPermissionRationaleAsync(MvxPermission.Storage))
                                {
                                    StatusText = "Esc Tech is going to use your files.";
                                }
                                statuses = await _permissions.RequestPermissionsAsync(statuses);
                            }


                            // Statuses are tested again after the request, so a grant made in the
                            // system dialog is seen here.
                            if (!_permissions.ShouldRequestPermissions(statuses))
                            {
                                DisplayDocument(doc);
                            }
                            else
                            {
                                // The callback clears IsBusy when the message is dismissed.
                                DisplayMessage("", "Storage permissions not granted.", () => { IsBusy = false; return; });
                            }
                            // Permissions end
                        }
                        else
                        {
                            // Non-Android systems open every type through the displayer with no
                            // permission step.
                            DisplayDocument(doc);
                        }
                    }
                    catch (Exception f)
                    {
                        Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
                        {
                            Title = "Error",
                            Message = f.Message,
                            Buttons = DialogMessage.Style.Ok
                        });
                    }

                    // Reached after success or after a caught error, so busy and status are always
                    // reset.
                    IsBusy = false;
                    StatusText = "";
                    return;


                });
            }
        }

        /// <summary>
        /// Hands the extension and raw bytes to the displayer plugin with two callbacks that do
        /// nothing, shown in CurrentView.
        /// </summary>
        private void DisplayDocument(AttachedDocumentModel doc)
        {
            var documentDisplayer = Mvx.Resolve<IMvxDocumentDisplayerTask>();
            documentDisplayer.DisplayDocument(
                doc.Extension,
                doc.Document,
                () => { return; },
                () => { return; },
                CurrentView
                );
        }

        /// <summary>
        /// Each get returns a new command that runs on the main thread. Systems other than Android
        /// go straight to TakePicture; Android checks camera and storage together, requests them if
        /// needed, and proceeds only when nothing is still missing.
        /// </summary>
        public ICommand TakePictureCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    InvokeOnMainThread(async () =>
                    {
                        IsBusy = true;
                        StatusText = "Please Wait";

                        if (OperatingSystem != OSType.Android)
                        {
                            await TakePicture();
                            return;
                        }
                        _permissions = Mvx.Resolve<IMvxPermissions>();
                        var statuses = await _permissions.CheckPermissionStatusAsync(new[] { MvxPermission.Camera, MvxPermission.Storage });
                        if (_permissions.ShouldRequestPermissions(statuses))
                        {
                            // Only the camera decides whether the rationale text appears, though
                            // both permissions are requested.
                            if (await _permissions.ShouldShowRequestPermissionRationaleAsync(MvxPermission.Camera))
                            {
                                StatusText = "Esc Tech is going to use your camera.";
                            }
                            statuses = await _permissions.RequestPermissionsAsync(statuses);
                        }


                        if (!_permissions.ShouldRequestPermissions(statuses))
                        {
                            await TakePicture();
                        }
                        else
                        {
                            // On denial the message's callback clears IsBusy.
                            DisplayMessage("", "Camera permissions not granted.", () => { IsBusy = false; return; });
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Starts from 800 pixels and quality 70; confirming "High" changes this to 1600 and 90.
        /// The chooser then calls PictureAvailable with the image stream, or calls the cancel
        /// callback, which clears IsBusy.
        /// </summary>
        private async Task TakePicture()
        {
            PixelDimension = 800;
            Quality = 70;
            if (await Mvx.Resolve<IUserInteraction>().ConfirmAsync("Please select the image quality", "Image Quality", "High", "Normal"))
            {
                PixelDimension = 1600;
                Quality = 90;
            }

            var chooser = Mvx.Resolve<IMvxPictureChooserTask>();
            // Busy is cleared before the camera UI opens, and PicturePreview clears it again.
            IsBusy = false;
            chooser.TakePicture(PixelDimension, Quality, PictureAvailable, () => { IsBusy = false; return; });

        }


        /// <summary>
        /// Same quality dialog and sizes as TakePicture, but reads from the photo library and
        /// checks no permissions.
        /// </summary>
        public ICommand ChoosePictureCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    IsBusy = true;
                    StatusText = "Please Wait";
                    var chooser = Mvx.Resolve<IMvxPictureChooserTask>();
                    IsBusy = false;
                    PixelDimension = 800;
                    Quality = 70;

                    if(await Mvx.Resolve<IUserInteraction>().ConfirmAsync("Please select the image quality", "Image Quality", "High", "Normal"))
                    {
                        PixelDimension = 1600;
                        Quality = 90;
                    }

                    chooser.ChoosePictureFromLibrary(PixelDimension, Quality, PictureAvailable, () => { IsBusy = false; return; });
                    

                });
            }
        }

        /// <summary>
        /// Copies the whole image stream into memory, replaces the preview temp file with those
        /// bytes, and then opens the preview. Any error is shown in a dialog and, on Android, sent
        /// to crash reporting.
        /// </summary>
        private void PictureAvailable(Stream stream)
        {
            try
            {
                var memStream = new MemoryStream();
                stream.CopyTo(memStream);
                var imageData = memStream.ToArray();

                if (_fileStore.Exists(PicturePreviewViewModelBase.TEMP_FILENAME))
                {
                    _fileStore.DeleteFile(PicturePreviewViewModelBase.TEMP_FILENAME);
                }
                _fileStore.WriteFile(PicturePreviewViewModelBase.TEMP_FILENAME, imageData);


                PicturePreview();
            }

            catch (Exception e)
            {
                Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
                {
                    Title = "Error",
                    Message = e.Message,
                    Buttons = DialogMessage.Style.Ok
                });
                if (OperatingSystem == OSType.Android)
                {
                    Crashes.TrackError(e);
                }
            }
        }

        /// <summary>
        /// Passes the dispatch ID with the size and quality used for capture, for example 1600 and
        /// 90 after choosing High.
        /// </summary>
        private void PicturePreview()
        {
            IsBusy = false;
            NavigateIntoPicturePreviewViewModel(Dispatch.DispatchID, Quality, PixelDimension);
        }

        /// <summary>
        /// Empty in this class; a subclass overrides it to open the preview screen, which reads the
        /// temp file written in PictureAvailable.
        /// </summary>
        public virtual void NavigateIntoPicturePreviewViewModel(string dispatchID, int Quality, int PixelDimension)
        {
        }

        /// <summary>
        /// Empty in this class; a subclass overrides it to open the image viewer for the temp file
        /// written before the call.
        /// </summary>
        public virtual void NavigateIntoImageViewerViewModel(string imageName)
        {
        }
        
    }
}
