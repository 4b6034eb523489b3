/*
 * An ImageView whose bitmap can be zoomed: MaxZoomTo zooms to the largest scale keeping the given
 * view point in place, Cutting then moves the scaled bitmap so that it covers the view.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace MiriZa.Android.Code
{
    public class ScaleImageView : ImageView
    {
        #region Fields

        const float MaxScale = 3f;

        Bitmap m_Bitmap;
        float m_Scale = 1f;
        float m_Left;
        float m_Top;

        #endregion

        #region Constructors

        public ScaleImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        #endregion

        #region Public Methods

        public override void SetImageBitmap(Bitmap bm)
        {
            base.SetImageBitmap(bm);
            m_Bitmap = bm;
            m_Scale = 1f;
            m_Left = m_Top = 0f;
        }

        public void MaxZoomTo(int x, int y)
        {
            m_Left = x - (x - m_Left) * MaxScale / m_Scale;
            m_Top = y - (y - m_Top) * MaxScale / m_Scale;
            m_Scale = MaxScale;
            Invalidate();
        }

        public void Cutting()
        {
            if (m_Bitmap == null) return;
            m_Left = Cut(m_Left, Width - m_Bitmap.Width * m_Scale);
            m_Top = Cut(m_Top, Height - m_Bitmap.Height * m_Scale);
            Invalidate();
        }

        #endregion

        #region Private Methods

        // spare >= 0: the bitmap is smaller than the view and is centred; else no gap may show at either side
        static float Cut(float offset, float spare)
        {
            return spare >= 0 ? spare / 2 : Math.Max(spare, Math.Min(0f, offset));
        }

        #endregion
    }
}
