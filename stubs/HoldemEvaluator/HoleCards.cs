// Replacement of the outside library HoldemEvaluator (not to be had): only what Nash and
// Nash.Droid call, written from those callers.
using System;
using System.Linq;

namespace HoldemEvaluator
{
    /// <summary>
    /// A player's two cards; equal to the same two cards in either order.
    /// </summary>
    public sealed class HoleCards : IEquatable<HoleCards>
    {
        static readonly Random _rnd = new Random();

        /// <summary>The higher ranked card (the first one of a pair).</summary>
        public Card HighCard { get; }
        public Card LowCard { get; }

        internal HoleCards(Card first, Card second)
        {
            if (first.Equals(second))
                throw new ArgumentException("The two hole cards must differ.");
            var firstIsHigh = first.Rank <= second.Rank;
            HighCard = firstIsHigh ? first : second;
            LowCard = firstIsHigh ? second : first;
        }

        /// <summary>Two different cards drawn from a full deck.</summary>
        public static HoleCards Random()
        {
            lock (_rnd)
            {
                var first = _rnd.Next(52);
                var second = (first + 1 + _rnd.Next(51)) % 52;
                return new HoleCards(new Card(first / 4, first % 4), new Card(second / 4, second % 4));
            }
        }

        public bool Equals(HoleCards other)
            => other != null && (HighCard.Equals(other.HighCard) && LowCard.Equals(other.LowCard)
                                 || HighCard.Equals(other.LowCard) && LowCard.Equals(other.HighCard));
        public override bool Equals(object obj) => Equals(obj as HoleCards);
        public override int GetHashCode() => HighCard.GetHashCode() ^ LowCard.GetHashCode();

        /// <summary>
        /// One fixed order of the 169 hand classes, by all-in equity against a random hand, and
        /// the rank of a hand: the share of the 1326 hands whose class comes before its own.
        /// </summary>
        public static class Ranking
        {
            const string _order =
                "AA KK QQ JJ TT 99 88 AKs 77 AQs AJs AKo ATs AQo AJo KQs 66 A9s ATo KJs A8s KTs KQo A7s A9o KJo " +
                "55 QJs K9s A5s A6s A8o KTo QTs A4s A7o K8s A3s QJo K9o A5o A6o Q9s K7s JTs A2s QTo 44 A4o K6s " +
                "K8o Q8s A3o K5s J9s Q9o JTo K7o A2o K4s Q7s K6o K3s T9s J8s 33 Q6s Q8o K5o J9o K2s Q5s T8s K4o " +
                "J7s Q4s Q7o T9o J8o K3o Q6o Q3s 98s T7s J6s K2o 22 Q2s Q5o J5s T8o J7o Q4o 97s J4s T6s J3s Q3o " +
                "98o 87s T7o J6o 96s J2s Q2o T5s J5o T4s 97o 86s J4o T6o 95s T3s 76s J3o 87o T2s 85s 96o J2o T5o " +
                "94s 75s T4o 65s 86o 93s 84s 95o T3o 76o 92s 74s 54s T2o 85o 64s 83s 94o 75o 82s 73s 93o 65o 53s " +
                "63s 84o 92o 43s 74o 72s 54o 64o 52s 62s 83o 42s 82o 73o 53o 63o 32s 43o 72o 52o 62o 42o 32o";

            /// <summary>The grid cells of the classes, best first.</summary>
            internal static readonly (int x, int y)[] Classes = _order.Split(' ')
                .Select(notation => { var p = Hand.Grid.GetPosition(notation); return (p.Item1, p.Item2); }).ToArray();

            /// <summary>For each class in order, the number of hands of the classes before it.</summary>
            static readonly int[] _combosBefore = Classes
                .Select((c, i) => Classes.Take(i).Sum(p => Hand.Grid.GetComboCount(p.x, p.y))).ToArray();

            public static float GetHoleCardsRank(HoleCards holeCards)
                => _combosBefore[Array.IndexOf(Classes, Hand.Grid.GetPosition(holeCards))] / 1326f;

            /// <summary>A hand of the class that holds the given rank (0..1), with random suits.</summary>
            public static HoleCards GetHoleCardsFromRank(float rank)
            {
                var index = Array.FindLastIndex(_combosBefore, before => before <= rank * 1326f);
                var (x, y) = Classes[Math.Max(index, 0)];
                var hands = Hand.Grid.GetHoleCards(x, y).ToArray();
                lock (_rnd)
                    return hands[_rnd.Next(hands.Length)];
            }
        }
    }
}
