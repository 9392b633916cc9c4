// Replacement of the outside library HoldemEvaluator (not to be had): only what Nash and
// Nash.Droid call, written from those callers.
using System;

namespace HoldemEvaluator
{
    public sealed class Card : IEquatable<Card>
    {
        /// <summary>0 for an ace down to 12 for a deuce, as Notation.ParseRank reads it.</summary>
        public int Rank { get; }
        /// <summary>Index in "dshc".</summary>
        public int Suit { get; }

        internal Card(int rank, int suit)
        {
            Rank = rank;
            Suit = suit;
        }

        /// <summary>Reads a card such as "Ad" or "9c".</summary>
        public static Card Parse(string card)
        {
            if (card == null || card.Length != 2 || Notation.Suits.IndexOf(card[1]) < 0)
                throw new FormatException($"\"{card}\" is no card: a rank of {Notation.Ranks} and a suit of {Notation.Suits}.");
            return new Card(Notation.ParseRank(card[0]), Notation.Suits.IndexOf(card[1]));
        }

        public bool Equals(Card other) => other != null && other.Rank == Rank && other.Suit == Suit;
        public override bool Equals(object obj) => Equals(obj as Card);
        public override int GetHashCode() => Rank * 4 + Suit;
    }
}
