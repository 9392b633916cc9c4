/*
 * Unit tests for the library's parts: ICM equity and its argument checks, Input's setters and
 * structure parsing, the exceptions' standard messages, HeadsUpNash's ranges and searches, and
 * RangeTree's seat checks. Parallel test runs are switched off for the whole assembly, which keeps
 * tests that swap the process-wide Console.Out, as NashDroidTests does, from mixing each other's
 * output.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Nash.Algorithms;
using Nash.Algorithms.Support;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nash.Tests
{
    public class ICMTests
    {
        [Fact]
        public void EquityIsTheShareOfThePrizePool()
        {
            // The example of ICM.cs: 60/40 stacks with payouts 0.5/0.5 give player 0 a half.
            Assert.Equal(0.5f, ICM.GetEquity(new List<float> { 0.5f, 0.5f }, new List<float> { 60, 40 }, 0), 4);
            // Payouts as amounts give the same share as fractions.
            var stacks = new List<float> { 1500, 2000, 2500 };
            Assert.Equal(ICM.GetEquity(new List<float> { 0.5f, 0.3f, 0.2f }, stacks, 1),
                         ICM.GetEquity(new List<float> { 500, 300, 200 }, stacks, 1), 4);
            // GetEquity must leave the caller's stack list as it was.
            Assert.Equal(new List<float> { 1500, 2000, 2500 }, stacks);
        }

        [Fact]
        public void ArgumentErrorsThrow()
        {
            // With two entries, 0 and 1 are the only valid player indexes, so -1 and 2 fall just
            // outside on each side.
            var list = new List<float> { 1, 2 };
            Assert.Throws<ArgumentNullException>(() => ICM.GetEquity(null, list, 0));
            Assert.Throws<ArgumentNullException>(() => ICM.GetEquity(list, null, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => ICM.GetEquity(list, list, -1));
            Assert.Throws<ArgumentOutOfRangeException>(() => ICM.GetEquity(list, list, 2));
        }
    }

    public class InputTests
    {
        [Fact]
        public void SettersRejectWhatTheirRulesForbid()
        {
            // Setting SmallBlind and Ante to zero here without an exception shows that zero is
            // allowed for them, unlike for the big blind.
            var input = new Input { SmallBlind = 0, Ante = 0 };
            Assert.Equal("Small blind can't be less than zero.", Assert.Throws<NashInputException>(() => input.SmallBlind = -1).Message);
            Assert.Equal("Big blind can't be less than zero.", Assert.Throws<NashInputException>(() => input.BigBlind = -1).Message);
            Assert.Equal("Big blind can't be zero.", Assert.Throws<NashInputException>(() => input.BigBlind = 0).Message);
            Assert.Equal("Ante can't be less than zero.", Assert.Throws<NashInputException>(() => input.Ante = -1).Message);
            Assert.Throws<NashInputException>(() => input.Stacks = new List<float> { 1500, 0 });
            // The rejected sets leave BigBlind at 200, the value the new Input started with.
            Assert.Equal(200, input.BigBlind);
        }

        [Fact]
        public void StructureIsReadFromAString()
        {
            // Semicolons and commas both separate entries, and the trailing comma adds no empty
            // entry.
            Assert.Equal(new List<float> { 0.6f, 0.4f }, new Input("0.6;0.4,").Structure);
            var e = Assert.Throws<NashInputException>(() => new Input().SetStructureByString("half,half"));
            // Only the start of the message is checked.
            Assert.StartsWith("Invalid structure.", e.Message);
        }

        [Fact]
        public void ExceptionsWithoutMessageGiveTheirStandardMessage()
        {
            // Built without a message, each exception's Message falls back to its class's standard
            // message through NashException.
            Assert.Equal("Calculation input not valid", new NashInputException().Message);
            Assert.Equal("Error while calculating the range", new NashCalculationException().Message);
        }
    }

    public class HeadsUpNashTests
    {
        /// <summary>
        /// No ante is set, so each spot has blinds of 100 and 200 only.
        /// </summary>
        static Input Spot(params float[] stacks) => new Input { BigBlind = 200, SmallBlind = 100, Stacks = new List<float>(stacks) };

        static Task<Results> Calculate(params float[] stacks) => new HeadsUpNash().CalculateAsync(Spot(stacks));

        [Fact]
        public async Task TwoStacksGiveAPushAndACallRange()
        {
            var results = await Calculate(1500, 2500);
            // Each range need only hold at least 1% of the hands here;
            // TheRangesAreTheOptimaOfTheSearches checks the exact fractions.
            Assert.InRange(results.Ranges.GetRange(0).Percentage, 0.01f, 1f);
            Assert.InRange(results.Ranges.GetRange(0, 1).Percentage, 0.01f, 1f);
            Assert.Equal(new List<float> { 1500, 2500 }, results.Stacks);
            // No structure is given, so two players get the single payout 1.
            Assert.Equal(new List<float> { 1 }, results.Structure);
        }

        [Fact]
        public async Task ADeeperStackPushesANarrowerRange()
        {
            // 800 chips are 4 big blinds and 4000 are 20, so the deeper spot must push fewer
            // hands.
            var shallow = (await Calculate(800, 800)).Ranges.GetRange(0).Percentage;
            var deep = (await Calculate(4000, 4000)).Ranges.GetRange(0).Percentage;
            Assert.True(deep < shallow, $"{deep} < {shallow}");
        }

        [Fact]
        public void TheRangesAreTheOptimaOfTheSearches()
        {
            var input = Spot(1500, 2500);
            // The private search returns the push fraction first and the call fraction second.
            var fractions = (float[])typeof(HeadsUpNash).GetMethod("GetHeadsUpNash", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { input });

            var stacks = Preflop.GetStackPost(input);
            // For a given push, the call fraction is the one that maximises entry [0, 1] of the
            // stack product; the push fraction maximises entry [0, 0] when the call answers in
            // that way. Brentopt.MinFx minimises, which is why each goal is negated. Exact
            // equality holds because the same deterministic searches run again.
            float CallFor(float push) => Brentopt.MinFx(call => -(Preflop.GetProbabilities(push, call) * stacks)[0, 1]);
            Assert.Equal(Brentopt.MinFx(push => -(Preflop.GetProbabilities(push, CallFor(push)) * stacks)[0, 0]), fractions[0]);
            Assert.Equal(CallFor(fractions[0]), fractions[1]);
        }

        [Fact]
        public void TheHeadsUpStackRowsMatchTheProbabilityColumns()
        {
            var input = Spot(1500, 2500);
            var probabilities = Preflop.GetProbabilities(0.5f, 0.3f);
            // Both stack matrices must give the same products for any probabilities, here a push
            // of 0.5 and a call of 0.3.
            Assert.Equal(probabilities * Preflop.GetStackPost(input), probabilities * Preflop.GetStacksPostHU(input.Stacks, 200, 100));
        }

        /// <summary>
        /// HeadsUpNash takes exactly two stacks, so three throw.
        /// </summary>
        [Fact]
        public async Task ThreeStacksThrow()
            => await Assert.ThrowsAsync<ArgumentException>(() => Calculate(1000, 1000, 1000));
    }

    public class RangeTreeTests
    {
        [Fact]
        public void SeatsOutOfOrderThrow()
        {
            // Six ranges with shares from 0 to 0.5 tell the tree's slots apart for three players.
            var ranges = new List<HoldemEvaluator.Range>();
            for (int i = 0; i < 6; i++)
                ranges.Add(new HoldemEvaluator.Range(i / 10f, 3));
            var tree = new RangeTree(ranges, 3);

            // The first range goes to the path 0, 1, 2 and the last to seat 1 pushing alone, the
            // order in which each node's children come before the node.
            Assert.Same(ranges[0], tree.GetRange(0, 1, 2));
            Assert.Same(ranges[5], tree.GetRange(1));
            // Seat 2, the last of three, has no push range. Within a path, seats must rise
            // strictly and stay between 0 and the player count.
            Assert.Throws<ArgumentOutOfRangeException>(() => tree.GetRange(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => tree.GetRange(-1));
            Assert.Throws<ArgumentOutOfRangeException>(() => tree.GetRange(1, 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => tree.GetRange(0, 3));
            Assert.Throws<ArgumentOutOfRangeException>(() => tree.GetRange(0, 1, 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => tree.GetRange(0, 2, 3));
        }
    }
}
