/*
 * Draws a horizontal gauge from the markers and bars stored in two lists, with every position
 * taken as a fraction of the view's width (0 at the left, 1 at the right). The add and clear
 * methods only change the lists, so callers must invalidate the view to see changes.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Nash.Droid.Views
{
    public class RankingBarView : View
    {
        Context _context;
        List<(float position, Color color)> _markers;
        List<(float start, float end)> _bars;

        public Color BarPositiveColor { get; set; } = Color.Green;
        public Color BarNegativeColor { get; set; } = Color.Red;

        #region Constructors
        public RankingBarView(Context context) : base(context)
        {
            Initialize(context);
        }

        public RankingBarView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public RankingBarView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }
        #endregion

        void Initialize(Context ctx)
        {
            _context = ctx;
            _markers = new List<(float, Color)>();
            _bars = new List<(float, float)>();
        }

        #region Public API
        public void AddMarker(float position, Color color)
            => _markers.Add((position, color));

        public void AddHorizontalBar(float startPosition, float endPosition)
            => _bars.Add((startPosition, endPosition));

        public void ClearAll()
        {
            _markers.Clear();
            _bars.Clear();
        }
        #endregion

        #region Drawing
        protected override void OnDraw(Canvas canvas)
        {
            // The background is a rounded strip covering the middle 60% of the view's height.
            canvas.DrawRoundRect(new RectF(0, 0.2f * canvas.Height, canvas.Width, 0.8f * canvas.Height),
                                 10, 10, new Paint { Color = _context.Resources.GetColor(Resource.Color.ranking_bar_background) });

            // Bars are thick lines across the vertical centre. For example, start 0.3 and end 0.5
            // on a 400-pixel view draw from x = 120 to x = 200 in the positive colour; a start
            // greater than its end uses the negative colour.
            foreach (var bar in _bars)
                canvas.DrawLine(bar.start * canvas.Width, canvas.Height * 0.5f,
                                bar.end * canvas.Width, canvas.Height * 0.5f,
                                new Paint
                                {
                                    Color = bar.start <= bar.end ? BarPositiveColor : BarNegativeColor,
                                    StrokeWidth = 18f
                                });

            // Markers are thin full-height lines drawn after the bars, so they appear on top of
            // them.
            foreach (var marker in _markers)
                canvas.DrawLine(marker.position * canvas.Width, 0,
                                marker.position * canvas.Width, canvas.Height,
                                new Paint { Color = marker.color, StrokeWidth = 3f });
        }
        #endregion
    }
}
