using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Widget;
using AndroidHost;
using HoldemEvaluator;
using Nash.Droid;
using Nash.Droid.Activities;
using Nash.Droid.Views;
using Xunit;

namespace Nash.Tests
{
    /// <summary>The app as the stand-in device runs it; dialogs and ads print to the console.</summary>
    public class NashDroidTests : IDisposable
    {
        /// <summary>
        /// The real Console.Out, which Dispose restores.
        /// </summary>
        readonly TextWriter _console = Console.Out;
        readonly StringWriter _output = new StringWriter();
        readonly Device _device;

        public NashDroidTests()
        {
            // The redirect comes before the Device is built, so anything the app prints while
            // starting is captured too.
            Console.SetOut(_output);
            _device = new Device();
        }

        public void Dispose()
        {
            // The activity is destroyed before the console is restored, so any output from its
            // teardown is still captured.
            _device.Activity.PerformDestroy();
            Console.SetOut(_console);
        }

        HeadsUpView Spot => _device.Activity.FindViewById<HeadsUpView>(Resource.Id.game_hu_headsup);
        TextView TextView(int id) => _device.Activity.FindViewById<TextView>(id);
        string Text(int id) => _device.Activity.GetString(id);
        string ColorOf(int id) => _device.Activity.Resources.GetColor(id).ToString();

        /// <summary>
        /// Builds the name of a card's bitmap from the rank letters from the ace down and the suits
        /// in the order of "dshc". Digit ranks get a leading underscore. For example, the nine of
        /// clubs (rank 5, suit 3) gives "_9_clubs_regular".
        /// </summary>
        static string DrawableName(Card card)
        {
            var rank = "AKQJT98765432"[card.Rank];
            return $"{(char.IsDigit(rank) ? "_" : "")}{rank}_{new[] { "diamonds", "spades", "hearts", "clubs" }[card.Suit]}_regular";
        }

        [Fact]
        public void StartDrawsASpot()
        {
            var screen = _device.Screen();

            // The first screen line is the toolbar with its title.
            Assert.Equal("toolbar: " + Text(Resource.String.ToolbarTitle), screen[0]);
            // Each stack shows in dollars and in big blinds. The division is done in float, so
            // 1500 chips over a 200 big blind print as 7.5, not 7.
            Assert.Contains(screen, l => l.Contains($"\"${Spot.Stacks[0]} ({Spot.Stacks[0] / (float)Spot.BigBlind} BB)\""));
            Assert.Contains(screen, l => l.Contains($"\"${Spot.Stacks[1]} ({Spot.Stacks[1] / (float)Spot.BigBlind} BB)\""));
            Assert.Contains(screen, l => l.Contains($"\"BB: {Spot.BigBlind}\""));
            Assert.Contains(screen, l => l.StartsWith($"  bitmap {DrawableName(Spot.HoleCards.HighCard)} "));
            Assert.Contains(screen, l => l.StartsWith($"  bitmap {DrawableName(Spot.HoleCards.LowCard)} "));
            Assert.Contains(screen, l => l.StartsWith("button game_hu_really_push:"));
            // Before an answer the push and fold buttons show, but not Next.
            Assert.DoesNotContain(screen, l => l.StartsWith("button game_hu_quiz_next:"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AnAnswerIsScoredByThePushRange(bool fold)
        {
            // The push range of the current spot is read from the activity's private field before
            // the tap and decides whether the answer is correct.
            var range = (HoldemEvaluator.Range)typeof(MainActivity).GetField("currentResultRange", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_device.Activity);
            var hand = Spot.HoleCards;
            var rank = HoleCards.Ranking.GetHoleCardsRank(hand);

            _device.Tap(fold ? "game_hu_really_fold" : "game_hu_really_push");

            // A push is correct when the hand is in the range, and a fold is correct when it is
            // not.
            var correct = !fold == range.SelectedHoleCards.Contains(hand);
            var result = TextView(Resource.Id.game_hu_quiz_result_text);
            Assert.Equal(string.Format(Text(correct ? Resource.String.game_hu_message_correct : Resource.String.game_hu_message_incorrect),
                Text(fold ? Resource.String.game_hu_label_fold : Resource.String.game_hu_label_push)), result.Text);
            // The text colour, written as '#' and eight hex digits, must match the colour
            // resource's text form.
            Assert.Equal(ColorOf(correct ? Resource.Color.app_green : Resource.Color.app_red), $"#{result.CurrentTextColor:X8}");
            // The border text shows the range's share, and the own-card text shows the hand's
            // rank.
            Assert.Equal(string.Format(Text(Resource.String.game_hu_message_border_data), range.Percentage), TextView(Resource.Id.game_hu_quiz_results_border).Text);
            Assert.Equal(string.Format(Text(Resource.String.game_hu_message_owncard), rank), TextView(Resource.Id.game_hu_quiz_results_own_card).Text);

            var screen = _device.Screen();
            // The ranking bar's drawing commands are the indented lines after its "RankingBarView"
            // header.
            var bar = screen.SkipWhile(l => !l.StartsWith("RankingBarView")).Skip(1).TakeWhile(l => l.StartsWith("  ")).ToList();
            // The bar has exactly one marker line and one card-rank line. Exactly one item takes
            // the positive colour when the hand's rank is within the range's share, or the
            // negative colour otherwise.
            Assert.Single(bar, l => l.StartsWith("  line") && l.EndsWith(ColorOf(Resource.Color.ranking_bar_marker)));
            Assert.Single(bar, l => l.StartsWith("  line") && l.EndsWith(ColorOf(Resource.Color.ranking_bar_cardrank)));
            Assert.Single(bar, l => l.EndsWith(ColorOf(rank <= range.Percentage ? Resource.Color.ranking_bar_marker_positive : Resource.Color.ranking_bar_marker_negative)));
            Assert.DoesNotContain(screen, l => l.StartsWith("button game_hu_really_push:"));
            Assert.Contains(screen, l => l.StartsWith("button game_hu_quiz_next:"));
            // After an answer the push button is gone, so tapping it fails.
            Assert.False(_device.Tap("game_hu_really_push"));
        }

        [Fact]
        public void NextBringsANewSpotWithTheOptionsBack()
        {
            _device.Tap("game_hu_really_push");
            var stacks = Spot.Stacks;

            _device.Tap("game_hu_quiz_next");

            // A new spot brings a new stacks object.
            Assert.NotSame(stacks, Spot.Stacks);
            var screen = _device.Screen();
            Assert.Contains(screen, l => l.StartsWith("button game_hu_really_fold:"));
            Assert.DoesNotContain(screen, l => l.StartsWith("text game_hu_quiz_result_text:"));
        }

        [Fact]
        public void TheEleventhQuestionShowsAnInterstitial()
        {
            for (int question = 2; question <= 11; question++)
            {
                // Ten rounds of fold and Next are played; the ad must not show until the tenth
                // Next tap brings the eleventh question.
                Assert.DoesNotContain("[interstitial ad shown", _output.ToString());
                _device.Tap("game_hu_really_fold");
                _device.Tap("game_hu_quiz_next");
            }
            Assert.Contains($"[interstitial ad shown: {Text(Resource.String.ad_interstitial_id)}]", _output.ToString());
        }

        [Fact]
        public void AboutShowsTheAboutMessage()
        {
            _device.SelectMenu("action_about");
            // The menu item prints one dialog with the title and the message, and nothing else.
            Assert.Equal($"[dialog] {Text(Resource.String.action_about)}\n{Text(Resource.String.message_about)}\n", _output.ToString());
        }

        [Fact]
        public void AnErrorShowsItsOwnOrTheGenericMessage()
        {
            // A message is shown as given; without one, the generic NotTesting text is shown. Both
            // dialogs carry the app name as their title.
            Utility.ShowMessage(_device.Activity, new NashCalculationException().Message);
            Utility.ShowMessage(_device.Activity);
            Assert.Equal($"[dialog] {Text(Resource.String.app_name)}\nError while calculating the range\n"
                + $"[dialog] {Text(Resource.String.app_name)}\n{Text(Resource.String.NotTesting)}\n", _output.ToString());
        }

        /// <summary>
        /// The spot's setter rejects a zero big blind with ArgumentOutOfRangeException, whereas
        /// Input uses NashInputException.
        /// </summary>
        [Fact]
        public void AZeroBigBlindThrows()
            => Assert.Throws<ArgumentOutOfRangeException>(() => Spot.BigBlind = 0);
    }
}

namespace Nash.Tests
{
    public class RangeChartTests
    {
        [Fact]
        public void TheChartColoursClassesAndMarksTheSelectedOnes()
        {
            var context = new Android.Content.Context();
            var chart = new RangeView(context);
            string ColorOf(int id) => context.Resources.GetColor(id).ToString();
            var range = new HoldemEvaluator.Range();
            // The cell [1, 0] has x > y, which is the suited AKs in Hand.Grid.
            range[1, 0] = true;

            RangeViewHelpers.FillRangeChart(chart, range, context);

            // The rank indexer finds the same cell from lowercase letters given with the lower
            // rank first.
            Assert.Same(chart[1, 0], chart['k', 'a', true]);
            Assert.Equal("AKs", chart[1, 0].DisplayValue);
            Assert.True(chart[1, 0].Selected);
            // A selected cell takes the active background, while unselected cells keep the colour
            // of their kind: suited, offsuit or pair.
            Assert.Equal(ColorOf(Resource.Color.range_chart_active_background), chart[1, 0].Background.Color.ToString());
            Assert.Equal("AKo", chart['A', 'K', false].DisplayValue);
            Assert.False(chart["AKo"].Selected);
            Assert.Equal(ColorOf(Resource.Color.range_chart_offsuited), chart["AKo"].Background.Color.ToString());
            Assert.Equal(ColorOf(Resource.Color.range_chart_pairs), chart['Q', 'Q', true].Background.Color.ToString());

            // Filling again with an empty range clears the earlier selection and restores the
            // suited colour.
            RangeViewHelpers.FillRangeChart(chart, new HoldemEvaluator.Range(), context);
            Assert.False(chart["AKs"].Selected);
            Assert.Equal(ColorOf(Resource.Color.range_chart_suited), chart["AKs"].Background.Color.ToString());
        }
    }
}
