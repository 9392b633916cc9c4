/*
 * Runs ICMNash on a three-handed spot with payouts of 0.5, 0.3 and 0.2 and checks each returned
 * range against the fraction that the private GetEquilibriumRanges search finds for the same
 * input, which the test calls through reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Nash.Algorithms;
using Xunit;

namespace Nash.Tests
{
    public class ICMNashTests
    {
        [Fact]
        public async Task ThreeStacksGiveTheComputedRanges()
        {
            var input = new Input("0.5,0.3,0.2") { BigBlind = 200, SmallBlind = 100, Ante = 20, Stacks = new List<float> { 1500, 2000, 2500 } };
            var results = await new ICMNash().CalculateAsync(input);

            // The searches are deterministic, so running them again gives the fractions behind the ranges.
            var fractions = (IList<float[]>)typeof(ICMNash).GetMethod("GetEquilibriumRanges", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { input });
            // A range may hold up to 12 of the 1326 hands more than its fraction, which is the
            // combo count of an offsuit class, the largest kind, because ranges take whole
            // classes. It may never hold fewer.
            void AssertShare(float share, HoldemEvaluator.Range range) => Assert.InRange(range.Percentage - share, 0f, 12f / 1326);
            AssertShare(fractions[0][0], results.Ranges.GetRange(0));
            AssertShare(fractions[1][1], results.Ranges.GetRange(0, 1));
            AssertShare(fractions[2][1], results.Ranges.GetRange(0, 2));
            AssertShare(fractions[1][0], results.Ranges.GetRange(1));
            AssertShare(fractions[2][2], results.Ranges.GetRange(1, 2));
            Assert.Equal(0, results.Ranges.GetRange(0, 1, 2).Percentage);
            Assert.Equal(input.Stacks, results.Stacks);
            Assert.Equal(input.Structure, results.Structure);
        }
    }
}
