using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.Droid.Views;

namespace SolteRex.Android.Code
{
    public class FlexHeightListView : MvxListView
    {
        private bool _isExpanded = true;

        public FlexHeightListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FlexHeightListView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs, adapter)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (_isExpanded)
            {
                int measuredHeightSpec = MeasureSpec.MakeMeasureSpec(int.MaxValue >> 2, MeasureSpecMode.AtMost);

                // This expands the ListView to match its content size, instead of being
                // constrained by the displayed window.
                //
                // Normally, the ListView is displayed at a fixed size - for example,
                // constrained by the device's display area, a fixed layout, or in a drag window.
                base.OnMeasure(widthMeasureSpec, measuredHeightSpec);

                // And then we override the assigned height with the one it really should have.
                LayoutParameters.Height = MeasuredHeight;
            }
            else
                // When calculating the height for itself, the ListView behaves like any other View,
                // and will fill the remaining space of the current layout.
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}
