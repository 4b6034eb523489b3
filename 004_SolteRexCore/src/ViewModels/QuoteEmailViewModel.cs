using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using SolteRex.Core.Controllers;
using SolteRex.Core.Models;
using MvvmCross.Platform.Converters;
using MvvmCross.Plugins.ResourceLoader;
using GarviLio.Core.Services;
using SolteRex.Core.Models.Cache;

namespace SolteRex.Core.ViewModels
{
    public class QuoteEmailViewModel : LanvaVex.ViewModels.QuoteEmailViewModelBase
    {
        public QuoteEmailViewModel()
        {
        }
    }
}
