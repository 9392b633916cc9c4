// The library's example: computes push/fold ranges with the chosen algorithm and shows each as
// the app's range chart (RangeView) shows it, on a stand-in Context of the app.
// dotnet run --project examples/NashExample -- <headsup|icm|web> <stacks> <structure> <big blind> <small blind> <ante>
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Nash;
using Nash.Algorithms;
using Nash.Droid.Views;

static class Program
{
    static async Task<int> Main(string[] args)
    {
        // Exactly six arguments are needed, and the first one picks the algorithm. Any other count
        // or first word leaves algorithm null, which prints the usage and exits with 2.
        Algorithm algorithm = args.Length != 6 ? null
            : args[0] == "headsup" ? new HeadsUpNash() : args[0] == "icm" ? new ICMNash() : args[0] == "web" ? new WebCalculator() : (Algorithm)null;
        if (algorithm == null)
        {
            Console.Error.WriteLine("usage: NashExample <headsup|icm|web> <stacks> <structure> <big blind> <small blind> <ante>");
            return 2;
        }

        try
        {
            // The invariant culture makes "0.5" parse the same under any locale. Because stacks
            // are split on commas, a comma can't serve as their decimal mark: "1500,1000,500"
            // gives three players.
            float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
            var input = new Input
            {
                Stacks = args[1].Split(',').Select(Number).ToList(),
                BigBlind = Number(args[3]),
                SmallBlind = Number(args[4]),
                Ante = Number(args[5])
            };
            input.SetStructureByString(args[2]);

            // Everything printed below comes from the results, not from the input that was passed
            // in.
            var results = await algorithm.CalculateAsync(input);
            Console.WriteLine($"Stacks: {string.Join(", ", results.Stacks)}");
            Console.WriteLine($"Structure: {string.Join(", ", results.Structure)}");
            for (int player = 0; player < results.Stacks.Count; player++)
                Console.WriteLine($"ICM equity of player {player}: {ICM.GetEquity(results.Structure, results.Stacks, player):P2}");

            var context = new Android.Content.Context();
            // One chart is reused for every decision, because Show refills it before printing it.
            var chart = new RangeView(context);
            var players = results.Stacks.Count;
            // The last player gets no push chart. For 3 players the charts are push 0, call 1 vs
            // 0, over-call 2 after 0 and 1, call 2 vs 0, push 1, and call 2 vs 1, which is six in
            // all.
            for (int pusher = 0; pusher < players - 1; pusher++)
            {
                Show(chart, context, $"Push of player {pusher}", results.Ranges.GetRange(pusher));
                for (int caller = pusher + 1; caller < players; caller++)
                {
                    Show(chart, context, $"Call of player {caller} against player {pusher}", results.Ranges.GetRange(pusher, caller));
                    for (int overCaller = caller + 1; overCaller < players; overCaller++)
                        Show(chart, context, $"Over-call of player {overCaller} after player {pusher} pushed and player {caller} called",
                            results.Ranges.GetRange(pusher, caller, overCaller));
                }
            }
            return 0;
        }
        catch (HoldemEvaluator.NashException e)
        {
            // Only NashException gives exit code 1. A malformed number makes float.Parse throw
            // FormatException, which is not caught here.
            Console.Error.WriteLine(e.Message);
            return 1;
        }
    }

    /// <summary>The chart as 13 rows of hand classes, the selected ones in brackets.</summary>
    static void Show(RangeView chart, Android.Content.Context context, string decision, HoldemEvaluator.Range range)
    {
        // The chart's cells must be filled from this range before they are read below.
        RangeViewHelpers.FillRangeChart(chart, range, context);
        Console.WriteLine($"{decision}: {range.Percentage:P1}");
        // x is the column and y the row. Each value is padded to 3 characters and wrapped in
        // brackets or spaces, so the 13 columns line up whether or not a cell is selected.
        for (int y = 0; y < 13; y++)
            Console.WriteLine(string.Concat(Enumerable.Range(0, 13).Select(x => chart[x, y].Selected ? $"[{chart[x, y].DisplayValue,-3}]" : $" {chart[x, y].DisplayValue,-3} ")));
    }
}
