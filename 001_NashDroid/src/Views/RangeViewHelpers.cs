/*
 * Restyles a RangeView by running modifier callbacks on each of the 169 cells, visiting them
 * column by column and passing each cell with its column, row and a Context for colour lookup.
 * SetupRangeChart gives cells their labels and a base colour for pairs, suited hands or offsuit
 * hands. FillRangeChart runs that setup and then highlights each cell the Range marks as included.
 * Neither method redraws the chart, and a null chart does nothing.
 */
using System;
using Android.Content;
using HoldemEvaluator;
using static HoldemEvaluator.Notation;

namespace Nash.Droid.Views
{
    public static class RangeViewHelpers
    {
        public static void SetupRangeChart(RangeView chart, Context context)
        {
            if (chart != null)
                ApplyOnChart(mod_SetupRangeChart, chart, context);
        }

        public static void FillRangeChart(RangeView chart, Range range, Context context)
        {
            if (chart != null)
            {
                // The modifiers run in array order for each cell, so the setup resets its colours
                // before the range step can override them.
                ApplyOnChart(new Action<GridCell, int, int, Context>[]
                {
                    mod_SetupRangeChart,
                    (cell, x, y, ctxt) =>
                    {
                        cell.Selected = range[x, y];
                        if (cell.Selected)
                        {
                            cell.Background.Color = ctxt.Resources.GetColor(Resource.Color.range_chart_active_background);
                            cell.Foreground.Color = ctxt.Resources.GetColor(Resource.Color.range_chart_active_foreground);
                        }
                        else
                        {
                            // Unselected cells keep the background chosen by the setup step and
                            // only get the inactive text colour.
                            cell.Foreground.Color = ctxt.Resources.GetColor(Resource.Color.range_chart_inactive_foreground);
                        }
                    }
                }, chart, context);
            }
        }

        static void mod_SetupRangeChart(GridCell cell, int x, int y, Context context)
        {
            cell.DisplayValue = Hand.Grid.GetNotation(x, y);
            cell.Foreground.Color = context.Resources.GetColor(Resource.Color.range_chart_inactive_foreground);
            // The diagonal holds pairs; cells with column greater than row are coloured as suited
            // and the rest as offsuit.
            if (x == y)
                cell.Background.Color = context.Resources.GetColor(Resource.Color.range_chart_pairs);
            else if (x > y)
                cell.Background.Color = context.Resources.GetColor(Resource.Color.range_chart_suited);
            else
                cell.Background.Color = context.Resources.GetColor(Resource.Color.range_chart_offsuited);
        }

        #region Helpers
        static void ApplyOnChart(Action<GridCell, int, int, Context> modifier, RangeView chart, Context context)
            => ApplyOnChart(new Action<GridCell, int, int, Context>[] { modifier }, chart, context);
        static void ApplyOnChart(Action<GridCell, int, int, Context>[] modifiers, RangeView chart, Context context)
        {
            for (int i = 0; i < 13; i++)
                for (int j = 0; j < 13; j++)
                    foreach (var m in modifiers)
                    {
                        // Uses RangeView's column-and-row indexer; a null cell is skipped instead
                        // of passed to the modifier.
                        var cell = chart[i, j];
                        if (cell != null)
                            m(cell, i, j, context);
                    }
        }
        #endregion
    }
}
