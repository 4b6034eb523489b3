/*
 * Records which screen, dispatch details or add dispatch, opened the tech map.
 */
namespace SolteRex.Core.ViewModels
{
    public enum TechMapNavigatedFrom
    {
        DispatchDetails,
        AddDispatch
    }
}
