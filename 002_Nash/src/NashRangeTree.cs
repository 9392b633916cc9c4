using System;
using System.Collections.Generic;
using System.Linq;
using static HoldemEvaluator.HEHelper;

namespace Nash
{
    /// <summary>
    /// This class presents all ranges from the calculation in an easy accessible format.
    /// </summary>
    public class RangeTree
    {
        /// <summary>
        /// Gets the player count at the table.
        /// </summary>
        /// <value>
        /// The player count.
        /// </value>
        public int PlayerCount { get; private set; }

        /// <summary>
        /// The all ranges in a hirachical structure.
        /// </summary>
        private List<RangeTreeNode> Ranges = new List<RangeTreeNode>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RangeTree"/> class.
        /// </summary>
        /// <param name="rangeCollection">The linear calculation result range collection.</param>
        /// <param name="playerCount">The player count.</param>
        public RangeTree(ICollection<HoldemEvaluator.Range> rangeCollection, int playerCount)
        {
            // The linear result is read in order into a tree: pusher nodes at the top, callers
            // below, over-callers below those.
            PlayerCount = playerCount;
            int i = 0;
            var root = new RangeTreeNode(null);

            NextLevel(0, rangeCollection, ref i, root, 0);

            Ranges = root.SubRanges;
        }

        /// <summary>
        /// Reads the ranges of the next level of the tree.
        /// </summary>
        /// <param name="currentPlayer">The current player.</param>
        /// <param name="rangeCollection">The calcuation result ranges in a linear format.</param>
        /// <param name="i">The index in the calculation result.</param>
        /// <param name="currentNode">The current tree node.</param>
        /// <param name="actionLevel">0 for the root, 1 for the pusher, 2 for the caller and 3 for the over caller.</param>
        private void NextLevel(int currentPlayer, ICollection<HoldemEvaluator.Range> rangeCollection, ref int i, RangeTreeNode currentNode, int actionLevel)
        {
            if (actionLevel <= 2)
            {
                // The root iterates all players except the last, who cannot push; deeper levels
                // start one seat after the acting player.
                for (int nextPlayer = actionLevel == 0 ? 0 : currentPlayer + 1; nextPlayer < PlayerCount - (actionLevel == 0 ? 1 : 0); nextPlayer++)
                {
                    // Callers are inserted at the front, so each player's children end up in
                    // reverse order of seat. This has to match the order of the linear input.
                    if (actionLevel == 2)
                    {
                        currentNode.SubRanges.Insert(0, new RangeTreeNode());
                    }
                    else
                    {
                        currentNode.SubRanges.Add(new RangeTreeNode());
                    }

                    // The node just created is the first or last child, depending on where it was
                    // inserted above.
                    NextLevel(nextPlayer, rangeCollection, ref i, actionLevel == 2 ? currentNode.SubRanges.First() : currentNode.SubRanges.Last(), actionLevel + 1);
                }
            }

            // Children are filled before the parent, so the over-call ranges come before the call
            // range, which comes before the push range, in the linear collection.
            if (actionLevel != 0)
            {
                // Throws if the collection holds fewer ranges than the tree needs for PlayerCount.
                currentNode.Range = rangeCollection.ElementAt(i++);
            }
        }

        /// <summary>
        /// Gets the matching range.
        /// </summary>
        /// <param name="playerPU">The player who pushed all-in.</param>
        /// <param name="playerCA">The player who called the all-in, or -1 for the push range.</param>
        /// <param name="playerOC">The player who over called, or -1 for the call range.</param>
        /// <returns>The range from the calculation</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// The player who pushed should be indexed from 0 to Playercount-2 where 0 is the first player to act preflop.
        /// or
        /// The player who called should be indexed starting from one player behind the one who pushed to Playercount-1 where 0 is the first player to act preflop.
        /// or
        /// The player who over called should be indexed starting from one player behind the first caller to Playercount-1 where 0 is the first player to act preflop.
        /// </exception>
        public HoldemEvaluator.Range GetRange(int playerPU, int playerCA = -1, int playerOC = -1)
        {
            // Index 0 is the first player to act; the last player has no push node.
            if (playerPU >= 0 && playerPU < Ranges.Count)
            {
                var pu = Ranges[playerPU];
                if (playerCA == -1)
                {
                    return pu.Range;
                }

                if (playerCA > playerPU && playerCA - playerPU <= pu.SubRanges.Count)
                {
                    // Children are reached by seat distance from the parent, so the caller
                    // directly behind the pusher is at index 0.
                    var ca = pu.SubRanges[playerCA - playerPU - 1];
                    if (playerOC == -1)
                    {
                        return ca.Range;
                    }

                    if (playerOC > playerCA && playerOC - playerCA <= ca.SubRanges.Count)
                    {
                        return ca.SubRanges[playerOC - playerCA - 1].Range;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("PlayerOC", playerOC, string.Format("The player who over called should be indexed starting from one player behind the first caller (in this case {0}) to Playercount-1 where 0 is the first player to act preflop.", playerCA.ToString()));
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("PlayerCA", playerCA, string.Format("The player who called should be indexed starting from one player behind the one who pushed (in this case {0}) to Playercount-1 where 0 is the first player to act preflop.", playerPU.ToString()));
                }

            }
            else
            {
                throw new ArgumentOutOfRangeException("PlayerPU", playerPU, "The player who pushed should be indexed from 0 to Playercount-2 where 0 is the first player to act preflop.");
            }
        }
    }

    /// <summary>
    /// This class is a tree node of the all ranges data structure.
    /// </summary>
    /// <seealso cref="Nash.RangeTree" />
    class RangeTreeNode
    {
        public List<RangeTreeNode> SubRanges { get; set; } = new List<RangeTreeNode>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RangeTreeNode"/> class.
        /// </summary>
        /// <param name="ownRange">The range of this node.</param>
        public RangeTreeNode(HoldemEvaluator.Range ownRange = null)
        {
            Range = ownRange;
        }

        /// <summary>
        /// Gets or sets the Sub Range.
        /// </summary>
        /// <value>
        /// The range.
        /// </value>
        public HoldemEvaluator.Range Range { get; set; }
    }
}
