namespace Nash.Algorithms
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using static Support.Brentopt;
    using static Support.Preflop;
    using static HoldemEvaluator.HEHelper;

    public class ICMNash : Algorithm
    {
        public override Task<Results> CalculateAsync(Input input)
        {
            return Task.Run(() =>
            {
                var ranges = GetEquilibriumRanges(input);
                var result = new Results();
                // The linear order that a RangeTree of three players reads; nobody over-calls, as
                // only two-player all-ins are scored.
                result.Ranges = new RangeTree(new[] { new HoldemEvaluator.Range(),
                    new HoldemEvaluator.Range(ranges[1][1], 3), new HoldemEvaluator.Range(ranges[2][1], 3), new HoldemEvaluator.Range(ranges[0][0], 3),
                    new HoldemEvaluator.Range(ranges[2][2], 3), new HoldemEvaluator.Range(ranges[1][0], 3) }, 3);
                result.Stacks = input.Stacks;
                result.Structure = input.Structure;
                return result;
            });
        }

        private static IList<float[]> GetEquilibriumRanges(Input input)
        {
            // Per-player fractions for three players: button push, small blind push/call, big
            // blind call, all starting at 0.5.
            var ranges = new List<float[]>() {
                new float[] { 0.5f },
                new float[] { 0.5f, 0.5f },
                new float[] { 1f, 0.5f, 0.5f }};

            int[] positions;

            positions = new[] { 3 };

            var post = GetStackPost(input, positions);
            var prob = GetProbabilities(ranges, positions, true);
            var probf = GetProbabilities(ranges, positions, false);

            // Button push fraction is the outer search; the responses of the two blinds are
            // optimised inside it.
            MinFx(r_bu =>
            {
                ranges[0][0] = r_bu;

                MinFx(r_sb =>
                {
                    ranges[1][1] = r_sb;
                    var posi = new[] { 3 }; //SB
                    var pos = GetStackPost(input, posi);

                    var probi = GetProbabilities(ranges, posi, true);

                    return -(probi * pos)[0, 1];
                });

                MinFx(r_bb =>
                {
                    ranges[2][1] = r_bb;
                    var posi = new[] { 5 };
                    var pos = GetStackPost(input, posi);

                    var probi = GetProbabilities(ranges, posi, true);

                    return -(probi * pos)[0, 2];
                });

                var posn = new[] { 1, 3, 5 };
                var posf = GetStackPost(input, posn);

                var probn = GetProbabilities(ranges, posn, true);

                return -(probn * posf)[0, 0];
            });

            return ranges;
        }
    }
}
