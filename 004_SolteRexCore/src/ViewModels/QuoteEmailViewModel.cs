/*
 * Concrete quote e-mail view model whose only member is a parameterless constructor, so all of its
 * behaviour comes from its base class.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using SolteRex.Core.Models;
using MvvmCross.Platform.Converters;
using MvvmCross.Plugins.ResourceLoader;

namespace SolteRex.Core.ViewModels
{
    public class QuoteEmailViewModel : LanvaVex.ViewModels.QuoteEmailViewModelBase
    {
        public QuoteEmailViewModel()
        {
        }
    }
}
