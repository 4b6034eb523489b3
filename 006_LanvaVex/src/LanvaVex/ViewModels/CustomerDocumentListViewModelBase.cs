/*
 * Loads the attached-document list for one customer and location, and opens a document the user
 * picks from it. Init or ReloadFromBundle supplies the two keys, and OnAppearCommand uses them to
 * fetch the list into DocumentCollection. DocumentSelectedCommand first turns away archived
 * entries, then downloads the full document. On Android, image types are written to a shared
 * temporary file for the image viewer, while any other type goes through a storage-permission
 * check first. Everything else is handed to the platform document displayer together with
 * CurrentView. IsBusy and StatusText track the work and are reset when a selection finishes.
 */
using NorlaVo.RestControllers;
using LanvaVex.Controllers;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.File;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using PritaBex.Models;
using dESCO.MvvmCross.Permissions.Core;
using dESCO.MvvmCross.Plugins.DocumentDisplayer;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace LanvaVex.ViewModels
{
    public class CustomerDocumentListViewModelBase : RenbedorViewModel
    {
        /// <summary>
        /// Customer and location keys. They come from Init, or from the saved bundle after the
        /// process is recreated, and are read on every appear to fetch the list.
        /// </summary>
        private string _custNo;
        private string _locNo;
        private readonly IMvxFileStore _fileStore;
        /// <summary>
        /// Resolved again each time a non-image document is opened on Android; nothing else reads
        /// it.
        /// </summary>
        private IMvxPermissions _permissions;
        public CustomerDocumentListViewModelBase(IMvxFileStore fileStore)
        {
            _fileStore = fileStore;
        }

        //This is an initializer method fot this ViewModel
        public void Init(string CustNo, string LocNo) 
        {
            _custNo = CustNo;
            _locNo = LocNo;
        }

        /// <summary>
        /// Reads back the same two keys that SaveStateToBundle writes. The values are converted
        /// with ToString, so a missing or null entry throws here and does not become an empty key.
        /// </summary>
        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
            _custNo = (state.Data["CustNo"]).ToString();
            _locNo = (state.Data["LocNo"]).ToString();
        }

        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);
            bundle.Data["CustNo"] = _custNo;
            bundle.Data["LocNo"] = _locNo;
        }

        /// <summary>
        /// Starts empty rather than null, so the empty/not-empty flags report an empty list until
        /// the first load finishes.
        /// </summary>
        private ObservableCollection<AttachedDocumentModel> _documentCollection = new ObservableCollection<AttachedDocumentModel>();

        public override ICommand OnAppearCommand
        {
            get
            {
                // A new command object is built on every read of the property. The list is copied
                // into a fresh collection and assigned once, so bound views see a single
                // replacement instead of one change per item. If the fetch throws, the previous
                // list stays and only the error text is set. IsBusy is cleared on both the success
                // and the failure path.
                return new MvxCommand(async () =>
                {
                    IsBusy = true;
                    try
                    {
                        List<AttachedDocumentModel> lstDocs = 
                            await AttachedDocumentsController.List(_custNo, _locNo);
                        ObservableCollection<AttachedDocumentModel> newDocs = new ObservableCollection<AttachedDocumentModel>();
                        foreach (AttachedDocumentModel doc in lstDocs)
                        {
                            newDocs.Add(doc);
                        }
                        DocumentCollection = newDocs;
                    }
                    catch (Exception e)
                    {
                        SetErrorText(e.Message);
                    }
                    IsBusy = false;
                });
            }
        }

        public ObservableCollection<AttachedDocumentModel> DocumentCollection
        {
            get { return _documentCollection; }
            // Replacing the collection also raises the two derived flags. Adding or removing items
            // on the existing collection does not refresh those flags.
            set
            {
                _documentCollection = value;
                RaisePropertyChanged(() => DocumentCollection);
                RaisePropertyChanged(() => IsAttachedListEmpty);
                RaisePropertyChanged(() => IsAttachedListNotEmpty);
            }
        }
        public bool IsAttachedListEmpty
        {
            get
            {
                // A null collection and a zero-count collection both count as empty, so this flag
                // is always the exact opposite of IsAttachedListNotEmpty.
                return (DocumentCollection == null) || (DocumentCollection.Count == 0);
            }
        }
        public bool IsAttachedListNotEmpty
        {
            get
            {
                return (DocumentCollection != null) && (DocumentCollection.Count > 0);
            }
        }

        /// <summary>
        /// Passed unchanged to the document displayer as its last argument; this class never reads
        /// it otherwise.
        /// </summary>
        public object CurrentView { get; set; }

        public ICommand DocumentSelectedCommand
        {
            get
            {
                return new MvxCommand<AttachedDocumentModel>(async s =>
                {
                    // Taps are ignored while any load or download is already running.
                    if (IsBusy) return;
                    // A document with any Archived value, whatever that value is, is never
                    // downloaded. The user only gets an OK dialog published through the messenger.
                    if (s.Archived.HasValue)
                    {
                        var msg_dialog = new DialogMessage(this)
                        {
                            Title = "Archived",
                            Message = "The specified document has been archived.  It must be restored to the database before accessing it.",
                            Buttons = DialogMessage.Style.Ok
                        };
                        Mvx.Resolve<IMvxMessenger>().Publish(msg_dialog);
                        return;
                    }
                    IsBusy = true;
                    StatusText = "Downloading";
                    try
                    {
                        // The list entry only provides the ID. The full document, including its
                        // Extension and Document content, is loaded here with the current
                        // credentials' TechNo and UserName.
                        AttachedDocumentModel doc = await AttachedDocumentsController.Load(s.ID, RestBaseController.Credentials.TechNo, RestBaseController.Credentials.UserName);
                        // The comparison ignores case, so "PNG" or "Jpg" take the image path.
                        // "jpeg" or "tiff" do not match any of the five values and fall through to
                        // the general displayer.
                        if (doc.Extension.Equals("jpg", StringComparison.OrdinalIgnoreCase)
                            || doc.Extension.Equals("png", StringComparison.OrdinalIgnoreCase)
                            || doc.Extension.Equals("bmp", StringComparison.OrdinalIgnoreCase)
                            || doc.Extension.Equals("tif", StringComparison.OrdinalIgnoreCase)
                            || doc.Extension.Equals("gif", StringComparison.OrdinalIgnoreCase))
                        {
                            // On non-Android platforms, images skip this block and are opened
                            // through DisplayDocument like any other type.
                            if (OperatingSystem == OSType.Android)
                            {
                                try
                                {
                                    // Any existing temporary file is deleted first, so the viewer
                                    // always reads the bytes just downloaded and never an earlier
                                    // image.
                                    if (_fileStore.Exists(ImageViewerViewModelBase.TEMP_FILENAME))
                                    {
                                        _fileStore.DeleteFile(ImageViewerViewModelBase.TEMP_FILENAME);
                                    }
                                    _fileStore.WriteFile(ImageViewerViewModelBase.TEMP_FILENAME, doc.Document);
                                    NavigateIntoImageViewerViewModel(s.Name);
                                }
                                catch (Exception e1)
                                {
                                    var msg_dialog = new DialogMessage(this)
                                    {
                                        Title = "Error",
                                        Message = e1.Message,
                                        Buttons = DialogMessage.Style.Ok
                                    };
                                    Mvx.Resolve<IMvxMessenger>().Publish(msg_dialog);
                                }
                                // The image path resets busy state and returns itself, so it never
                                // reaches the permission check below.
                                IsBusy = false;
                                StatusText = "";
                                return;
                            }
                        }

                        // Check Android Manifest permissions
                        if (OperatingSystem == OSType.Android)
                        {
                            // Any storage permission that is still needed is requested, and the
                            // status is then checked again. For example, if the user denies the
                            // request, ShouldRequestPermissions stays true and a message is shown
                            // instead of the document.
                            _permissions = Mvx.Resolve<IMvxPermissions>();
                            Dictionary<MvxPermission, MvxPermissionStatus> status =
                                    await _permissions.CheckPermissionStatusAsync(MvxPermission.Storage);
                            if (_permissions.ShouldRequestPermissions(status))
                            {
                                if (await _permissions.ShouldShowRequestPermissionRationaleAsync(MvxPermission.Storage))
                                {
                                    // The rationale text only replaces StatusText; the request
                                    // still goes ahead right after it.
                                    StatusText = "Esc Tech is going to use your files.";
                                };
                                status = await _permissions.RequestPermissionsAsync(status);
                            }
                            if (!_permissions.ShouldRequestPermissions(status))
                            {
                                DisplayDocument(doc);
                            }
                            else
                            {
                                DisplayMessage("", "Storage permissions not granted.", () =>
                                {
                                    IsBusy = false;
                                    return;
                                });
                            }
                        }
                        else
                        {
                            DisplayDocument(doc);
                        }
                    }
                    catch (Exception e2)
                    {
                        // Errors from the download, the permission calls or the displayer all end
                        // up here as an OK dialog. Busy state is reset afterwards in every case.
                        var msg_dialog = new DialogMessage(this)
                        {
                            Title = "Error",
                            Message = e2.Message,
                            Buttons = DialogMessage.Style.Ok
                        };
                        Mvx.Resolve<IMvxMessenger>().Publish(msg_dialog);
                    }
                    IsBusy = false;
                    StatusText = "";
                });
            }
        }

        /// <summary>
        /// Hands the extension and content to the resolved platform displayer. Both callbacks are
        /// empty, so the view model gets no signal when display succeeds or fails.
        /// </summary>
        private void DisplayDocument(AttachedDocumentModel doc)
        {
            var dispatcher = Mvx.Resolve<IMvxDocumentDisplayerTask>();
            dispatcher.DisplayDocument(
                doc.Extension,
                doc.Document,
                () => 
                {
                },
                ()=> 
                {
                },
                CurrentView);
        }
        /// <summary>
        /// Does nothing in this class. Image navigation only happens when an override provides it.
        /// </summary>
        public virtual void NavigateIntoImageViewerViewModel(string imageName)
        {
        }
    }
}
