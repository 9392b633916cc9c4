// Replacement of the outside library HoldemEvaluator (not to be had): only what Nash and
// Nash.Droid call, written from those callers.
using System.Collections.Generic;
using System.Linq;

namespace HoldemEvaluator
{
    /// <summary>
    /// A set of hand classes on the 13x13 grid of Hand.Grid.
    /// </summary>
    public class Range
    {
        readonly bool[,] _grid = new bool[13, 13];

        public Range() { }

        /// <summary>
        /// The best classes by HoleCards.Ranking, taken while the hands before a class are fewer
        /// than the share of all 1326; one ranking serves every player count.
        /// </summary>
        public Range(float share, int playerCount)
        {
            var before = 0;
            foreach (var (x, y) in HoleCards.Ranking.Classes)
            {
                if (before >= share * 1326f)
                    break;
                _grid[x, y] = true;
                before += Hand.Grid.GetComboCount(x, y);
            }
        }

        public bool this[int x, int y]
        {
            get => _grid[x, y];
            set => _grid[x, y] = value;
        }

        IEnumerable<(int x, int y)> SelectedCells
            => from x in Enumerable.Range(0, 13) from y in Enumerable.Range(0, 13) where _grid[x, y] select (x, y);

        /// <summary>The share of the 1326 hands that the selected classes hold.</summary>
        public float Percentage => SelectedCells.Sum(c => Hand.Grid.GetComboCount(c.x, c.y)) / 1326f;

        public IEnumerable<HoleCards> SelectedHoleCards => SelectedCells.SelectMany(c => Hand.Grid.GetHoleCards(c.x, c.y));
    }
}
