/*
 * Draws a stored signature as a stroked path. The source is a '|'-separated string of "x,y"
 * points, with an optional "[height,width]" entry giving the size of the surface the signature was
 * captured on. Setting PointsString clears the old points, reparses, redraws and requests a new
 * layout. OnMeasure keeps the captured aspect ratio for the given width and computes the factorX
 * and factorY scales. Draw applies those scales to every point.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using SolteRex.Core;

namespace SolteRex.Android.Controls
{
    public class SignatureDisplayControl : View
    {
        private static float STROKE_WIDTH = 5f;
        private static float HALF_STROKE_WIDTH = STROKE_WIDTH / 2;
        private string m_PointsString;
        private Paint paint = new Paint();
        private List<float[]> points = new List<float[]>();
        /// <summary>
        /// These are the default capture size. They are replaced by a bracketed header entry if the
        /// string contains one. A string without a header keeps whatever size was parsed last.
        /// </summary>
        private float origHeight = 160;
        private float origWidth = 302;
        private float factorX = 1;
        private float factorY = 1;

        public SignatureDisplayControl(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            paint.AntiAlias = true;
            paint.Color = Color.Black;
            paint.SetStyle(Paint.Style.Stroke);
            paint.StrokeJoin = Paint.Join.Round;
            paint.StrokeWidth = STROKE_WIDTH;
        }

        public string PointsString
        {
            get { return m_PointsString; }
            set
            {
                if (m_PointsString != value)
                {
                    m_PointsString = value;
                    // The list must be cleared first, because RenderSignature only parses when the
                    // point list is empty.
                    points.Clear();
                    RenderSignature();
                    RequestLayout();
                }
            }
        }

        void ParseSignature()
        {
            if (String.IsNullOrEmpty(m_PointsString))
                return;

            // Example: "[160,302]|10,20|-1,-1|5,5" yields a capture size of 160 by 302 and the
            // points (10,20), (-1,-1) and (5,5).
            var locations = m_PointsString.Split('|');
            foreach (var location in locations)
            {
                if (String.IsNullOrEmpty(location))
                    continue;

                var pair = location.Split(',');

                // Entries with fewer than two comma-separated parts are skipped. Any extra parts
                // are ignored.
                if (pair.Length >= 2)
                {
                    if (location.StartsWith("[") && location.EndsWith("]"))
                    {
                        var origHeightStr = pair[0].Replace("[", "");
                        var origWidthStr = pair[1].Replace("]", "");
                        // The header is read as height first, then width. A failed parse sets the
                        // field to 0, which OnMeasure treats as an unknown size.
                        float.TryParse(origHeightStr, out origHeight);
                        float.TryParse(origWidthStr, out origWidth);
                    }
                    else
                    {
                        float x;
                        float y;
                        // An unparsable coordinate becomes 0, but the point is still added.
                        float.TryParse(pair[0], out x);
                        float.TryParse(pair[1], out y);
                        points.Add(new float[] { x, y });
                    }
                }

            }
        }

        private void RenderSignature()
        {
            if (points.Count == 0)
            {
                ParseSignature();    
            }            

            Invalidate();
        }        

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
        }

        public override void Draw(Canvas canvas)
        {
            // The path is rebuilt on every draw from the parsed points.
            var path = new Path();
            bool first = false;
            foreach (var point in points)
            {
                // The pair (-1,-1) is a pen-up marker. The next real point starts a new stroke
                // with MoveTo. Points without a marker before them continue the current stroke
                // with LineTo.
                if (point[0] == -1 && point[1] == -1)
                {
                    first = true;
                    continue;
                }
                else if (first)
                {
                    path.MoveTo(point[0] * factorX, point[1] * factorY);                    
                    first = false;
                }
                else
                {
                    path.LineTo(point[0] * factorX, point[1] * factorY);
                }
            }
            canvas.DrawPath(path, paint);
        }

        /// <summary>
        /// Whatever the measure mode, the width is always the offered size. The height follows the
        /// captured aspect ratio. Example: offered 604 px with a 160 by 302 capture gives height
        /// 320, and both scale factors become 2.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            try
            {
                var oldWidth = origWidth;
                var oldHeight = origHeight;

                int widthMode = (int)MeasureSpec.GetMode(widthMeasureSpec);
                int widthEdge = MeasureSpec.GetSize(widthMeasureSpec);
                int heightMode = (int)MeasureSpec.GetMode(heightMeasureSpec);
                int heightEdge = MeasureSpec.GetSize(heightMeasureSpec);

                int resultWidth = widthEdge;
                int resultHeight = 0;

                // If the capture width is unknown (0 or less), the height stays 0.
                if (oldWidth > 0)
                {
                    resultHeight = (int)(widthEdge * (oldHeight / oldWidth));
                }                

                if (oldHeight > 0)
                {
                    factorX = resultHeight / oldHeight;
                }
                if (oldWidth > 0)
                {
                    factorY = resultWidth / oldWidth;
                }

                TraceEx.Info("SetMeasuredDimension(" + resultWidth + ", " + resultHeight + ")");
                SetMeasuredDimension(resultWidth, resultHeight);
            }
            catch (Exception ex)
            {
                // Any exception during measurement is only logged. It is not rethrown.
                TraceEx.Error(ex, "SignatureDisplayControl.OnMeasure");
            }
        }
    }
}
