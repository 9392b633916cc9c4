/*
 * Draws a 13×13 hand grid as square cells. Each cell is labelled with the notation Hand.Grid gives
 * for its column and row, and the grid fills the view's smaller dimension. Cells are GridCell
 * objects whose paints and labels other code changes through the indexers: by column and row, by
 * two rank characters plus suitedness, or by a notation string. The view redraws only when
 * invalidated and does not invalidate itself after a cell changes.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using HoldemEvaluator;

namespace Nash.Droid.Views
{
    public class RangeView : View
    {
        private static readonly int CELL_N = 13;

        Context _context;
        /// <summary>
        /// Indexed [column][row]; in OnDraw the first index sets x and the second sets y.
        /// </summary>
        GridCell[][] _cells;

        #region Constructors

        public RangeView(Context context) : base(context)
        {
            Initialize(context);
        }

        public RangeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public RangeView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        #endregion

        public int Size => Math.Min(Width, Height);
        public float CellSpacing { get; set; } = 0.05f;

        void Initialize(Context ctx)
        {
            _context = ctx;

            _cells = new GridCell[CELL_N][];
            for (int i = 0; i < CELL_N; i++)
            {
                _cells[i] = new GridCell[CELL_N];
                for (int j = 0; j < CELL_N; j++)
                {
                    _cells[i][j] = new GridCell
                    {
                        Background = new Paint { Color = Color.WhiteSmoke },
                        Foreground = new Paint { Color = Color.Black },
                        DisplayValue = Hand.Grid.GetNotation(i, j)
                    };
                }
            }
        }

        #region Drawing

        protected override void OnDraw(Canvas canvas)
        {
            // Integer division, so a square of 650 gives cells of 50, a gap of (int)(50 × 0.05) =
            // 2, and a visible square of 48. Any remainder on the right and bottom stays empty.
            var cellSize = Size / CELL_N;
            int spacing = (int)(cellSize * CellSpacing);
            var cellDisplaySize = cellSize - spacing;

            for (int i = 0; i < CELL_N; i++)
            {
                for (int j = 0; j < CELL_N; j++)
                {
                    var rect = new Rect(spacing + i * cellSize,
                                        spacing + j * cellSize,
                                        spacing + i * cellSize + cellDisplaySize,
                                        spacing + j * cellSize + cellDisplaySize);
                    var cell = _cells[i][j];
                    // The text size is set on each draw from the current cell size, so labels
                    // scale with the view.
                    cell.Foreground.TextSize = cellDisplaySize * 0.48f;

                    var textBounds = new Rect();
                    cell.Foreground.GetTextBounds(cell.DisplayValue, 0, cell.DisplayValue.Length, textBounds);

                    canvas.DrawRect(rect, cell.Background);
                    // Centres the label using its measured bounds: half the cell minus half the
                    // text width across, and half the cell plus half the text height down to the
                    // baseline.
                    canvas.DrawText(cell.DisplayValue,
                                    rect.Left + cellDisplaySize / 2 - textBounds.Width() / 2,
                                    rect.Top + cellDisplaySize / 2 + textBounds.Height() / 2,
                                    cell.Foreground);
                }
            }
        }

        #endregion

        #region Public API

        public GridCell this[int col, int row] => _cells[col][row];
        /// <summary>
        /// Case does not matter. The two ranks are put in a fixed order (larger ParseRank value
        /// second) before the lookup. A pair like 'q','q' gives "QQ" whatever the suited flag; any
        /// other pair gets an "s" or "o" suffix.
        /// </summary>
        public GridCell this[char c1, char c2, bool suited]
        {
            get
            {
                c1 = char.ToUpper(c1);
                c2 = char.ToUpper(c2);

                if (Notation.ParseRank(c1) > Notation.ParseRank(c2))
                {
                    var t = c1;
                    c1 = c2;
                    c2 = t;
                }

                if (c1 == c2)
                    return this[$"{c1}{c2}"];
                else
                    return this[$"{c1}{c2}{(suited ? "s" : "o")}"];
            }
        }
        public GridCell this[string hand]
        {
            get
            {
                // The notation is turned into a grid position by Hand.Grid.GetPosition, and that
                // position is used as [column][row].
                var pos = Hand.Grid.GetPosition(hand);
                return _cells[pos.Item1][pos.Item2];
            }
        }
        #endregion
    }

    /// <summary>
    /// Display state for one grid cell. Only the paints and DisplayValue affect drawing; Selected
    /// is set by RangeViewHelpers but RangeView does not read it.
    /// </summary>
    public class GridCell
    {
        public bool Selected { get; set; }
        public Paint Background { get; set; } = new Paint { Color = Color.WhiteSmoke };
        public Paint Foreground { get; set; } = new Paint { Color = Color.DarkGray };
        public string DisplayValue { get; set; } = string.Empty;
    }
}
