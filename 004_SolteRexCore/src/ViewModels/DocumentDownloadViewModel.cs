/*
 * Exposes DocumentDownloadViewModelBase as a concrete view model, adding no members and calling
 * only the base constructor.
 */
using GarviLio.Core;
using LanvaVex.ViewModels;
using MvvmCross.Core.ViewModels;

namespace SolteRex.Core.ViewModels
{
    public class DocumentDownloadViewModel : DocumentDownloadViewModelBase
    {
        public DocumentDownloadViewModel() : base()
        {                        
        } 
    }
}
