/*
 * Estimates preflop all-in outcomes for push/fold play and turns them into matrices: closed-form
 * equity estimates for two or three ranges, the probability of each shove/call situation, and the
 * chip stacks each outcome leaves. A situation is an int bitmask in which bit i means player i
 * went all-in. GetBinarySituations lists every one-shover and two-player mask, and FastIndices
 * turns a mask into its ascending player indices. By default GetProbabilities and GetStackPost
 * build the same mask list, so their columns and rows line up outcome by outcome for one- and
 * two-player masks; GetProbabilities(rangeA, rangeB) and GetStacksPostHU do the same for heads-up
 * with a fixed four-outcome order. ExpandRight and the static expandArray buffer it writes form a
 * separate bit-deposit helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using MathNet.Numerics.LinearAlgebra;

namespace Nash.Algorithms.Support
{
    /// <summary>
    /// Every member is static and works on floats, lists and bitmasks passed in by the caller. The
    /// only mutable state is the expandArray scratch buffer, which ExpandRight rewrites on every
    /// call.
    /// </summary>
    public static class Preflop
    {
        /// <summary>
        /// Scratch storage for ExpandRight. The first loop stores in slot k the mask bits that must
        /// move left by 2^k, and the second loop reads the slots back from 4 down to 0. The five
        /// slots match the five shift distances 1, 2, 4, 8 and 16, which together can carry a bit
        /// across a 32-bit int.
        /// </summary>
        private static int[] expandArray = new int[5];

        /// <summary>
        /// Evaluates a degree-7 polynomial in ratio. GetEquityA always passes the smaller range
        /// divided by the larger, so ratio lies in (0, 1] for positive ranges. Tracing the
        /// coefficients gives about 0.865 at ratio 0, about 0.575 at ratio 0.5 and about 0.498 at
        /// ratio 1, so the narrower of two ranges gets the larger share. Nothing clamps the result,
        /// so a ratio outside [0, 1] returns whatever the polynomial yields.
        /// </summary>
        private static float GetEquityAByRatio(float ratio)
        {
            // Powers are built up one step at a time in ratioPower, so each term reuses the
            // previous power rather than calling Math.Pow.
            var f = 0.86475945f - 3.4236474f * ratio;
            var ratioPower = ratio * ratio;
            f = f + 22.974712f * ratioPower;
            ratioPower = ratioPower * ratio;
            f = f - 86.3885f * ratioPower;
            ratioPower = ratioPower * ratio;
            f = f + 182.94563f * ratioPower;
            ratioPower = ratioPower * ratio;
            f = f - 218.23193f * ratioPower;
            ratioPower = ratioPower * ratio;
            f = f + 136.68185f * ratioPower;
            ratioPower = ratioPower * ratio;
            // The last term is applied to ratio to the seventh power. At ratio 1 every power is 1,
            // so the result is the plain sum of the coefficients, about 0.4979.
            return f - 34.924973f * ratioPower;
        }

        /// <summary>
        /// Returns the equity estimation (as a ratio from 0 to 1) for hand A, given the two ranges.
        /// </summary>
        /// <param name="rangeA">Range of hand A, as an offset in percentages from the total, ranging from 0(0%) to 1(100%).</param>
        /// <param name="rangeB">Range of hand B, as an offset in percentages from the total, ranging from 0(0%) to 1(100%).</param>
        /// <returns></returns>
        public static float GetEquityA(float rangeA, float rangeB)
        {
            // This is checked before rangeB, so a call with both ranges zero gives A 0. GetEquityB
            // gives B 1 for the same call, so the two shares still add up to one.
            if (rangeA == 0) return 0;
            // Reached only with rangeA non-zero: a player who never enters the pot hands A all the
            // equity. This check also stops the rangeA / rangeB division below from running with a
            // zero divisor.
            if (rangeB == 0) return 1;
            // For positive ranges this keeps the polynomial input at or below one. When A holds
            // the wider range, the ratio is inverted and A's share is the complement. Example:
            // rangeA 0.4 and rangeB 0.2 give ratio 0.5 and a polynomial value of about 0.575, so A
            // gets about 0.425.
            if (rangeA > rangeB) return 1 - GetEquityAByRatio(rangeB / rangeA);
            // Equal ranges also take this branch and return about 0.498, where the other branch
            // would give about 0.502 at ratio 1. Example: rangeA 0.2 and rangeB 0.4 give ratio
            // 0.5, so A gets about 0.575.
            return GetEquityAByRatio(rangeA / rangeB);
        }

        /// <summary>
        /// Three-way equity for A is 1/3 plus a scaled difference of very small powers of the three
        /// ranges. The exponent is positive, so x^e grows with x: A's share rises above 1/3 when
        /// its range is narrower than the other two and falls below 1/3 when it is wider. Example:
        /// rangeA 0.1 with rangeB and rangeC 0.2 gives about 0.333 + 543.418 × 2 × (0.2^e − 0.1^e)
        /// ≈ 0.391.
        /// </summary>
        public static float GetEquityA(float rangeA, float rangeB, float rangeC)
        {
            // Only a zero range for A is handled here. A zero rangeB or rangeC goes into Math.Pow,
            // which returns 0 for a zero base with a positive exponent.
            if (rangeA == 0) return 0;
            // The whole expression is computed in double and narrowed to float only at the end,
            // which matters because the power differences are tiny. With all three ranges equal,
            // the bracket is exactly zero and the result is the 0.3333333333333 constant.
            return (float)(543.4180187867728 * (-2 * Math.Pow(rangeA, 0.00007594958711992683) + Math.Pow(rangeB, 0.00007594958711992683) + Math.Pow(rangeC, 0.00007594958711992683)) + 0.3333333333333);
        }

        /// <summary>
        /// Chooses the formula by argument count. Exactly two values use the heads-up polynomial.
        /// Any other length reads indexes 0 to 2 and uses the three-way formula, so fewer than two
        /// values throws IndexOutOfRangeException and any values past the third play no part.
        /// </summary>
        public static float GetEquityA(params float[] ranges)
        {
            // With two values, this routes to the polynomial through the ratio of the two ranges.
            if (ranges.Length == 2)
                return GetEquityA(ranges[0], ranges[1]);
            // With three or more values, only the first three are read.
            return GetEquityA(ranges[0], ranges[1], ranges[2]);
        }

        /// <summary>
        /// Returns B's heads-up share. For every input, including the zero cases, it equals 1 −
        /// GetEquityA(rangeA, rangeB), so the two shares always sum to one.
        /// </summary>
        public static float GetEquityB(float rangeA, float rangeB)
        {
            // This is checked before rangeB, so both ranges zero gives B 1, matching A's 0 for the
            // same call.
            if (rangeA == 0) return 1;
            if (rangeB == 0) return 0;
            // Both ranges are non-zero here. Example: rangeA 0.2 and rangeB 0.4 give A about
            // 0.575, so B gets about 0.425.
            return 1 - GetEquityA(rangeA, rangeB);
        }

        /// <summary>
        /// The effective stack across any number of players is the smallest stack in the list.
        /// </summary>
        public static float GetEffectiveStack(IList<float> stacks)
        {
            // Null is rejected explicitly. An empty list fails instead inside Enumerable.Min,
            // which throws InvalidOperationException on an empty sequence of non-nullable values.
            if (stacks == null) throw new ArgumentNullException(nameof(stacks));
            return stacks.Min();
        }


        /// <summary>
        /// Two-stack overload, called once per pair inside GetStackPost's Select.
        /// AggressiveInlining is only a hint to the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static float GetEffectiveStack(float stack1, float stack2)
        {
            // Example: stacks 10 and 25 give 10, the most either player can win from the other
            // when both are all-in.
            return Math.Min(stack1, stack2);
        }

        /// <summary>
        /// Calculates the number of chips each category has after the action was completed, assuming no-one folds
        /// HU matrices are always 4x2: SS = [stack1, stack2], BB = [stack1, stack2], Winner1, Winner2
        /// </summary>
        /// <param name="stacks"></param>
        /// <param name="bigBlind"></param>
        /// <param name="smallBlind"></param>
        public static Matrix<float> GetStacksPostHU(IList<float> stacks, float bigBlind, float smallBlind, float ante = 0)
        {
            // Player 0 posts the small blind plus ante, capped at its stack, so a short stack
            // never posts more than it holds. Example: a stack of 0.3 with small blind 0.5 and no
            // ante posts 0.3.
            var posted1 = Math.Min(stacks[0], smallBlind + ante);
            // Player 1 posts the big blind plus ante under the same cap. These two posted amounts
            // are what a folding player gives up in the first two rows.
            var posted2 = Math.Min(stacks[1], bigBlind + ante);
            // This is the minimum over every entry of stacks; with two entries it is the shorter
            // stack, which the all-in winner takes from the loser. Example: stacks [10, 10], big
            // blind 1, small blind 0.5 and no ante give rows [11, 9], [9.5, 10.5], [20, 0] and [0,
            // 20].
            var effectiveStack = GetEffectiveStack(stacks);

            // Rows in the order of the columns of GetProbabilities(rangeA, rangeB): BB folds and
            // gives up what it posted; SB folds and gives up what it posted; the all-in where
            // player 0 wins the effective stack; the all-in where player 0 loses it. Each row keeps
            // the chip total equal to stacks[0] + stacks[1].
            return Matrix<float>.Build.DenseOfArray(new[,]
            {
                {stacks[0] + posted2, stacks[1] - posted2},
                {stacks[0] - posted1, stacks[1] + posted1},
                {stacks[0] + effectiveStack, stacks[1] - effectiveStack},
                {stacks[0] - effectiveStack, stacks[1] + effectiveStack}
            });
        }

        /// <summary>
        /// Returns the matrix of stacks after the action was completed.
        /// Stacks have been post-substracted the blinds.
        /// Matrix with one row per outcome and one column per player
        /// </summary>
        /// <param name="input">game information</param>
        /// <returns></returns>
        public static Matrix<float> GetStackPost(Input input, int[] situations = null)
        {
            // Defaults to the one-shover and two-player masks for this player count, the same list
            // GetProbabilities builds by default. Passing the same array to both keeps their row
            // and column order matched.
            situations = situations ?? GetBinarySituations(input.Stacks.Count);

            // Each outcome row starts from this copy of the stacks. The caller's Input.Stacks
            // stays untouched, which matters because the all-in rows below read the original
            // stacks.
            var basePosted = new List<float>(input.Stacks);

            // The last seat is taken as the big blind and the seat before it as the small blind,
            // so at least two stacks are required. Every row starts with those blinds already
            // taken. Example: stacks [10, 20, 30], small blind 0.5 and big blind 1 give [10, 19.5,
            // 29].
            basePosted[basePosted.Count - 1] -= input.BigBlind;
            basePosted[basePosted.Count - 2] -= input.SmallBlind;

            // Holds one inner list per outcome, in the order the masks are visited; DenseOfRows
            // turns each list into a matrix row.
            var result = new List<List<float>>();

            // A set bit i means player i is all-in. The number of set bits decides how many rows
            // this mask adds.
            foreach (var situation in situations)
            {
                // Returns player indices in ascending order from the lookup table, so every mask
                // must be below 1024, which allows at most ten players.
                var allInPlayers = situation.FastIndices();
                // A mask with no bits set falls to default. Its loop runs zero times, so it adds
                // no row.
                switch (allInPlayers.Length)
                {
                    // A lone shover collects both blinds. With the stacks above, mask 1 gives
                    // [11.5, 19.5, 29]. Mask 4 (the big blind alone) gives [10, 19.5, 30.5], which
                    // is the big blind's own 30 back plus the 0.5 small blind.
                    case 1:
                        //Only one player went all-in, bb and sb folded
                        result.Add(new List<float>(basePosted));
                        result.Last()[allInPlayers[0]] += input.SmallBlind + input.BigBlind;
                        break;
                    // With two or more all-in players, one row is added per possible winner, in
                    // ascending player order. A two-player mask therefore yields the row for its
                    // lower index first and then the row for its higher index.
                    default:
                        //Calculate the stacks for each player winning against the rest of the players
                        for (var winPlayerIndex = 0; winPlayerIndex < allInPlayers.Length; winPlayerIndex++)
                        {
                            // Each winner gets a fresh copy, so rows never share edits. Players
                            // outside the mask keep their post-blind stacks.
                            result.Add(new List<float>(basePosted));
                            var lastRow = result.Last();

                            // For each all-in player, this is the most the winner can take from
                            // it: the smaller of the two original stacks. The winner's own entry
                            // equals its full stack and is skipped below.
                            var effectiveStacks = allInPlayers
                                .Select(ii => GetEffectiveStack(input.Stacks[allInPlayers[winPlayerIndex]], input.Stacks[ii]))
                                .ToArray();
                            // The winner's entry is reset to its full original stack, undoing any
                            // blind deducted in basePosted, because a blind posted by an all-in
                            // player is part of the stack it pushed.
                            lastRow[allInPlayers[winPlayerIndex]] = input.Stacks[allInPlayers[winPlayerIndex]];

                            // p walks positions in allInPlayers, so it indexes effectiveStacks and
                            // allInPlayers in step.
                            for (var p = 0; p < effectiveStacks.Length; p++)
                            {
                                if (winPlayerIndex == p) continue;
                                // The winner collects each loser's matched amount.
                                lastRow[allInPlayers[winPlayerIndex]] += effectiveStacks[p];
                                // Each loser keeps only what the winner could not cover. This is
                                // measured from the loser's original stack, so any blind it posted
                                // counts as part of the amount lost. Example: stacks [10, 20, 30],
                                // mask 3, winner 0: player 1 ends at 20 − 10 = 10 and player 0 at
                                // 10 + 10 = 20.
                                lastRow[allInPlayers[p]] = input.Stacks[allInPlayers[p]] - effectiveStacks[p];
                            }

                            //if bigblind has folded
                            if ((situation & (1 << input.Stacks.Count - 1)) == 0)
                                lastRow[allInPlayers[winPlayerIndex]] += input.BigBlind;
                            // Bit Count − 1 is the big blind and bit Count − 2 the small blind; in
                            // C#, subtraction binds tighter than a shift. A blind whose owner is
                            // not all-in goes to the winner. Finishing the example: the big blind
                            // folded, so player 0 ends at 21 and the row is [21, 10, 29], still
                            // totalling 60.
                            if ((situation & (1 << input.Stacks.Count - 2)) == 0)
                                lastRow[allInPlayers[winPlayerIndex]] += input.SmallBlind;
                        }
                        // Masks with three or more all-in players also use this branch and add one
                        // row per all-in player.
                        break;
                }
            }

            // Every row holds one entry per player, so the result is an outcomes × players matrix.
            return Matrix<float>.Build.DenseOfRows(result);
        }

        /// <summary>
        /// Builds a 1 × N row of outcome probabilities over the masks in situations, rescaled to
        /// sum to one. ranges[i] holds player i's values by column: column 0 is the chance to shove
        /// when nobody has yet, and column k + 1 is the chance to call a shove from player k, as
        /// GetSituationalProbability reads them. With inclSituationalProbability false, every mask
        /// is weighted 1, so only the equity split shapes each pair of entries.
        /// </summary>
        internal static Matrix<float> GetProbabilities(IList<float[]> ranges, int[] situations = null, bool inclSituationalProbability = true)
        {
            // Uses the same default mask list as GetStackPost, so these columns match its rows for
            // one- and two-player masks.
            situations = situations ?? GetBinarySituations(ranges.Count);

            // Grows by one entry per lone-shover mask and two entries per two-player mask, in mask
            // order.
            var probabilities = new List<float>();
            foreach (var activePlayers in situations)
            {
                // Indices are ascending, so players[0] is the earlier seat, the one whose shove
                // the later seat answered.
                var players = activePlayers.FastIndices();
                // This is the weight of reaching this mask at all. It is replaced by 1 when the
                // caller wants only the equity shares.
                var probability = inclSituationalProbability ? GetSituationalProbability(ranges, activePlayers) : 1;

                switch (players.Length)
                {
                    // A lone shover adds one entry, matching GetStackPost's single row for that
                    // mask.
                    case 1:
                        probabilities.Add(probability);
                        continue;
                    case 2:
                        // Compares the earlier player's opening value (column 0) with the later
                        // player's calling value against that player (column players[0] + 1).
                        // Example: with three players, mask 6 (players 1 and 2) uses ranges[1][0]
                        // against ranges[2][2].
                        var equityA = GetEquityA(ranges[players[0]][0], ranges[players[1]][players[0] + 1]);
                        // Adds two entries in the same order as GetStackPost's rows: the earlier
                        // seat wins, then the later seat wins. Together they carry the mask's full
                        // weight.
                        probabilities.Add(probability * equityA);
                        probabilities.Add(probability * (1f - equityA));
                        break;
                    // Masks with zero players, or with three or more, add no entry.
                    default:
                        continue;
                }
            }

            // A single-row column-major layout puts one list value per column, in list order.
            // Dividing by the sum turns the weights into a distribution. Example: weights 0.3, 0.1
            // and 0.1 become 0.6, 0.2 and 0.2.
            return Matrix<float>.Build.DenseOfColumnMajor(1, probabilities.Count, probabilities).Divide(probabilities.Sum());
        }

        /// <summary>
        /// Generate Bin list
        /// </summary>
        /// <param name="playerCount"></param>
        /// <returns></returns>
        private static int[] GetBinarySituations(int playerCount)
        {
            // Lists all one-bit masks first, then all two-bit masks, each group in increasing
            // numeric order. Example: 3 players give 1, 2, 4, 3, 5, 6. In general n players give n
            // + n(n − 1)/2 masks.
            return AllBitCombos(1, playerCount).Concat(AllBitCombos(2, playerCount)).ToArray();
        }

        /// <summary>
        /// Computes the probability that play reaches exactly this mask, with seats acting in index
        /// order. Before any shove, each player shoves with its column 0 value or folds with 1
        /// minus it. Once player k has shoved, later players call with column k + 1 or fold with 1
        /// minus it. Example with three players: mask 1 gives r0[0] × (1 − r1[1]) × (1 − r2[1]),
        /// and mask 6 gives (1 − r0[0]) × r1[0] × r2[2].
        /// </summary>
        private static float GetSituationalProbability(IList<float[]> ranges, int situation)
        {
            // rangeColumn is 0 until someone shoves. It then holds the shover's index + 1, which
            // picks the calling-range column.
            var rangeColumn = 0;
            // The product starts at 1. With a single player, the first pass hits the last-seat
            // check below and returns 1 at once.
            float probability = 1;

            // Visits seats in index order, which serves as the order of action.
            for (int i = 0; i < ranges.Count; i++)
            {
                // When every earlier seat has folded, the last seat's choice is not multiplied in.
                // A mask holding only the last seat therefore gets the probability that all
                // earlier seats fold; for three players, mask 4 gives (1 − r0[0]) × (1 − r1[0]).
                // This also means the last seat never sets rangeColumn.
                if (rangeColumn == 0 && i == ranges.Count - 1)
                    return probability;

                if ((situation & (1 << i)) != 0)
                {
                    // Before a shove, this factor is the chance to shove; after a shove, it is the
                    // chance to call that shover.
                    probability *= ranges[i][rangeColumn];
                    // A second all-in player ends the walk, so seats after the caller never enter
                    // the product.
                    if (rangeColumn != 0) return probability;
                    // Stores the shover's index + 1, so later players read the column for calling
                    // this shover. The + 1 also keeps the value non-zero when player 0 is the
                    // shover.
                    rangeColumn = i + 1;
                }
                else
                {
                    // A clear bit is a fold: before a shove it means declining to open; after a
                    // shove it means declining to call.
                    probability *= 1f - ranges[i][rangeColumn];
                }
            }

            // Reached when the mask has one player and a shover exists, after every later seat has
            // been multiplied in as a fold.
            return probability;
        }

        /// <summary>
        /// Heads-up counterpart of GetProbabilities, laid out to match GetStacksPostHU's rows: A
        /// shoves and B folds, A folds, A shoves and B calls with A winning, then the same with B
        /// winning. The four entries sum to one without rescaling, because the two equities sum to
        /// one. Example: rangeA 0.4 and rangeB 0.2 give about [0.32, 0.6, 0.034, 0.046].
        /// </summary>
        public static Matrix<float> GetProbabilities(float rangeA, float rangeB)
        {
            return Matrix<float>.Build.DenseOfArray(new[,]
            {
                {
                    rangeA * (1f - rangeB),
                    1f - rangeA,
                    rangeA * rangeB * GetEquityA(rangeA, rangeB),
                    rangeA * rangeB * GetEquityB(rangeA, rangeB)
                }
            });
        }

        /// <summary>
        /// Spreads the low-order bits of i, lowest first, onto the set-bit positions of mask,
        /// lowest first, and clears every other bit. Example: with mask 0b1010, i = 0b01 gives
        /// 0b0010, i = 0b10 gives 0b1000, and i = 0b11 gives 0b1010. The first loop splits each
        /// bit's move into shifts of 1, 2, 4, 8 and 16; the second loop applies them.
        /// </summary>
        private static int ExpandRight(int i, int mask)
        {
            // Keeps the original mask for the final clean-up, because the first loop rewrites
            // mask.
            var v = mask;

            // Each set bit of mask must move left by the number of zero bits of mask below it. d
            // marks those zeros one position up, so each zero counts toward every mask bit above
            // it.
            var d = ~mask << 1;

            // Five rounds are enough because the shifts 1, 2, 4, 8 and 16 add up to 31, enough to
            // move a bit across a 32-bit int.
            for (var k = 0; k < 5; k++)
            {
                // Prefix XOR: after these doubling steps, each bit of a is the XOR of d's bits at
                // or below it, which is the current low bit of the zero count below that position.
                // Shifts of 1 to 16 reach across all 32 bits.
                var a = d ^ (d << 1);
                a ^= a << 2;
                a ^= a << 4;
                a ^= a << 8;
                a ^= a << 16;
                // Selects the mask bits whose remaining move distance has its current low bit set;
                // these move by 2^k in this round.
                var b = a & mask;

                // Saved for the second loop, which replays the rounds in reverse order.
                expandArray[k] = b;
                // Moves the selected mask bits down by 2^k, so the next round measures the
                // distance that remains.
                mask = mask ^ b | (b >> (1 << k));
                // Drops the zero markers used in this round, so the next prefix XOR yields the
                // next bit of each distance.
                d &= ~a;
            }

            // Applies the moves from the largest shift down, the reverse of the order in which
            // they were found, so each bit of i passes through the same positions its mask bit
            // passed through.
            for (var j = 4; j >= 0; j--)
            {
                // b holds the bits that move by 2^j, recorded in round j of the first loop.
                var b = expandArray[j];
                var t = i << (1 << j);
                // Bits selected by b take their value from i shifted left by 2^j; every other bit
                // keeps its current value.
                i = (i & ~b) | (t & b);
            }

            // Clears bits left over from the shifts that do not sit on a set bit of the original
            // mask.
            return i & v;
        }

        /// <summary>
        /// Returns all possible bits in Left->Right order
        /// </summary>
        /// <param name="bitAmount">bit amount</param>
        /// <param name="bitRange">possible bits</param>
        /// <returns> possibilities, ex: bitAmount=2,bitRange=3 will yield 011, then 101 then 110</returns>
        private static IEnumerable<int> AllBitCombos(int bitAmount, int bitRange)
        {
            // When zero bits are requested, the generator yields the empty combination once, or
            // nothing when bitRange is not positive.
            if (bitAmount == 0)
            {
                if (bitRange > 0)
                {
                    // Zero is the single combination with no bits set.
                    yield return 0;
                }
                yield break;
            }

            // int.MaxValue shifted left by n keeps exactly bits n to 31 set, so its complement is
            // the n lowest bits. That is the smallest value with bitAmount bits; for example,
            // bitAmount 2 gives 0b11.
            var v = ~(int.MaxValue << bitAmount);
            // Sets all bitRange low bits, the largest value that fits in bitRange bits.
            var max = ~(int.MaxValue << bitRange);

            // The test runs after the yield, so the starting value is always produced, even when
            // bitAmount equals or exceeds bitRange. When bitAmount equals bitRange, that single
            // value is max itself.
            do
            {
                // Values come out in increasing numeric order.
                yield return v;
                // Computes the next larger value with the same number of set bits. t adds one to
                // the lowest run of ones, carrying into the zero above it. Example from 0b011: t =
                // 0b100 and the next line gives 0b101; then 0b110 follows; then 0b1001, which is
                // not below 7 and ends the loop.
                var t = (v | (v - 1)) + 1;
                // t & -t and v & -v isolate the lowest set bit of each value. Their quotient,
                // shifted right by one and decreased by one, restores the remaining ones of the
                // run at the bottom; from 0b011 this is 4 / 1 = 4, then 2, then 1, so v = 0b100 |
                // 1 = 0b101.
                v = v == 0 ? 0 : t | ((((t & -t) / (v & -v)) >> 1) - 1);
            }
            while (v < max);
        }

        /// <summary>
        /// Maps a player mask to the ascending indices of its set bits by table lookup rather than
        /// scanning the bits. Only masks 0 to 1023 are valid; any other value throws
        /// IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static int[] FastIndices(this int binary)
        {
            // Returns the table's own array, so callers must only read it; writing to it would
            // change the result of every later lookup of that mask.
            return binaryIndicesLUT[binary];
        }

        /// <summary>
        /// Entry k lists the positions of k's set bits in ascending order; for example, entry 5 is
        /// {0, 2} and entry 0 is empty. The 1024 entries cover every mask of up to ten players.
        /// static readonly fixes only the outer reference, so the inner arrays can still be
        /// modified.
        /// </summary>
        private static readonly int[][] binaryIndicesLUT =
        {
            new int[]{},
            new[] { 0 }, //1
            new[] { 1 }, //2
            new[] { 0, 1 }, //3
            new[] { 2 }, //4
            new[] { 0, 2 }, //5
            new[] { 1, 2 }, //6
            new[] { 0, 1, 2 }, //7
            new[] { 3 }, //8
            new[] { 0, 3 }, //9
            new[] { 1, 3 }, //10
            new[] { 0, 1, 3 }, //11
            new[] { 2, 3 }, //12
            new[] { 0, 2, 3 }, //13
            new[] { 1, 2, 3 }, //14
            new[] { 0, 1, 2, 3 }, //15
            new[] { 4 }, //16
            new[] { 0, 4 }, //17
            new[] { 1, 4 }, //18
            new[] { 0, 1, 4 }, //19
            new[] { 2, 4 }, //20
            new[] { 0, 2, 4 }, //21
            new[] { 1, 2, 4 }, //22
            new[] { 0, 1, 2, 4 }, //23
            new[] { 3, 4 }, //24
            new[] { 0, 3, 4 }, //25
            new[] { 1, 3, 4 }, //26
            new[] { 0, 1, 3, 4 }, //27
            new[] { 2, 3, 4 }, //28
            new[] { 0, 2, 3, 4 }, //29
            new[] { 1, 2, 3, 4 }, //30
            new[] { 0, 1, 2, 3, 4 }, //31
            new[] { 5 }, //32
            new[] { 0, 5 }, //33
            new[] { 1, 5 }, //34
            new[] { 0, 1, 5 }, //35
            new[] { 2, 5 }, //36
            new[] { 0, 2, 5 }, //37
            new[] { 1, 2, 5 }, //38
            new[] { 0, 1, 2, 5 }, //39
            new[] { 3, 5 }, //40
            new[] { 0, 3, 5 }, //41
            new[] { 1, 3, 5 }, //42
            new[] { 0, 1, 3, 5 }, //43
            new[] { 2, 3, 5 }, //44
            new[] { 0, 2, 3, 5 }, //45
            new[] { 1, 2, 3, 5 }, //46
            new[] { 0, 1, 2, 3, 5 }, //47
            new[] { 4, 5 }, //48
            new[] { 0, 4, 5 }, //49
            new[] { 1, 4, 5 }, //50
            new[] { 0, 1, 4, 5 }, //51
            new[] { 2, 4, 5 }, //52
            new[] { 0, 2, 4, 5 }, //53
            new[] { 1, 2, 4, 5 }, //54
            new[] { 0, 1, 2, 4, 5 }, //55
            new[] { 3, 4, 5 }, //56
            new[] { 0, 3, 4, 5 }, //57
            new[] { 1, 3, 4, 5 }, //58
            new[] { 0, 1, 3, 4, 5 }, //59
            new[] { 2, 3, 4, 5 }, //60
            new[] { 0, 2, 3, 4, 5 }, //61
            new[] { 1, 2, 3, 4, 5 }, //62
            new[] { 0, 1, 2, 3, 4, 5 }, //63
            new[] { 6 }, //64
            new[] { 0, 6 }, //65
            new[] { 1, 6 }, //66
            new[] { 0, 1, 6 }, //67
            new[] { 2, 6 }, //68
            new[] { 0, 2, 6 }, //69
            new[] { 1, 2, 6 }, //70
            new[] { 0, 1, 2, 6 }, //71
            new[] { 3, 6 }, //72
            new[] { 0, 3, 6 }, //73
            new[] { 1, 3, 6 }, //74
            new[] { 0, 1, 3, 6 }, //75
            new[] { 2, 3, 6 }, //76
            new[] { 0, 2, 3, 6 }, //77
            new[] { 1, 2, 3, 6 }, //78
            new[] { 0, 1, 2, 3, 6 }, //79
            new[] { 4, 6 }, //80
            new[] { 0, 4, 6 }, //81
            new[] { 1, 4, 6 }, //82
            new[] { 0, 1, 4, 6 }, //83
            new[] { 2, 4, 6 }, //84
            new[] { 0, 2, 4, 6 }, //85
            new[] { 1, 2, 4, 6 }, //86
            new[] { 0, 1, 2, 4, 6 }, //87
            new[] { 3, 4, 6 }, //88
            new[] { 0, 3, 4, 6 }, //89
            new[] { 1, 3, 4, 6 }, //90
            new[] { 0, 1, 3, 4, 6 }, //91
            new[] { 2, 3, 4, 6 }, //92
            new[] { 0, 2, 3, 4, 6 }, //93
            new[] { 1, 2, 3, 4, 6 }, //94
            new[] { 0, 1, 2, 3, 4, 6 }, //95
            new[] { 5, 6 }, //96
            new[] { 0, 5, 6 }, //97
            new[] { 1, 5, 6 }, //98
            new[] { 0, 1, 5, 6 }, //99
            new[] { 2, 5, 6 }, //100
            new[] { 0, 2, 5, 6 }, //101
            new[] { 1, 2, 5, 6 }, //102
            new[] { 0, 1, 2, 5, 6 }, //103
            new[] { 3, 5, 6 }, //104
            new[] { 0, 3, 5, 6 }, //105
            new[] { 1, 3, 5, 6 }, //106
            new[] { 0, 1, 3, 5, 6 }, //107
            new[] { 2, 3, 5, 6 }, //108
            new[] { 0, 2, 3, 5, 6 }, //109
            new[] { 1, 2, 3, 5, 6 }, //110
            new[] { 0, 1, 2, 3, 5, 6 }, //111
            new[] { 4, 5, 6 }, //112
            new[] { 0, 4, 5, 6 }, //113
            new[] { 1, 4, 5, 6 }, //114
            new[] { 0, 1, 4, 5, 6 }, //115
            new[] { 2, 4, 5, 6 }, //116
            new[] { 0, 2, 4, 5, 6 }, //117
            new[] { 1, 2, 4, 5, 6 }, //118
            new[] { 0, 1, 2, 4, 5, 6 }, //119
            new[] { 3, 4, 5, 6 }, //120
            new[] { 0, 3, 4, 5, 6 }, //121
            new[] { 1, 3, 4, 5, 6 }, //122
            new[] { 0, 1, 3, 4, 5, 6 }, //123
            new[] { 2, 3, 4, 5, 6 }, //124
            new[] { 0, 2, 3, 4, 5, 6 }, //125
            new[] { 1, 2, 3, 4, 5, 6 }, //126
            new[] { 0, 1, 2, 3, 4, 5, 6 }, //127
            new[] { 7 }, //128
            new[] { 0, 7 }, //129
            new[] { 1, 7 }, //130
            new[] { 0, 1, 7 }, //131
            new[] { 2, 7 }, //132
            new[] { 0, 2, 7 }, //133
            new[] { 1, 2, 7 }, //134
            new[] { 0, 1, 2, 7 }, //135
            new[] { 3, 7 }, //136
            new[] { 0, 3, 7 }, //137
            new[] { 1, 3, 7 }, //138
            new[] { 0, 1, 3, 7 }, //139
            new[] { 2, 3, 7 }, //140
            new[] { 0, 2, 3, 7 }, //141
            new[] { 1, 2, 3, 7 }, //142
            new[] { 0, 1, 2, 3, 7 }, //143
            new[] { 4, 7 }, //144
            new[] { 0, 4, 7 }, //145
            new[] { 1, 4, 7 }, //146
            new[] { 0, 1, 4, 7 }, //147
            new[] { 2, 4, 7 }, //148
            new[] { 0, 2, 4, 7 }, //149
            new[] { 1, 2, 4, 7 }, //150
            new[] { 0, 1, 2, 4, 7 }, //151
            new[] { 3, 4, 7 }, //152
            new[] { 0, 3, 4, 7 }, //153
            new[] { 1, 3, 4, 7 }, //154
            new[] { 0, 1, 3, 4, 7 }, //155
            new[] { 2, 3, 4, 7 }, //156
            new[] { 0, 2, 3, 4, 7 }, //157
            new[] { 1, 2, 3, 4, 7 }, //158
            new[] { 0, 1, 2, 3, 4, 7 }, //159
            new[] { 5, 7 }, //160
            new[] { 0, 5, 7 }, //161
            new[] { 1, 5, 7 }, //162
            new[] { 0, 1, 5, 7 }, //163
            new[] { 2, 5, 7 }, //164
            new[] { 0, 2, 5, 7 }, //165
            new[] { 1, 2, 5, 7 }, //166
            new[] { 0, 1, 2, 5, 7 }, //167
            new[] { 3, 5, 7 }, //168
            new[] { 0, 3, 5, 7 }, //169
            new[] { 1, 3, 5, 7 }, //170
            new[] { 0, 1, 3, 5, 7 }, //171
            new[] { 2, 3, 5, 7 }, //172
            new[] { 0, 2, 3, 5, 7 }, //173
            new[] { 1, 2, 3, 5, 7 }, //174
            new[] { 0, 1, 2, 3, 5, 7 }, //175
            new[] { 4, 5, 7 }, //176
            new[] { 0, 4, 5, 7 }, //177
            new[] { 1, 4, 5, 7 }, //178
            new[] { 0, 1, 4, 5, 7 }, //179
            new[] { 2, 4, 5, 7 }, //180
            new[] { 0, 2, 4, 5, 7 }, //181
            new[] { 1, 2, 4, 5, 7 }, //182
            new[] { 0, 1, 2, 4, 5, 7 }, //183
            new[] { 3, 4, 5, 7 }, //184
            new[] { 0, 3, 4, 5, 7 }, //185
            new[] { 1, 3, 4, 5, 7 }, //186
            new[] { 0, 1, 3, 4, 5, 7 }, //187
            new[] { 2, 3, 4, 5, 7 }, //188
            new[] { 0, 2, 3, 4, 5, 7 }, //189
            new[] { 1, 2, 3, 4, 5, 7 }, //190
            new[] { 0, 1, 2, 3, 4, 5, 7 }, //191
            new[] { 6, 7 }, //192
            new[] { 0, 6, 7 }, //193
            new[] { 1, 6, 7 }, //194
            new[] { 0, 1, 6, 7 }, //195
            new[] { 2, 6, 7 }, //196
            new[] { 0, 2, 6, 7 }, //197
            new[] { 1, 2, 6, 7 }, //198
            new[] { 0, 1, 2, 6, 7 }, //199
            new[] { 3, 6, 7 }, //200
            new[] { 0, 3, 6, 7 }, //201
            new[] { 1, 3, 6, 7 }, //202
            new[] { 0, 1, 3, 6, 7 }, //203
            new[] { 2, 3, 6, 7 }, //204
            new[] { 0, 2, 3, 6, 7 }, //205
            new[] { 1, 2, 3, 6, 7 }, //206
            new[] { 0, 1, 2, 3, 6, 7 }, //207
            new[] { 4, 6, 7 }, //208
            new[] { 0, 4, 6, 7 }, //209
            new[] { 1, 4, 6, 7 }, //210
            new[] { 0, 1, 4, 6, 7 }, //211
            new[] { 2, 4, 6, 7 }, //212
            new[] { 0, 2, 4, 6, 7 }, //213
            new[] { 1, 2, 4, 6, 7 }, //214
            new[] { 0, 1, 2, 4, 6, 7 }, //215
            new[] { 3, 4, 6, 7 }, //216
            new[] { 0, 3, 4, 6, 7 }, //217
            new[] { 1, 3, 4, 6, 7 }, //218
            new[] { 0, 1, 3, 4, 6, 7 }, //219
            new[] { 2, 3, 4, 6, 7 }, //220
            new[] { 0, 2, 3, 4, 6, 7 }, //221
            new[] { 1, 2, 3, 4, 6, 7 }, //222
            new[] { 0, 1, 2, 3, 4, 6, 7 }, //223
            new[] { 5, 6, 7 }, //224
            new[] { 0, 5, 6, 7 }, //225
            new[] { 1, 5, 6, 7 }, //226
            new[] { 0, 1, 5, 6, 7 }, //227
            new[] { 2, 5, 6, 7 }, //228
            new[] { 0, 2, 5, 6, 7 }, //229
            new[] { 1, 2, 5, 6, 7 }, //230
            new[] { 0, 1, 2, 5, 6, 7 }, //231
            new[] { 3, 5, 6, 7 }, //232
            new[] { 0, 3, 5, 6, 7 }, //233
            new[] { 1, 3, 5, 6, 7 }, //234
            new[] { 0, 1, 3, 5, 6, 7 }, //235
            new[] { 2, 3, 5, 6, 7 }, //236
            new[] { 0, 2, 3, 5, 6, 7 }, //237
            new[] { 1, 2, 3, 5, 6, 7 }, //238
            new[] { 0, 1, 2, 3, 5, 6, 7 }, //239
            new[] { 4, 5, 6, 7 }, //240
            new[] { 0, 4, 5, 6, 7 }, //241
            new[] { 1, 4, 5, 6, 7 }, //242
            new[] { 0, 1, 4, 5, 6, 7 }, //243
            new[] { 2, 4, 5, 6, 7 }, //244
            new[] { 0, 2, 4, 5, 6, 7 }, //245
            new[] { 1, 2, 4, 5, 6, 7 }, //246
            new[] { 0, 1, 2, 4, 5, 6, 7 }, //247
            new[] { 3, 4, 5, 6, 7 }, //248
            new[] { 0, 3, 4, 5, 6, 7 }, //249
            new[] { 1, 3, 4, 5, 6, 7 }, //250
            new[] { 0, 1, 3, 4, 5, 6, 7 }, //251
            new[] { 2, 3, 4, 5, 6, 7 }, //252
            new[] { 0, 2, 3, 4, 5, 6, 7 }, //253
            new[] { 1, 2, 3, 4, 5, 6, 7 }, //254
            new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, //255
            new[] { 8 }, //256
            new[] { 0, 8 }, //257
            new[] { 1, 8 }, //258
            new[] { 0, 1, 8 }, //259
            new[] { 2, 8 }, //260
            new[] { 0, 2, 8 }, //261
            new[] { 1, 2, 8 }, //262
            new[] { 0, 1, 2, 8 }, //263
            new[] { 3, 8 }, //264
            new[] { 0, 3, 8 }, //265
            new[] { 1, 3, 8 }, //266
            new[] { 0, 1, 3, 8 }, //267
            new[] { 2, 3, 8 }, //268
            new[] { 0, 2, 3, 8 }, //269
            new[] { 1, 2, 3, 8 }, //270
            new[] { 0, 1, 2, 3, 8 }, //271
            new[] { 4, 8 }, //272
            new[] { 0, 4, 8 }, //273
            new[] { 1, 4, 8 }, //274
            new[] { 0, 1, 4, 8 }, //275
            new[] { 2, 4, 8 }, //276
            new[] { 0, 2, 4, 8 }, //277
            new[] { 1, 2, 4, 8 }, //278
            new[] { 0, 1, 2, 4, 8 }, //279
            new[] { 3, 4, 8 }, //280
            new[] { 0, 3, 4, 8 }, //281
            new[] { 1, 3, 4, 8 }, //282
            new[] { 0, 1, 3, 4, 8 }, //283
            new[] { 2, 3, 4, 8 }, //284
            new[] { 0, 2, 3, 4, 8 }, //285
            new[] { 1, 2, 3, 4, 8 }, //286
            new[] { 0, 1, 2, 3, 4, 8 }, //287
            new[] { 5, 8 }, //288
            new[] { 0, 5, 8 }, //289
            new[] { 1, 5, 8 }, //290
            new[] { 0, 1, 5, 8 }, //291
            new[] { 2, 5, 8 }, //292
            new[] { 0, 2, 5, 8 }, //293
            new[] { 1, 2, 5, 8 }, //294
            new[] { 0, 1, 2, 5, 8 }, //295
            new[] { 3, 5, 8 }, //296
            new[] { 0, 3, 5, 8 }, //297
            new[] { 1, 3, 5, 8 }, //298
            new[] { 0, 1, 3, 5, 8 }, //299
            new[] { 2, 3, 5, 8 }, //300
            new[] { 0, 2, 3, 5, 8 }, //301
            new[] { 1, 2, 3, 5, 8 }, //302
            new[] { 0, 1, 2, 3, 5, 8 }, //303
            new[] { 4, 5, 8 }, //304
            new[] { 0, 4, 5, 8 }, //305
            new[] { 1, 4, 5, 8 }, //306
            new[] { 0, 1, 4, 5, 8 }, //307
            new[] { 2, 4, 5, 8 }, //308
            new[] { 0, 2, 4, 5, 8 }, //309
            new[] { 1, 2, 4, 5, 8 }, //310
            new[] { 0, 1, 2, 4, 5, 8 }, //311
            new[] { 3, 4, 5, 8 }, //312
            new[] { 0, 3, 4, 5, 8 }, //313
            new[] { 1, 3, 4, 5, 8 }, //314
            new[] { 0, 1, 3, 4, 5, 8 }, //315
            new[] { 2, 3, 4, 5, 8 }, //316
            new[] { 0, 2, 3, 4, 5, 8 }, //317
            new[] { 1, 2, 3, 4, 5, 8 }, //318
            new[] { 0, 1, 2, 3, 4, 5, 8 }, //319
            new[] { 6, 8 }, //320
            new[] { 0, 6, 8 }, //321
            new[] { 1, 6, 8 }, //322
            new[] { 0, 1, 6, 8 }, //323
            new[] { 2, 6, 8 }, //324
            new[] { 0, 2, 6, 8 }, //325
            new[] { 1, 2, 6, 8 }, //326
            new[] { 0, 1, 2, 6, 8 }, //327
            new[] { 3, 6, 8 }, //328
            new[] { 0, 3, 6, 8 }, //329
            new[] { 1, 3, 6, 8 }, //330
            new[] { 0, 1, 3, 6, 8 }, //331
            new[] { 2, 3, 6, 8 }, //332
            new[] { 0, 2, 3, 6, 8 }, //333
            new[] { 1, 2, 3, 6, 8 }, //334
            new[] { 0, 1, 2, 3, 6, 8 }, //335
            new[] { 4, 6, 8 }, //336
            new[] { 0, 4, 6, 8 }, //337
            new[] { 1, 4, 6, 8 }, //338
            new[] { 0, 1, 4, 6, 8 }, //339
            new[] { 2, 4, 6, 8 }, //340
            new[] { 0, 2, 4, 6, 8 }, //341
            new[] { 1, 2, 4, 6, 8 }, //342
            new[] { 0, 1, 2, 4, 6, 8 }, //343
            new[] { 3, 4, 6, 8 }, //344
            new[] { 0, 3, 4, 6, 8 }, //345
            new[] { 1, 3, 4, 6, 8 }, //346
            new[] { 0, 1, 3, 4, 6, 8 }, //347
            new[] { 2, 3, 4, 6, 8 }, //348
            new[] { 0, 2, 3, 4, 6, 8 }, //349
            new[] { 1, 2, 3, 4, 6, 8 }, //350
            new[] { 0, 1, 2, 3, 4, 6, 8 }, //351
            new[] { 5, 6, 8 }, //352
            new[] { 0, 5, 6, 8 }, //353
            new[] { 1, 5, 6, 8 }, //354
            new[] { 0, 1, 5, 6, 8 }, //355
            new[] { 2, 5, 6, 8 }, //356
            new[] { 0, 2, 5, 6, 8 }, //357
            new[] { 1, 2, 5, 6, 8 }, //358
            new[] { 0, 1, 2, 5, 6, 8 }, //359
            new[] { 3, 5, 6, 8 }, //360
            new[] { 0, 3, 5, 6, 8 }, //361
            new[] { 1, 3, 5, 6, 8 }, //362
            new[] { 0, 1, 3, 5, 6, 8 }, //363
            new[] { 2, 3, 5, 6, 8 }, //364
            new[] { 0, 2, 3, 5, 6, 8 }, //365
            new[] { 1, 2, 3, 5, 6, 8 }, //366
            new[] { 0, 1, 2, 3, 5, 6, 8 }, //367
            new[] { 4, 5, 6, 8 }, //368
            new[] { 0, 4, 5, 6, 8 }, //369
            new[] { 1, 4, 5, 6, 8 }, //370
            new[] { 0, 1, 4, 5, 6, 8 }, //371
            new[] { 2, 4, 5, 6, 8 }, //372
            new[] { 0, 2, 4, 5, 6, 8 }, //373
            new[] { 1, 2, 4, 5, 6, 8 }, //374
            new[] { 0, 1, 2, 4, 5, 6, 8 }, //375
            new[] { 3, 4, 5, 6, 8 }, //376
            new[] { 0, 3, 4, 5, 6, 8 }, //377
            new[] { 1, 3, 4, 5, 6, 8 }, //378
            new[] { 0, 1, 3, 4, 5, 6, 8 }, //379
            new[] { 2, 3, 4, 5, 6, 8 }, //380
            new[] { 0, 2, 3, 4, 5, 6, 8 }, //381
            new[] { 1, 2, 3, 4, 5, 6, 8 }, //382
            new[] { 0, 1, 2, 3, 4, 5, 6, 8 }, //383
            new[] { 7, 8 }, //384
            new[] { 0, 7, 8 }, //385
            new[] { 1, 7, 8 }, //386
            new[] { 0, 1, 7, 8 }, //387
            new[] { 2, 7, 8 }, //388
            new[] { 0, 2, 7, 8 }, //389
            new[] { 1, 2, 7, 8 }, //390
            new[] { 0, 1, 2, 7, 8 }, //391
            new[] { 3, 7, 8 }, //392
            new[] { 0, 3, 7, 8 }, //393
            new[] { 1, 3, 7, 8 }, //394
            new[] { 0, 1, 3, 7, 8 }, //395
            new[] { 2, 3, 7, 8 }, //396
            new[] { 0, 2, 3, 7, 8 }, //397
            new[] { 1, 2, 3, 7, 8 }, //398
            new[] { 0, 1, 2, 3, 7, 8 }, //399
            new[] { 4, 7, 8 }, //400
            new[] { 0, 4, 7, 8 }, //401
            new[] { 1, 4, 7, 8 }, //402
            new[] { 0, 1, 4, 7, 8 }, //403
            new[] { 2, 4, 7, 8 }, //404
            new[] { 0, 2, 4, 7, 8 }, //405
            new[] { 1, 2, 4, 7, 8 }, //406
            new[] { 0, 1, 2, 4, 7, 8 }, //407
            new[] { 3, 4, 7, 8 }, //408
            new[] { 0, 3, 4, 7, 8 }, //409
            new[] { 1, 3, 4, 7, 8 }, //410
            new[] { 0, 1, 3, 4, 7, 8 }, //411
            new[] { 2, 3, 4, 7, 8 }, //412
            new[] { 0, 2, 3, 4, 7, 8 }, //413
            new[] { 1, 2, 3, 4, 7, 8 }, //414
            new[] { 0, 1, 2, 3, 4, 7, 8 }, //415
            new[] { 5, 7, 8 }, //416
            new[] { 0, 5, 7, 8 }, //417
            new[] { 1, 5, 7, 8 }, //418
            new[] { 0, 1, 5, 7, 8 }, //419
            new[] { 2, 5, 7, 8 }, //420
            new[] { 0, 2, 5, 7, 8 }, //421
            new[] { 1, 2, 5, 7, 8 }, //422
            new[] { 0, 1, 2, 5, 7, 8 }, //423
            new[] { 3, 5, 7, 8 }, //424
            new[] { 0, 3, 5, 7, 8 }, //425
            new[] { 1, 3, 5, 7, 8 }, //426
            new[] { 0, 1, 3, 5, 7, 8 }, //427
            new[] { 2, 3, 5, 7, 8 }, //428
            new[] { 0, 2, 3, 5, 7, 8 }, //429
            new[] { 1, 2, 3, 5, 7, 8 }, //430
            new[] { 0, 1, 2, 3, 5, 7, 8 }, //431
            new[] { 4, 5, 7, 8 }, //432
            new[] { 0, 4, 5, 7, 8 }, //433
            new[] { 1, 4, 5, 7, 8 }, //434
            new[] { 0, 1, 4, 5, 7, 8 }, //435
            new[] { 2, 4, 5, 7, 8 }, //436
            new[] { 0, 2, 4, 5, 7, 8 }, //437
            new[] { 1, 2, 4, 5, 7, 8 }, //438
            new[] { 0, 1, 2, 4, 5, 7, 8 }, //439
            new[] { 3, 4, 5, 7, 8 }, //440
            new[] { 0, 3, 4, 5, 7, 8 }, //441
            new[] { 1, 3, 4, 5, 7, 8 }, //442
            new[] { 0, 1, 3, 4, 5, 7, 8 }, //443
            new[] { 2, 3, 4, 5, 7, 8 }, //444
            new[] { 0, 2, 3, 4, 5, 7, 8 }, //445
            new[] { 1, 2, 3, 4, 5, 7, 8 }, //446
            new[] { 0, 1, 2, 3, 4, 5, 7, 8 }, //447
            new[] { 6, 7, 8 }, //448
            new[] { 0, 6, 7, 8 }, //449
            new[] { 1, 6, 7, 8 }, //450
            new[] { 0, 1, 6, 7, 8 }, //451
            new[] { 2, 6, 7, 8 }, //452
            new[] { 0, 2, 6, 7, 8 }, //453
            new[] { 1, 2, 6, 7, 8 }, //454
            new[] { 0, 1, 2, 6, 7, 8 }, //455
            new[] { 3, 6, 7, 8 }, //456
            new[] { 0, 3, 6, 7, 8 }, //457
            new[] { 1, 3, 6, 7, 8 }, //458
            new[] { 0, 1, 3, 6, 7, 8 }, //459
            new[] { 2, 3, 6, 7, 8 }, //460
            new[] { 0, 2, 3, 6, 7, 8 }, //461
            new[] { 1, 2, 3, 6, 7, 8 }, //462
            new[] { 0, 1, 2, 3, 6, 7, 8 }, //463
            new[] { 4, 6, 7, 8 }, //464
            new[] { 0, 4, 6, 7, 8 }, //465
            new[] { 1, 4, 6, 7, 8 }, //466
            new[] { 0, 1, 4, 6, 7, 8 }, //467
            new[] { 2, 4, 6, 7, 8 }, //468
            new[] { 0, 2, 4, 6, 7, 8 }, //469
            new[] { 1, 2, 4, 6, 7, 8 }, //470
            new[] { 0, 1, 2, 4, 6, 7, 8 }, //471
            new[] { 3, 4, 6, 7, 8 }, //472
            new[] { 0, 3, 4, 6, 7, 8 }, //473
            new[] { 1, 3, 4, 6, 7, 8 }, //474
            new[] { 0, 1, 3, 4, 6, 7, 8 }, //475
            new[] { 2, 3, 4, 6, 7, 8 }, //476
            new[] { 0, 2, 3, 4, 6, 7, 8 }, //477
            new[] { 1, 2, 3, 4, 6, 7, 8 }, //478
            new[] { 0, 1, 2, 3, 4, 6, 7, 8 }, //479
            new[] { 5, 6, 7, 8 }, //480
            new[] { 0, 5, 6, 7, 8 }, //481
            new[] { 1, 5, 6, 7, 8 }, //482
            new[] { 0, 1, 5, 6, 7, 8 }, //483
            new[] { 2, 5, 6, 7, 8 }, //484
            new[] { 0, 2, 5, 6, 7, 8 }, //485
            new[] { 1, 2, 5, 6, 7, 8 }, //486
            new[] { 0, 1, 2, 5, 6, 7, 8 }, //487
            new[] { 3, 5, 6, 7, 8 }, //488
            new[] { 0, 3, 5, 6, 7, 8 }, //489
            new[] { 1, 3, 5, 6, 7, 8 }, //490
            new[] { 0, 1, 3, 5, 6, 7, 8 }, //491
            new[] { 2, 3, 5, 6, 7, 8 }, //492
            new[] { 0, 2, 3, 5, 6, 7, 8 }, //493
            new[] { 1, 2, 3, 5, 6, 7, 8 }, //494
            new[] { 0, 1, 2, 3, 5, 6, 7, 8 }, //495
            new[] { 4, 5, 6, 7, 8 }, //496
            new[] { 0, 4, 5, 6, 7, 8 }, //497
            new[] { 1, 4, 5, 6, 7, 8 }, //498
            new[] { 0, 1, 4, 5, 6, 7, 8 }, //499
            new[] { 2, 4, 5, 6, 7, 8 }, //500
            new[] { 0, 2, 4, 5, 6, 7, 8 }, //501
            new[] { 1, 2, 4, 5, 6, 7, 8 }, //502
            new[] { 0, 1, 2, 4, 5, 6, 7, 8 }, //503
            new[] { 3, 4, 5, 6, 7, 8 }, //504
            new[] { 0, 3, 4, 5, 6, 7, 8 }, //505
            new[] { 1, 3, 4, 5, 6, 7, 8 }, //506
            new[] { 0, 1, 3, 4, 5, 6, 7, 8 }, //507
            new[] { 2, 3, 4, 5, 6, 7, 8 }, //508
            new[] { 0, 2, 3, 4, 5, 6, 7, 8 }, //509
            new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, //510
            new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, //511
            new[] { 9 }, //512
            new[] { 0, 9 }, //513
            new[] { 1, 9 }, //514
            new[] { 0, 1, 9 }, //515
            new[] { 2, 9 }, //516
            new[] { 0, 2, 9 }, //517
            new[] { 1, 2, 9 }, //518
            new[] { 0, 1, 2, 9 }, //519
            new[] { 3, 9 }, //520
            new[] { 0, 3, 9 }, //521
            new[] { 1, 3, 9 }, //522
            new[] { 0, 1, 3, 9 }, //523
            new[] { 2, 3, 9 }, //524
            new[] { 0, 2, 3, 9 }, //525
            new[] { 1, 2, 3, 9 }, //526
            new[] { 0, 1, 2, 3, 9 }, //527
            new[] { 4, 9 }, //528
            new[] { 0, 4, 9 }, //529
            new[] { 1, 4, 9 }, //530
            new[] { 0, 1, 4, 9 }, //531
            new[] { 2, 4, 9 }, //532
            new[] { 0, 2, 4, 9 }, //533
            new[] { 1, 2, 4, 9 }, //534
            new[] { 0, 1, 2, 4, 9 }, //535
            new[] { 3, 4, 9 }, //536
            new[] { 0, 3, 4, 9 }, //537
            new[] { 1, 3, 4, 9 }, //538
            new[] { 0, 1, 3, 4, 9 }, //539
            new[] { 2, 3, 4, 9 }, //540
            new[] { 0, 2, 3, 4, 9 }, //541
            new[] { 1, 2, 3, 4, 9 }, //542
            new[] { 0, 1, 2, 3, 4, 9 }, //543
            new[] { 5, 9 }, //544
            new[] { 0, 5, 9 }, //545
            new[] { 1, 5, 9 }, //546
            new[] { 0, 1, 5, 9 }, //547
            new[] { 2, 5, 9 }, //548
            new[] { 0, 2, 5, 9 }, //549
            new[] { 1, 2, 5, 9 }, //550
            new[] { 0, 1, 2, 5, 9 }, //551
            new[] { 3, 5, 9 }, //552
            new[] { 0, 3, 5, 9 }, //553
            new[] { 1, 3, 5, 9 }, //554
            new[] { 0, 1, 3, 5, 9 }, //555
            new[] { 2, 3, 5, 9 }, //556
            new[] { 0, 2, 3, 5, 9 }, //557
            new[] { 1, 2, 3, 5, 9 }, //558
            new[] { 0, 1, 2, 3, 5, 9 }, //559
            new[] { 4, 5, 9 }, //560
            new[] { 0, 4, 5, 9 }, //561
            new[] { 1, 4, 5, 9 }, //562
            new[] { 0, 1, 4, 5, 9 }, //563
            new[] { 2, 4, 5, 9 }, //564
            new[] { 0, 2, 4, 5, 9 }, //565
            new[] { 1, 2, 4, 5, 9 }, //566
            new[] { 0, 1, 2, 4, 5, 9 }, //567
            new[] { 3, 4, 5, 9 }, //568
            new[] { 0, 3, 4, 5, 9 }, //569
            new[] { 1, 3, 4, 5, 9 }, //570
            new[] { 0, 1, 3, 4, 5, 9 }, //571
            new[] { 2, 3, 4, 5, 9 }, //572
            new[] { 0, 2, 3, 4, 5, 9 }, //573
            new[] { 1, 2, 3, 4, 5, 9 }, //574
            new[] { 0, 1, 2, 3, 4, 5, 9 }, //575
            new[] { 6, 9 }, //576
            new[] { 0, 6, 9 }, //577
            new[] { 1, 6, 9 }, //578
            new[] { 0, 1, 6, 9 }, //579
            new[] { 2, 6, 9 }, //580
            new[] { 0, 2, 6, 9 }, //581
            new[] { 1, 2, 6, 9 }, //582
            new[] { 0, 1, 2, 6, 9 }, //583
            new[] { 3, 6, 9 }, //584
            new[] { 0, 3, 6, 9 }, //585
            new[] { 1, 3, 6, 9 }, //586
            new[] { 0, 1, 3, 6, 9 }, //587
            new[] { 2, 3, 6, 9 }, //588
            new[] { 0, 2, 3, 6, 9 }, //589
            new[] { 1, 2, 3, 6, 9 }, //590
            new[] { 0, 1, 2, 3, 6, 9 }, //591
            new[] { 4, 6, 9 }, //592
            new[] { 0, 4, 6, 9 }, //593
            new[] { 1, 4, 6, 9 }, //594
            new[] { 0, 1, 4, 6, 9 }, //595
            new[] { 2, 4, 6, 9 }, //596
            new[] { 0, 2, 4, 6, 9 }, //597
            new[] { 1, 2, 4, 6, 9 }, //598
            new[] { 0, 1, 2, 4, 6, 9 }, //599
            new[] { 3, 4, 6, 9 }, //600
            new[] { 0, 3, 4, 6, 9 }, //601
            new[] { 1, 3, 4, 6, 9 }, //602
            new[] { 0, 1, 3, 4, 6, 9 }, //603
            new[] { 2, 3, 4, 6, 9 }, //604
            new[] { 0, 2, 3, 4, 6, 9 }, //605
            new[] { 1, 2, 3, 4, 6, 9 }, //606
            new[] { 0, 1, 2, 3, 4, 6, 9 }, //607
            new[] { 5, 6, 9 }, //608
            new[] { 0, 5, 6, 9 }, //609
            new[] { 1, 5, 6, 9 }, //610
            new[] { 0, 1, 5, 6, 9 }, //611
            new[] { 2, 5, 6, 9 }, //612
            new[] { 0, 2, 5, 6, 9 }, //613
            new[] { 1, 2, 5, 6, 9 }, //614
            new[] { 0, 1, 2, 5, 6, 9 }, //615
            new[] { 3, 5, 6, 9 }, //616
            new[] { 0, 3, 5, 6, 9 }, //617
            new[] { 1, 3, 5, 6, 9 }, //618
            new[] { 0, 1, 3, 5, 6, 9 }, //619
            new[] { 2, 3, 5, 6, 9 }, //620
            new[] { 0, 2, 3, 5, 6, 9 }, //621
            new[] { 1, 2, 3, 5, 6, 9 }, //622
            new[] { 0, 1, 2, 3, 5, 6, 9 }, //623
            new[] { 4, 5, 6, 9 }, //624
            new[] { 0, 4, 5, 6, 9 }, //625
            new[] { 1, 4, 5, 6, 9 }, //626
            new[] { 0, 1, 4, 5, 6, 9 }, //627
            new[] { 2, 4, 5, 6, 9 }, //628
            new[] { 0, 2, 4, 5, 6, 9 }, //629
            new[] { 1, 2, 4, 5, 6, 9 }, //630
            new[] { 0, 1, 2, 4, 5, 6, 9 }, //631
            new[] { 3, 4, 5, 6, 9 }, //632
            new[] { 0, 3, 4, 5, 6, 9 }, //633
            new[] { 1, 3, 4, 5, 6, 9 }, //634
            new[] { 0, 1, 3, 4, 5, 6, 9 }, //635
            new[] { 2, 3, 4, 5, 6, 9 }, //636
            new[] { 0, 2, 3, 4, 5, 6, 9 }, //637
            new[] { 1, 2, 3, 4, 5, 6, 9 }, //638
            new[] { 0, 1, 2, 3, 4, 5, 6, 9 }, //639
            new[] { 7, 9 }, //640
            new[] { 0, 7, 9 }, //641
            new[] { 1, 7, 9 }, //642
            new[] { 0, 1, 7, 9 }, //643
            new[] { 2, 7, 9 }, //644
            new[] { 0, 2, 7, 9 }, //645
            new[] { 1, 2, 7, 9 }, //646
            new[] { 0, 1, 2, 7, 9 }, //647
            new[] { 3, 7, 9 }, //648
            new[] { 0, 3, 7, 9 }, //649
            new[] { 1, 3, 7, 9 }, //650
            new[] { 0, 1, 3, 7, 9 }, //651
            new[] { 2, 3, 7, 9 }, //652
            new[] { 0, 2, 3, 7, 9 }, //653
            new[] { 1, 2, 3, 7, 9 }, //654
            new[] { 0, 1, 2, 3, 7, 9 }, //655
            new[] { 4, 7, 9 }, //656
            new[] { 0, 4, 7, 9 }, //657
            new[] { 1, 4, 7, 9 }, //658
            new[] { 0, 1, 4, 7, 9 }, //659
            new[] { 2, 4, 7, 9 }, //660
            new[] { 0, 2, 4, 7, 9 }, //661
            new[] { 1, 2, 4, 7, 9 }, //662
            new[] { 0, 1, 2, 4, 7, 9 }, //663
            new[] { 3, 4, 7, 9 }, //664
            new[] { 0, 3, 4, 7, 9 }, //665
            new[] { 1, 3, 4, 7, 9 }, //666
            new[] { 0, 1, 3, 4, 7, 9 }, //667
            new[] { 2, 3, 4, 7, 9 }, //668
            new[] { 0, 2, 3, 4, 7, 9 }, //669
            new[] { 1, 2, 3, 4, 7, 9 }, //670
            new[] { 0, 1, 2, 3, 4, 7, 9 }, //671
            new[] { 5, 7, 9 }, //672
            new[] { 0, 5, 7, 9 }, //673
            new[] { 1, 5, 7, 9 }, //674
            new[] { 0, 1, 5, 7, 9 }, //675
            new[] { 2, 5, 7, 9 }, //676
            new[] { 0, 2, 5, 7, 9 }, //677
            new[] { 1, 2, 5, 7, 9 }, //678
            new[] { 0, 1, 2, 5, 7, 9 }, //679
            new[] { 3, 5, 7, 9 }, //680
            new[] { 0, 3, 5, 7, 9 }, //681
            new[] { 1, 3, 5, 7, 9 }, //682
            new[] { 0, 1, 3, 5, 7, 9 }, //683
            new[] { 2, 3, 5, 7, 9 }, //684
            new[] { 0, 2, 3, 5, 7, 9 }, //685
            new[] { 1, 2, 3, 5, 7, 9 }, //686
            new[] { 0, 1, 2, 3, 5, 7, 9 }, //687
            new[] { 4, 5, 7, 9 }, //688
            new[] { 0, 4, 5, 7, 9 }, //689
            new[] { 1, 4, 5, 7, 9 }, //690
            new[] { 0, 1, 4, 5, 7, 9 }, //691
            new[] { 2, 4, 5, 7, 9 }, //692
            new[] { 0, 2, 4, 5, 7, 9 }, //693
            new[] { 1, 2, 4, 5, 7, 9 }, //694
            new[] { 0, 1, 2, 4, 5, 7, 9 }, //695
            new[] { 3, 4, 5, 7, 9 }, //696
            new[] { 0, 3, 4, 5, 7, 9 }, //697
            new[] { 1, 3, 4, 5, 7, 9 }, //698
            new[] { 0, 1, 3, 4, 5, 7, 9 }, //699
            new[] { 2, 3, 4, 5, 7, 9 }, //700
            new[] { 0, 2, 3, 4, 5, 7, 9 }, //701
            new[] { 1, 2, 3, 4, 5, 7, 9 }, //702
            new[] { 0, 1, 2, 3, 4, 5, 7, 9 }, //703
            new[] { 6, 7, 9 }, //704
            new[] { 0, 6, 7, 9 }, //705
            new[] { 1, 6, 7, 9 }, //706
            new[] { 0, 1, 6, 7, 9 }, //707
            new[] { 2, 6, 7, 9 }, //708
            new[] { 0, 2, 6, 7, 9 }, //709
            new[] { 1, 2, 6, 7, 9 }, //710
            new[] { 0, 1, 2, 6, 7, 9 }, //711
            new[] { 3, 6, 7, 9 }, //712
            new[] { 0, 3, 6, 7, 9 }, //713
            new[] { 1, 3, 6, 7, 9 }, //714
            new[] { 0, 1, 3, 6, 7, 9 }, //715
            new[] { 2, 3, 6, 7, 9 }, //716
            new[] { 0, 2, 3, 6, 7, 9 }, //717
            new[] { 1, 2, 3, 6, 7, 9 }, //718
            new[] { 0, 1, 2, 3, 6, 7, 9 }, //719
            new[] { 4, 6, 7, 9 }, //720
            new[] { 0, 4, 6, 7, 9 }, //721
            new[] { 1, 4, 6, 7, 9 }, //722
            new[] { 0, 1, 4, 6, 7, 9 }, //723
            new[] { 2, 4, 6, 7, 9 }, //724
            new[] { 0, 2, 4, 6, 7, 9 }, //725
            new[] { 1, 2, 4, 6, 7, 9 }, //726
            new[] { 0, 1, 2, 4, 6, 7, 9 }, //727
            new[] { 3, 4, 6, 7, 9 }, //728
            new[] { 0, 3, 4, 6, 7, 9 }, //729
            new[] { 1, 3, 4, 6, 7, 9 }, //730
            new[] { 0, 1, 3, 4, 6, 7, 9 }, //731
            new[] { 2, 3, 4, 6, 7, 9 }, //732
            new[] { 0, 2, 3, 4, 6, 7, 9 }, //733
            new[] { 1, 2, 3, 4, 6, 7, 9 }, //734
            new[] { 0, 1, 2, 3, 4, 6, 7, 9 }, //735
            new[] { 5, 6, 7, 9 }, //736
            new[] { 0, 5, 6, 7, 9 }, //737
            new[] { 1, 5, 6, 7, 9 }, //738
            new[] { 0, 1, 5, 6, 7, 9 }, //739
            new[] { 2, 5, 6, 7, 9 }, //740
            new[] { 0, 2, 5, 6, 7, 9 }, //741
            new[] { 1, 2, 5, 6, 7, 9 }, //742
            new[] { 0, 1, 2, 5, 6, 7, 9 }, //743
            new[] { 3, 5, 6, 7, 9 }, //744
            new[] { 0, 3, 5, 6, 7, 9 }, //745
            new[] { 1, 3, 5, 6, 7, 9 }, //746
            new[] { 0, 1, 3, 5, 6, 7, 9 }, //747
            new[] { 2, 3, 5, 6, 7, 9 }, //748
            new[] { 0, 2, 3, 5, 6, 7, 9 }, //749
            new[] { 1, 2, 3, 5, 6, 7, 9 }, //750
            new[] { 0, 1, 2, 3, 5, 6, 7, 9 }, //751
            new[] { 4, 5, 6, 7, 9 }, //752
            new[] { 0, 4, 5, 6, 7, 9 }, //753
            new[] { 1, 4, 5, 6, 7, 9 }, //754
            new[] { 0, 1, 4, 5, 6, 7, 9 }, //755
            new[] { 2, 4, 5, 6, 7, 9 }, //756
            new[] { 0, 2, 4, 5, 6, 7, 9 }, //757
            new[] { 1, 2, 4, 5, 6, 7, 9 }, //758
            new[] { 0, 1, 2, 4, 5, 6, 7, 9 }, //759
            new[] { 3, 4, 5, 6, 7, 9 }, //760
            new[] { 0, 3, 4, 5, 6, 7, 9 }, //761
            new[] { 1, 3, 4, 5, 6, 7, 9 }, //762
            new[] { 0, 1, 3, 4, 5, 6, 7, 9 }, //763
            new[] { 2, 3, 4, 5, 6, 7, 9 }, //764
            new[] { 0, 2, 3, 4, 5, 6, 7, 9 }, //765
            new[] { 1, 2, 3, 4, 5, 6, 7, 9 }, //766
            new[] { 0, 1, 2, 3, 4, 5, 6, 7, 9 }, //767
            new[] { 8, 9 }, //768
            new[] { 0, 8, 9 }, //769
            new[] { 1, 8, 9 }, //770
            new[] { 0, 1, 8, 9 }, //771
            new[] { 2, 8, 9 }, //772
            new[] { 0, 2, 8, 9 }, //773
            new[] { 1, 2, 8, 9 }, //774
            new[] { 0, 1, 2, 8, 9 }, //775
            new[] { 3, 8, 9 }, //776
            new[] { 0, 3, 8, 9 }, //777
            new[] { 1, 3, 8, 9 }, //778
            new[] { 0, 1, 3, 8, 9 }, //779
            new[] { 2, 3, 8, 9 }, //780
            new[] { 0, 2, 3, 8, 9 }, //781
            new[] { 1, 2, 3, 8, 9 }, //782
            new[] { 0, 1, 2, 3, 8, 9 }, //783
            new[] { 4, 8, 9 }, //784
            new[] { 0, 4, 8, 9 }, //785
            new[] { 1, 4, 8, 9 }, //786
            new[] { 0, 1, 4, 8, 9 }, //787
            new[] { 2, 4, 8, 9 }, //788
            new[] { 0, 2, 4, 8, 9 }, //789
            new[] { 1, 2, 4, 8, 9 }, //790
            new[] { 0, 1, 2, 4, 8, 9 }, //791
            new[] { 3, 4, 8, 9 }, //792
            new[] { 0, 3, 4, 8, 9 }, //793
            new[] { 1, 3, 4, 8, 9 }, //794
            new[] { 0, 1, 3, 4, 8, 9 }, //795
            new[] { 2, 3, 4, 8, 9 }, //796
            new[] { 0, 2, 3, 4, 8, 9 }, //797
            new[] { 1, 2, 3, 4, 8, 9 }, //798
            new[] { 0, 1, 2, 3, 4, 8, 9 }, //799
            new[] { 5, 8, 9 }, //800
            new[] { 0, 5, 8, 9 }, //801
            new[] { 1, 5, 8, 9 }, //802
            new[] { 0, 1, 5, 8, 9 }, //803
            new[] { 2, 5, 8, 9 }, //804
            new[] { 0, 2, 5, 8, 9 }, //805
            new[] { 1, 2, 5, 8, 9 }, //806
            new[] { 0, 1, 2, 5, 8, 9 }, //807
            new[] { 3, 5, 8, 9 }, //808
            new[] { 0, 3, 5, 8, 9 }, //809
            new[] { 1, 3, 5, 8, 9 }, //810
            new[] { 0, 1, 3, 5, 8, 9 }, //811
            new[] { 2, 3, 5, 8, 9 }, //812
            new[] { 0, 2, 3, 5, 8, 9 }, //813
            new[] { 1, 2, 3, 5, 8, 9 }, //814
            new[] { 0, 1, 2, 3, 5, 8, 9 }, //815
            new[] { 4, 5, 8, 9 }, //816
            new[] { 0, 4, 5, 8, 9 }, //817
            new[] { 1, 4, 5, 8, 9 }, //818
            new[] { 0, 1, 4, 5, 8, 9 }, //819
            new[] { 2, 4, 5, 8, 9 }, //820
            new[] { 0, 2, 4, 5, 8, 9 }, //821
            new[] { 1, 2, 4, 5, 8, 9 }, //822
            new[] { 0, 1, 2, 4, 5, 8, 9 }, //823
            new[] { 3, 4, 5, 8, 9 }, //824
            new[] { 0, 3, 4, 5, 8, 9 }, //825
            new[] { 1, 3, 4, 5, 8, 9 }, //826
            new[] { 0, 1, 3, 4, 5, 8, 9 }, //827
            new[] { 2, 3, 4, 5, 8, 9 }, //828
            new[] { 0, 2, 3, 4, 5, 8, 9 }, //829
            new[] { 1, 2, 3, 4, 5, 8, 9 }, //830
            new[] { 0, 1, 2, 3, 4, 5, 8, 9 }, //831
            new[] { 6, 8, 9 }, //832
            new[] { 0, 6, 8, 9 }, //833
            new[] { 1, 6, 8, 9 }, //834
            new[] { 0, 1, 6, 8, 9 }, //835
            new[] { 2, 6, 8, 9 }, //836
            new[] { 0, 2, 6, 8, 9 }, //837
            new[] { 1, 2, 6, 8, 9 }, //838
            new[] { 0, 1, 2, 6, 8, 9 }, //839
            new[] { 3, 6, 8, 9 }, //840
            new[] { 0, 3, 6, 8, 9 }, //841
            new[] { 1, 3, 6, 8, 9 }, //842
            new[] { 0, 1, 3, 6, 8, 9 }, //843
            new[] { 2, 3, 6, 8, 9 }, //844
            new[] { 0, 2, 3, 6, 8, 9 }, //845
            new[] { 1, 2, 3, 6, 8, 9 }, //846
            new[] { 0, 1, 2, 3, 6, 8, 9 }, //847
            new[] { 4, 6, 8, 9 }, //848
            new[] { 0, 4, 6, 8, 9 }, //849
            new[] { 1, 4, 6, 8, 9 }, //850
            new[] { 0, 1, 4, 6, 8, 9 }, //851
            new[] { 2, 4, 6, 8, 9 }, //852
            new[] { 0, 2, 4, 6, 8, 9 }, //853
            new[] { 1, 2, 4, 6, 8, 9 }, //854
            new[] { 0, 1, 2, 4, 6, 8, 9 }, //855
            new[] { 3, 4, 6, 8, 9 }, //856
            new[] { 0, 3, 4, 6, 8, 9 }, //857
            new[] { 1, 3, 4, 6, 8, 9 }, //858
            new[] { 0, 1, 3, 4, 6, 8, 9 }, //859
            new[] { 2, 3, 4, 6, 8, 9 }, //860
            new[] { 0, 2, 3, 4, 6, 8, 9 }, //861
            new[] { 1, 2, 3, 4, 6, 8, 9 }, //862
            new[] { 0, 1, 2, 3, 4, 6, 8, 9 }, //863
            new[] { 5, 6, 8, 9 }, //864
            new[] { 0, 5, 6, 8, 9 }, //865
            new[] { 1, 5, 6, 8, 9 }, //866
            new[] { 0, 1, 5, 6, 8, 9 }, //867
            new[] { 2, 5, 6, 8, 9 }, //868
            new[] { 0, 2, 5, 6, 8, 9 }, //869
            new[] { 1, 2, 5, 6, 8, 9 }, //870
            new[] { 0, 1, 2, 5, 6, 8, 9 }, //871
            new[] { 3, 5, 6, 8, 9 }, //872
            new[] { 0, 3, 5, 6, 8, 9 }, //873
            new[] { 1, 3, 5, 6, 8, 9 }, //874
            new[] { 0, 1, 3, 5, 6, 8, 9 }, //875
            new[] { 2, 3, 5, 6, 8, 9 }, //876
            new[] { 0, 2, 3, 5, 6, 8, 9 }, //877
            new[] { 1, 2, 3, 5, 6, 8, 9 }, //878
            new[] { 0, 1, 2, 3, 5, 6, 8, 9 }, //879
            new[] { 4, 5, 6, 8, 9 }, //880
            new[] { 0, 4, 5, 6, 8, 9 }, //881
            new[] { 1, 4, 5, 6, 8, 9 }, //882
            new[] { 0, 1, 4, 5, 6, 8, 9 }, //883
            new[] { 2, 4, 5, 6, 8, 9 }, //884
            new[] { 0, 2, 4, 5, 6, 8, 9 }, //885
            new[] { 1, 2, 4, 5, 6, 8, 9 }, //886
            new[] { 0, 1, 2, 4, 5, 6, 8, 9 }, //887
            new[] { 3, 4, 5, 6, 8, 9 }, //888
            new[] { 0, 3, 4, 5, 6, 8, 9 }, //889
            new[] { 1, 3, 4, 5, 6, 8, 9 }, //890
            new[] { 0, 1, 3, 4, 5, 6, 8, 9 }, //891
            new[] { 2, 3, 4, 5, 6, 8, 9 }, //892
            new[] { 0, 2, 3, 4, 5, 6, 8, 9 }, //893
            new[] { 1, 2, 3, 4, 5, 6, 8, 9 }, //894
            new[] { 0, 1, 2, 3, 4, 5, 6, 8, 9 }, //895
            new[] { 7, 8, 9 }, //896
            new[] { 0, 7, 8, 9 }, //897
            new[] { 1, 7, 8, 9 }, //898
            new[] { 0, 1, 7, 8, 9 }, //899
            new[] { 2, 7, 8, 9 }, //900
            new[] { 0, 2, 7, 8, 9 }, //901
            new[] { 1, 2, 7, 8, 9 }, //902
            new[] { 0, 1, 2, 7, 8, 9 }, //903
            new[] { 3, 7, 8, 9 }, //904
            new[] { 0, 3, 7, 8, 9 }, //905
            new[] { 1, 3, 7, 8, 9 }, //906
            new[] { 0, 1, 3, 7, 8, 9 }, //907
            new[] { 2, 3, 7, 8, 9 }, //908
            new[] { 0, 2, 3, 7, 8, 9 }, //909
            new[] { 1, 2, 3, 7, 8, 9 }, //910
            new[] { 0, 1, 2, 3, 7, 8, 9 }, //911
            new[] { 4, 7, 8, 9 }, //912
            new[] { 0, 4, 7, 8, 9 }, //913
            new[] { 1, 4, 7, 8, 9 }, //914
            new[] { 0, 1, 4, 7, 8, 9 }, //915
            new[] { 2, 4, 7, 8, 9 }, //916
            new[] { 0, 2, 4, 7, 8, 9 }, //917
            new[] { 1, 2, 4, 7, 8, 9 }, //918
            new[] { 0, 1, 2, 4, 7, 8, 9 }, //919
            new[] { 3, 4, 7, 8, 9 }, //920
            new[] { 0, 3, 4, 7, 8, 9 }, //921
            new[] { 1, 3, 4, 7, 8, 9 }, //922
            new[] { 0, 1, 3, 4, 7, 8, 9 }, //923
            new[] { 2, 3, 4, 7, 8, 9 }, //924
            new[] { 0, 2, 3, 4, 7, 8, 9 }, //925
            new[] { 1, 2, 3, 4, 7, 8, 9 }, //926
            new[] { 0, 1, 2, 3, 4, 7, 8, 9 }, //927
            new[] { 5, 7, 8, 9 }, //928
            new[] { 0, 5, 7, 8, 9 }, //929
            new[] { 1, 5, 7, 8, 9 }, //930
            new[] { 0, 1, 5, 7, 8, 9 }, //931
            new[] { 2, 5, 7, 8, 9 }, //932
            new[] { 0, 2, 5, 7, 8, 9 }, //933
            new[] { 1, 2, 5, 7, 8, 9 }, //934
            new[] { 0, 1, 2, 5, 7, 8, 9 }, //935
            new[] { 3, 5, 7, 8, 9 }, //936
            new[] { 0, 3, 5, 7, 8, 9 }, //937
            new[] { 1, 3, 5, 7, 8, 9 }, //938
            new[] { 0, 1, 3, 5, 7, 8, 9 }, //939
            new[] { 2, 3, 5, 7, 8, 9 }, //940
            new[] { 0, 2, 3, 5, 7, 8, 9 }, //941
            new[] { 1, 2, 3, 5, 7, 8, 9 }, //942
            new[] { 0, 1, 2, 3, 5, 7, 8, 9 }, //943
            new[] { 4, 5, 7, 8, 9 }, //944
            new[] { 0, 4, 5, 7, 8, 9 }, //945
            new[] { 1, 4, 5, 7, 8, 9 }, //946
            new[] { 0, 1, 4, 5, 7, 8, 9 }, //947
            new[] { 2, 4, 5, 7, 8, 9 }, //948
            new[] { 0, 2, 4, 5, 7, 8, 9 }, //949
            new[] { 1, 2, 4, 5, 7, 8, 9 }, //950
            new[] { 0, 1, 2, 4, 5, 7, 8, 9 }, //951
            new[] { 3, 4, 5, 7, 8, 9 }, //952
            new[] { 0, 3, 4, 5, 7, 8, 9 }, //953
            new[] { 1, 3, 4, 5, 7, 8, 9 }, //954
            new[] { 0, 1, 3, 4, 5, 7, 8, 9 }, //955
            new[] { 2, 3, 4, 5, 7, 8, 9 }, //956
            new[] { 0, 2, 3, 4, 5, 7, 8, 9 }, //957
            new[] { 1, 2, 3, 4, 5, 7, 8, 9 }, //958
            new[] { 0, 1, 2, 3, 4, 5, 7, 8, 9 }, //959
            new[] { 6, 7, 8, 9 }, //960
            new[] { 0, 6, 7, 8, 9 }, //961
            new[] { 1, 6, 7, 8, 9 }, //962
            new[] { 0, 1, 6, 7, 8, 9 }, //963
            new[] { 2, 6, 7, 8, 9 }, //964
            new[] { 0, 2, 6, 7, 8, 9 }, //965
            new[] { 1, 2, 6, 7, 8, 9 }, //966
            new[] { 0, 1, 2, 6, 7, 8, 9 }, //967
            new[] { 3, 6, 7, 8, 9 }, //968
            new[] { 0, 3, 6, 7, 8, 9 }, //969
            new[] { 1, 3, 6, 7, 8, 9 }, //970
            new[] { 0, 1, 3, 6, 7, 8, 9 }, //971
            new[] { 2, 3, 6, 7, 8, 9 }, //972
            new[] { 0, 2, 3, 6, 7, 8, 9 }, //973
            new[] { 1, 2, 3, 6, 7, 8, 9 }, //974
            new[] { 0, 1, 2, 3, 6, 7, 8, 9 }, //975
            new[] { 4, 6, 7, 8, 9 }, //976
            new[] { 0, 4, 6, 7, 8, 9 }, //977
            new[] { 1, 4, 6, 7, 8, 9 }, //978
            new[] { 0, 1, 4, 6, 7, 8, 9 }, //979
            new[] { 2, 4, 6, 7, 8, 9 }, //980
            new[] { 0, 2, 4, 6, 7, 8, 9 }, //981
            new[] { 1, 2, 4, 6, 7, 8, 9 }, //982
            new[] { 0, 1, 2, 4, 6, 7, 8, 9 }, //983
            new[] { 3, 4, 6, 7, 8, 9 }, //984
            new[] { 0, 3, 4, 6, 7, 8, 9 }, //985
            new[] { 1, 3, 4, 6, 7, 8, 9 }, //986
            new[] { 0, 1, 3, 4, 6, 7, 8, 9 }, //987
            new[] { 2, 3, 4, 6, 7, 8, 9 }, //988
            new[] { 0, 2, 3, 4, 6, 7, 8, 9 }, //989
            new[] { 1, 2, 3, 4, 6, 7, 8, 9 }, //990
            new[] { 0, 1, 2, 3, 4, 6, 7, 8, 9 }, //991
            new[] { 5, 6, 7, 8, 9 }, //992
            new[] { 0, 5, 6, 7, 8, 9 }, //993
            new[] { 1, 5, 6, 7, 8, 9 }, //994
            new[] { 0, 1, 5, 6, 7, 8, 9 }, //995
            new[] { 2, 5, 6, 7, 8, 9 }, //996
            new[] { 0, 2, 5, 6, 7, 8, 9 }, //997
            new[] { 1, 2, 5, 6, 7, 8, 9 }, //998
            new[] { 0, 1, 2, 5, 6, 7, 8, 9 }, //999
            new[] { 3, 5, 6, 7, 8, 9 }, //1000
            new[] { 0, 3, 5, 6, 7, 8, 9 }, //1001
            new[] { 1, 3, 5, 6, 7, 8, 9 }, //1002
            new[] { 0, 1, 3, 5, 6, 7, 8, 9 }, //1003
            new[] { 2, 3, 5, 6, 7, 8, 9 }, //1004
            new[] { 0, 2, 3, 5, 6, 7, 8, 9 }, //1005
            new[] { 1, 2, 3, 5, 6, 7, 8, 9 }, //1006
            new[] { 0, 1, 2, 3, 5, 6, 7, 8, 9 }, //1007
            new[] { 4, 5, 6, 7, 8, 9 }, //1008
            new[] { 0, 4, 5, 6, 7, 8, 9 }, //1009
            new[] { 1, 4, 5, 6, 7, 8, 9 }, //1010
            new[] { 0, 1, 4, 5, 6, 7, 8, 9 }, //1011
            new[] { 2, 4, 5, 6, 7, 8, 9 }, //1012
            new[] { 0, 2, 4, 5, 6, 7, 8, 9 }, //1013
            new[] { 1, 2, 4, 5, 6, 7, 8, 9 }, //1014
            new[] { 0, 1, 2, 4, 5, 6, 7, 8, 9 }, //1015
            new[] { 3, 4, 5, 6, 7, 8, 9 }, //1016
            new[] { 0, 3, 4, 5, 6, 7, 8, 9 }, //1017
            new[] { 1, 3, 4, 5, 6, 7, 8, 9 }, //1018
            new[] { 0, 1, 3, 4, 5, 6, 7, 8, 9 }, //1019
            new[] { 2, 3, 4, 5, 6, 7, 8, 9 }, //1020
            new[] { 0, 2, 3, 4, 5, 6, 7, 8, 9 }, //1021
            new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, //1022
            new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, //1023
        };
    }
}
