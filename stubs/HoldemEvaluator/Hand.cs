// Replacement of the outside library HoldemEvaluator (not to be had): only what Nash and
// Nash.Droid call, written from those callers.
using System;
using System.Collections.Generic;

namespace HoldemEvaluator
{
    public static class Hand
    {
        /// <summary>
        /// The 13x13 chart of hand classes, ranks from the ace down: pairs on the diagonal, suited
        /// hands where x > y, offsuit hands where x < y.
        /// </summary>
        public static class Grid
        {
            public static string GetNotation(int x, int y)
            {
                var high = Notation.Ranks[Math.Min(x, y)];
                var low = Notation.Ranks[Math.Max(x, y)];
                return x == y ? $"{high}{low}" : $"{high}{low}{(x > y ? 's' : 'o')}";
            }

            /// <summary>The inverse of GetNotation: "AA", "AKs" or "AKo", the higher rank first.</summary>
            public static Tuple<int, int> GetPosition(string notation)
            {
                if (notation == null || notation.Length < 2 || notation.Length > 3)
                    throw new FormatException($"\"{notation}\" is no hand class such as AA, AKs or AKo.");
                int high = Notation.ParseRank(notation[0]), low = Notation.ParseRank(notation[1]);
                var kind = notation.Length == 3 ? char.ToLowerInvariant(notation[2]) : ' ';
                if (high == low ? kind != ' ' : high > low || (kind != 's' && kind != 'o'))
                    throw new FormatException($"\"{notation}\" is no hand class such as AA, AKs or AKo.");
                return kind == 's' ? Tuple.Create(low, high) : Tuple.Create(high, low);
            }

            /// <summary>Every hand of the class at [x, y]: 6 for a pair, 4 suited, 12 offsuit.</summary>
            internal static IEnumerable<HoleCards> GetHoleCards(int x, int y)
            {
                int high = Math.Min(x, y), low = Math.Max(x, y);
                for (int s1 = 0; s1 < 4; s1++)
                    for (int s2 = 0; s2 < 4; s2++)
                        if (x == y ? s1 < s2 : (x > y) == (s1 == s2))
                            yield return new HoleCards(new Card(high, s1), new Card(low, s2));
            }

            internal static int GetComboCount(int x, int y) => x == y ? 6 : x > y ? 4 : 12;

            /// <summary>The cell of the class that the two cards belong to.</summary>
            internal static (int x, int y) GetPosition(HoleCards holeCards)
            {
                int high = holeCards.HighCard.Rank, low = holeCards.LowCard.Rank;
                return holeCards.HighCard.Suit == holeCards.LowCard.Suit ? (low, high) : (high, low);
            }
        }
    }
}
