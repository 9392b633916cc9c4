/*
 * Searches three-player push and call fractions with nested MinFx calls. For each candidate push
 * fraction of player 0, two inner searches set the call fractions of players 1 and 2. Each inner
 * search maximises that player's entry of probabilities times post-hand stacks. Player 0 is then
 * scored over all three situations. The nested lists are state shared by every objective, written
 * just before each GetProbabilities call.
 */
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
                // Traced through RangeTree with three players, the six slots are, in order: player
                // 2 over-calling, player 1 calling player 0, player 2 calling player 0, player 0
                // pushing, player 2 calling player 1, and player 1 pushing.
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
            // Entries no search touches keep these starting values; ranges[1][0] and ranges[2][2]
            // reach the tree unchanged.
            var ranges = new List<float[]>() {
                new float[] { 0.5f },
                new float[] { 0.5f, 0.5f },
                new float[] { 1f, 0.5f, 0.5f }};

            MinFx(r_bu =>
            {
                ranges[0][0] = r_bu;

                MinFx(r_sb =>
                {
                    ranges[1][1] = r_sb;
                    var situations = new[] { 3 }; //SB
                    var stacksPost = GetStackPost(input, situations);

                    var probabilities = GetProbabilities(ranges, situations, true);

                    return -(probabilities * stacksPost)[0, 1];
                });

                MinFx(r_bb =>
                {
                    ranges[2][1] = r_bb;
                    var situations = new[] { 5 };
                    var stacksPost = GetStackPost(input, situations);

                    var probabilities = GetProbabilities(ranges, situations, true);

                    return -(probabilities * stacksPost)[0, 2];
                });

                var allSituations = new[] { 1, 3, 5 };
                var allStacksPost = GetStackPost(input, allSituations);

                var allProbabilities = GetProbabilities(ranges, allSituations, true);

                return -(allProbabilities * allStacksPost)[0, 0];
            });

            return ranges;
        }
    }
}
