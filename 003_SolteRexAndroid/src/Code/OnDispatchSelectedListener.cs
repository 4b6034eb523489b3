/*
 * Callback that receives the tapped ClickableRectangle and the id of the view it came from.
 */
using Android.Views;
using SolteRex.Android.Models;

namespace SolteRex.Android.Code
{
    public interface OnDispatchSelectedListener
    {
        void OnDispatchSelected(ClickableRectangle clickedRectangle, int viewId);
    }
}
