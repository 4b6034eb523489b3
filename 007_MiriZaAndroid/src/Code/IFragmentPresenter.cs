/*
 * Contract for adding an IFragmentHost to a presenter and removing it again.
 */
namespace MiriZa.Android.Code
{
    public interface IFragmentPresenter
    {
        #region Methods

        void Register(IFragmentHost host);
        void Unregister(IFragmentHost host);

        #endregion
    }
}
