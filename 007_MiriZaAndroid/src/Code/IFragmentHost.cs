/*
 * Contract for a host that is asked to show an MvvmCross view model request and returns a bool.
 */
using MvvmCross.Core.ViewModels;

namespace MiriZa.Android.Code
{
    public interface IFragmentHost
    {
        #region Methods

        bool Show(MvxViewModelRequest request);

        #endregion
    }
}
