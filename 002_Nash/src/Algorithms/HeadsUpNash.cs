namespace Nash.Algorithms
{
    using MathNet.Numerics.LinearAlgebra;
    using System;
    using System.Threading.Tasks;
    using static HoldemEvaluator.HEHelper;
    using Support;
    using static Support.Brentopt;

    public class HeadsUpNash : Algorithm
    {
        public override async Task<Results> CalculateAsync(Input input)
        {
            return await Task.Run(() =>
            {
                var ranges = GetHeadsUpNash(input);
                var result = new Results();
                // A RangeTree with two players reads the caller range first and then the push
                // range, so the call range ranges[1] comes first.
                result.Ranges = new RangeTree(new[] { new HoldemEvaluator.Range(ranges[1], 2), new HoldemEvaluator.Range(ranges[0], 2) }, 2);
                result.Stacks = input.Stacks;
                // With two players the winner takes everything, so the structure is a single
                // place.
                result.Structure = new System.Collections.Generic.List<float>() { 1 };
                return result;
            });
        }

        private static float[] GetHeadsUpNash(Input input)
        {
            if (input.Stacks.Count != 2)
            {
                throw new ArgumentException("This method needs exactly two stacks", "input");
            }

            // The result matrix of the stacks after the hand, combined with probabilities from the
            // two push/call fractions.
            var stacks = Preflop.GetStackPost(input);
            var ranges = new float[2] { 0.5f, 0.5f };

            // Nested search: for each push fraction a, the inner search finds the best call
            // fraction, and the outer search maximises the pusher's result given that reply. Both
            // fractions stay in 0..1.
            Func<float, float> pusherLoss = a =>
            {
                ranges[0] = a;
                ranges[1] = MinFx(b =>
                {
                    ranges[1] = b;
                    var probs = Preflop.GetProbabilities(ranges[0], ranges[1]);
                    // Negated because MinFx minimises; column 1 is the caller's stack.
                    return -(probs * stacks)[0, 1];
                });
                // Recomputed with the best call fraction, which need not be the last one the inner
                // search evaluated.
                var probsAtBestCall = Preflop.GetProbabilities(ranges[0], ranges[1]);
                return -(probsAtBestCall * stacks)[0, 0];
            };
            // Evaluated once more at the best push fraction, so ranges holds it and the call
            // fraction that answers it rather than the last ones the searches tried.
            pusherLoss(MinFx(pusherLoss));

            return ranges;
        }
    }
}
