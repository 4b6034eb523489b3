/*
 * Gesture listener for a ScaleImageView. A double tap zooms the view to its maximum around the
 * touch point and then calls Cutting on it.
 */
using Android.Views;

namespace MiriZa.Android.Code
{
    public class ScaleImageViewGestureDetector : GestureDetector.SimpleOnGestureListener
    {
        #region Fields

        readonly ScaleImageView m_ScaleImageView;

        #endregion

        #region Constructors

        public ScaleImageViewGestureDetector(ScaleImageView imageView)
        {
            m_ScaleImageView = imageView;
        }

        #endregion

        #region Events

        /// <summary>
        /// Returns true for every touch so that the detector keeps following the gesture and can
        /// report the double tap.
        /// </summary>
        public override bool OnDown(MotionEvent e) { return true; }
        public override bool OnDoubleTap(MotionEvent e)
        {
            m_ScaleImageView.MaxZoomTo((int)e.GetX(), (int)e.GetY());
            m_ScaleImageView.Cutting();
            return true;
        }

        #endregion
    }
}
