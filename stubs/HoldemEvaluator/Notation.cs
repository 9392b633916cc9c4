// Replacement of the outside library HoldemEvaluator (not to be had): only what Nash and
// Nash.Droid call, written from those callers.
using System;

namespace HoldemEvaluator
{
    public static class Notation
    {
        internal const string Ranks = "AKQJT98765432";
        internal const string Suits = "dshc";

        /// <summary>
        /// The rank's place from the ace down: A is 0, K is 1, ..., 2 is 12; this is also its row
        /// and column in Hand.Grid.
        /// </summary>
        public static int ParseRank(char rank)
        {
            var index = Ranks.IndexOf(char.ToUpperInvariant(rank));
            if (index < 0)
                throw new ArgumentException($"'{rank}' is no rank of {Ranks}.", nameof(rank));
            return index;
        }
    }
}
