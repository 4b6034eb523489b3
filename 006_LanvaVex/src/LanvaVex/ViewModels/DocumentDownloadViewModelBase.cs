/*
 * Downloads one document, chosen by type and ID, as soon as the view model starts, then hands it
 * to the document displayer plugin. Start executes DownloadDocumentCommand, which reads the type
 * and ID stored by Init to choose a quote, invoice or attached-document download. On Android the
 * storage permission is checked, and requested if needed, before display; other platforms display
 * directly. Failures are reported through StatusText and leave the view open, while a downloaded
 * document leads to the view being closed.
 */
using NorlaVo.RestControllers;
using PritaBex.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using System;
using System.Windows.Input;
using SolveTia.Models;
using System.Linq;
using dESCO.MvvmCross.Permissions.Core;
using dESCO.MvvmCross.Plugins.DocumentDisplayer;

namespace LanvaVex.ViewModels
{
    public class DocumentDownloadViewModelBase : RenbedorViewModel
    {
        /// <summary>
        /// The kinds of document that can be downloaded
        /// </summary>
        public enum DocumentType
        {
            AttachedDocument = 0,
            Quote = 1,
            Invoice = 2
        }

        /// <summary>
        /// Reference to the Permissions Plugin
        /// </summary>
        private dESCO.MvvmCross.Permissions.Core.IMvxPermissions _permissions;

        /// <summary>
        /// The Invoice ID or Attached Document ID to load
        /// </summary>
        string _id { get; set; }
        /// <summary>
        /// The type of document to load.
        /// </summary>
        DocumentType _type { get; set; }


        /// <summary>
        /// Initialize the view model to open a specified model
        /// </summary>
        /// <param name="Type">The type of document</param>
        /// <param name="ID">The internal ID of the document</param>
        public void Init(DocumentType Type, string ID)
        {
            // Only stores the values; the expected ID format depends on the type, as the download
            // switch shows.
            _type = Type;
            _id = ID;
        }


        public override void Start()
        {
            base.Start();
            // Starts the download without user input. The command body is async, so Start returns
            // once the first await is reached.
            DownloadDocumentCommand.Execute(null);
        }

        public ICommand DownloadDocumentCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    IsBusy = true;
                    StatusText = "Please Wait";

                    AttachedDocumentModel dl_doc = null;

                    try
                    {
                        switch (_type)
                        {
                            // Quote Download
                            case DocumentType.Quote:
                                // Expects QuoteNo:CustNo:LocNo. For example, "Q1:C2:L3" gives
                                // three parts passed in order to QuoteController.View, while
                                // "Q1:C2" gives two, sets the status message and leaves dl_doc
                                // null. Parts after the third are ignored.
                                string[] arr = _id.Split(':');
                                if (arr.Length < 3)
                                {
                                    StatusText = "ID for quote must cosist of QuoteNo:CustNo:LocNo";
                                    break;
                                }
                                dl_doc = await QuoteController.View(arr[0], arr[1], arr[2], RestBaseController.Credentials.TechNo);
                                break;


                            // Invoice Download
                            case DocumentType.Invoice:
                                RecentDispatchModel rd;
                                using (var db = GetSqlConnection())
                                {
                                    // The invoice ID is matched against DispatchID in the local
                                    // RecentDispatchModel table; the connection is disposed before
                                    // the network call.
                                    rd = db.Table<RecentDispatchModel>().Where(d => d.DispatchID == _id).FirstOrDefault();
                                }
                                if (rd == null)
                                {
                                    StatusText = "Recent Dispatch was not found for DispatchID " + _id;
                                    break;
                                }
                                dl_doc = await InvoiceController.View(rd.DispatchNo, rd.Invoice, RestBaseController.Credentials.TechNo, rd.SalesTotal, rd.SalesTotalTax);
                                break;

                            // Attached Document
                            case DocumentType.AttachedDocument:
                                dl_doc = await AttachedDocumentsController.Load(_id, RestBaseController.Credentials.TechNo, RestBaseController.Credentials.UserName);
                                break;

                            default:
                                StatusText = "Unknown DocumentType " + _type.ToString();
                                break;

                        }
                    }
                    catch (Exception ex)
                    {
                        // Returns early so the view stays open showing the exception message
                        // instead of closing.
                        StatusText = ex.Message;
                        IsBusy = false;
                        return;
                    }

                    // Storage Check Android
                    if (dl_doc != null)
                    {
                        // Only Android goes through the storage permission check; the permissions
                        // plugin is resolved again on each run.
                        if (OperatingSystem == OSType.Android)
                        {
                            // Permissions
                            _permissions = Mvx.Resolve<IMvxPermissions>();
                            var permissionResults = await _permissions.CheckPermissionStatusAsync(MvxPermission.Storage);

                            // Need Permissions
                            if (_permissions.ShouldRequestPermissions(permissionResults))
                            {
                                // If Denied and can show rational, show it
                                if (await _permissions.ShouldShowRequestPermissionRationaleAsync(MvxPermission.Storage))
                                {
                                    // Set when the plugin says a rationale should be shown, just
                                    // before the permission request below.
                                    StatusText = "Renbedor Tech is going to use your files.";
                                }

                                // Ask for permissions
                                permissionResults = await _permissions.RequestPermissionsAsync(permissionResults);
                            }

                            // Display doc or show error
                            if (!_permissions.ShouldRequestPermissions(permissionResults))
                            {
                                // Checked again on the results after any request, so the document
                                // is shown only when no further permission request is needed.
                                DisplayDocument(dl_doc);
                            }
                            else
                            {
                                // The message callback clears IsBusy, but the code below still
                                // closes the view because dl_doc is not null.
                                DisplayMessage("", "Storage permissions not granted.", () => { IsBusy = false; });
                            }

                            permissionResults = null;
                        }
                        // WP, IOS
                        else
                        {
                            DisplayDocument(dl_doc);
                        }
                    }


                    IsBusy = false;
                    // When no document was obtained the view stays open, so any StatusText set
                    // above remains visible.
                    if (dl_doc != null)
                        Close(this);
                });
            }
        }

        private void DisplayDocument(AttachedDocumentModel doc)
        {
            var DocDisplayer = Mvx.Resolve<IMvxDocumentDisplayerTask>();
            if (DocDisplayer == null)
            {
                StatusText = "Unable to resolve document viewer";
                return;
            }

            // The two completion callbacks do nothing; CurrentView, set from outside this class,
            // is passed as the last argument.
            DocDisplayer.DisplayDocument(doc.Extension, doc.Document, () => { return; }, () => { return; }, CurrentView);
        }

        /// <summary>
        /// The current view for android
        /// </summary>
        public object CurrentView { get; set; }
    }
}
