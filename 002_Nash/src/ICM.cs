using System;
using System.Collections.Generic;
using System.Linq;
using static HoldemEvaluator.HEHelper;

namespace Nash
{
    /// <summary>
    /// This class calculates the $ equivalence of chip stacks.
    /// https://www.pokerstars.com/poker/room/magazine/?articleId=mtt-chop-and-icm
    /// </summary>
    public static class ICM
    {
        /// <summary>
        /// Returns $ equivalence of a stack
        /// </summary>
        /// <param name="payouts">The prizepool split</param>
        /// <param name="stacks">The players stacks</param>
        /// <param name="player">The index of the player</param>
        /// <returns>The players expected tournament result as a percentage value between 0 and 1</returns>
        public static float GetEquity(IList<float> payouts, IList<float> stacks, int player)
        {
            if (payouts == null)
            {
                throw new ArgumentNullException("payouts");
            }
            if (stacks == null)
            {
                throw new ArgumentNullException("stacks");
            }
            if (player < 0 || player >= stacks.Count)
            {
                throw new ArgumentOutOfRangeException("player", player, string.Format("Player should be indexed from 0 to the amount of stacks ({0}).", stacks.Count));
            }

            // Dividing by the payout sum normalises the result to 0..1, so payouts may be given as
            // absolute amounts or as fractions.
            return GetEquity(payouts, stacks, stacks.Sum(), player, 0) / payouts.Sum();
        }

        /// <summary>
        /// Recursive ICM: the chance of finishing at place depth is the stack share of the chips
        /// still in play. Example: stacks 60/40 with payouts 0.5/0.5 give player 0 0.6*0.5 +
        /// 0.4*(60/60)*0.5 = 0.5.
        /// </summary>
        private static float GetEquity(IList<float> payouts, IList<float> stacks, float totalChips, int player, int depth)
        {
            var currentEq = stacks[player] / totalChips * payouts[depth];

            if ((depth + 1) >= payouts.Count)
            {
                return currentEq;
            }

            // Each opponent with chips is tried as the finisher of the current place, weighted by
            // its share of the chips.
            for (int i = 0; i < stacks.Count; i++)
            {
                if (i != player && stacks[i] > 0)
                {
                    var save = stacks[i];
                    // The stack list is zeroed in place for the recursion and restored afterwards,
                    // so the caller's list must not be read from another thread meanwhile.
                    stacks[i] = 0;

                    currentEq += GetEquity(payouts, stacks, totalChips - save, player, depth + 1) * save / totalChips;

                    stacks[i] = save;
                }
            }

            return currentEq;
        }
    }
}
