/*
 * Runs a push-or-fold quiz. Each question deals random blinds, stacks and a hand into the
 * HeadsUpView, computes a heads-up Nash result for that spot, and waits for Push or Fold.
 * ProcessUserInput grades the answer against the range kept in currentResultRange, then swaps the
 * option buttons for a result panel with text and a RankingBarView comparison. Next calls
 * NextQuestion, which builds a new spot and swaps the panels back. A banner ad loads once at
 * startup; an interstitial is loaded and shown based on a question counter.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using HoldemEvaluator;
using Nash.Algorithms;
using static Nash.Droid.Backend.ClampExtensions;
using static Nash.Droid.Backend.RandomExtensions;
using static Nash.Droid.Views.HeadsUpView;

namespace Nash.Droid.Activities
{
    [Activity(Label = "@string/ToolbarTitle", MainLauncher = true, Icon = "@drawable/Icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Question count after which NextQuestion starts loading, and then showing, the
        /// interstitial; _questionsSinceAd is compared against it and reset to 0 only when an ad is
        /// actually shown.
        /// </summary>
        const int _interstitialInterval = 10;

        Views.HeadsUpView _gameView;
        LinearLayout _quizOptions;
        LinearLayout _quizResult;
        TextView _resultText;
        TextView _resultBorderText;
        TextView _resultOwnCardText;
        Views.RankingBarView _rankingBar;
        Button _pushButton;
        Button _foldButton;
        Button _nextButton;

        AdView _adView;
        InterstitialAd _adInterstitial;
        AdRequest.Builder _adRequestBuilder;

        Random _rnd = new Random();
        int _questionsSinceAd;
        /// <summary>
        /// Null until the first NextQuestion finishes; ProcessUserInput throws a
        /// NashCalculationException if asked to grade before then.
        /// </summary>
        Range currentResultRange;
        UnhandledExceptionEventHandler _unhandledExceptionHandler;

        protected override void OnCreate(Bundle bundle)
        {
            // Registered before base.OnCreate, so any unhandled exception shows a message: a
            // NashException shows its own text, anything else shows a generic one. It is removed
            // again in OnDestroy.
            _unhandledExceptionHandler = (sender, args) =>
            {
                if (args.ExceptionObject is NashException n)
                    Utility.ShowMessage(this, n.Message);
                else
                    Utility.ShowMessage(this);
            };
            AppDomain.CurrentDomain.UnhandledException += _unhandledExceptionHandler;
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.main_portrait);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            if (toolbar != null)
                SetSupportActionBar(toolbar);

            _gameView = FindViewById<Views.HeadsUpView>(Resource.Id.game_hu_headsup);
            _quizOptions = FindViewById<LinearLayout>(Resource.Id.game_hu_quiz_options);
            _quizResult = FindViewById<LinearLayout>(Resource.Id.game_hu_quiz_result);
            _pushButton = FindViewById<Button>(Resource.Id.game_hu_really_push);
            _foldButton = FindViewById<Button>(Resource.Id.game_hu_really_fold);
            _nextButton = FindViewById<Button>(Resource.Id.game_hu_quiz_next);
            _resultText = FindViewById<TextView>(Resource.Id.game_hu_quiz_result_text);
            _resultBorderText = FindViewById<TextView>(Resource.Id.game_hu_quiz_results_border);
            _resultOwnCardText = FindViewById<TextView>(Resource.Id.game_hu_quiz_results_own_card);
            _rankingBar = FindViewById<Views.RankingBarView>(Resource.Id.game_hu_ranking_bar);
            _rankingBar.BarPositiveColor = Resources.GetColor(Resource.Color.ranking_bar_marker_positive);
            _rankingBar.BarNegativeColor = Resources.GetColor(Resource.Color.ranking_bar_marker_negative);

            // The argument is the fold flag, so Push passes false and Fold passes true.
            _pushButton.Click += (s, e) => ProcessUserInput(false);
            _foldButton.Click += (s, e) => ProcessUserInput(true);
            _nextButton.Click += (s, e) => NextQuestion();

            _adRequestBuilder = new AdRequest.Builder();
            _adView = new AdView(this)
            {
                AdSize = AdSize.SmartBanner,
                AdUnitId = Resources.GetString(Resource.String.ad_banner_id)
            };
            _adView.LoadAd(_adRequestBuilder.Build());

            var adBanner = FindViewById<LinearLayout>(Resource.Id.home_ad_banner);
            // If the layout has no banner container, the AdView is still created and loaded but
            // never attached.
            adBanner?.AddView(_adView);

            // Only created here; NextQuestion decides when it loads and shows.
            _adInterstitial = new InterstitialAd(this)
            {
                AdUnitId = Resources.GetString(Resource.String.ad_interstitial_id)
            };

            // Runs before any click can arrive, so currentResultRange is already set when a Push
            // or Fold button is pressed.
            NextQuestion();
        }

        protected override void OnDestroy()
        {
            AppDomain.CurrentDomain.UnhandledException -= _unhandledExceptionHandler;
            base.OnDestroy();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.home_portrait_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the About item is handled here; every item, handled or not, also goes to the
            // base implementation.
            switch (item.ItemId)
            {
                case Resource.Id.action_about:
                    Utility.ShowMessage(this, GetString(Resource.String.message_about), GetString(Resource.String.action_about));
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        void ProcessUserInput(bool fold)
        {
            if (currentResultRange == null)
                throw new NashCalculationException("No optimal range was calculated");

            // Correct means pushing a hand inside the range or folding one outside it. For
            // example, fold with a hand not in the range gives !true == false, which is correct.
            bool isCorrect = !fold == currentResultRange.SelectedHoleCards.Contains(_gameView.HoleCards);
            float cardRank = HoleCards.Ranking.GetHoleCardsRank(_gameView.HoleCards);

            _resultText.Text = string.Format(GetString(isCorrect ? Resource.String.game_hu_message_correct : Resource.String.game_hu_message_incorrect),
                GetString(fold ? Resource.String.game_hu_label_fold : Resource.String.game_hu_label_push));
            _resultText.SetTextColor(Resources.GetColor(isCorrect ? Resource.Color.app_green : Resource.Color.app_red));

            _resultBorderText.Text = string.Format(GetString(Resource.String.game_hu_message_border_data), currentResultRange.Percentage);
            _resultOwnCardText.Text = string.Format(GetString(Resource.String.game_hu_message_owncard), cardRank);

            // The markers and bar from the previous question are cleared first, and Invalidate is
            // needed because RankingBarView's add and clear calls do not redraw it. The bar runs
            // from the card's rank to the range percentage, so it takes the positive colour when
            // the rank is at or below the percentage.
            _rankingBar.ClearAll();
            _rankingBar.AddMarker(currentResultRange.Percentage, Resources.GetColor(Resource.Color.ranking_bar_marker));
            _rankingBar.AddMarker(cardRank, Resources.GetColor(Resource.Color.ranking_bar_cardrank));
            _rankingBar.AddHorizontalBar(cardRank, currentResultRange.Percentage);
            _rankingBar.Invalidate();

            // Hides the Push and Fold buttons so the same question can't be answered twice, and
            // shows the result panel with its Next button.
            _quizOptions.Visibility = ViewStates.Gone;
            _quizResult.Visibility = ViewStates.Visible;
        }

        void NextQuestion()
        {
            // Loading starts one question ahead, at a count of 10, so the ad has time to arrive
            // before Show at 11. If it has not loaded by then, loading is retried and the ad is
            // shown at the first later question that finds it loaded.
            if (++_questionsSinceAd > _interstitialInterval)
            {
                if (!_adInterstitial.IsLoaded)
                    _adInterstitial.LoadAd(_adRequestBuilder.Build());
                else
                {
                    _adInterstitial.Show();
                    _questionsSinceAd = 0;
                }
            }
            else if (_questionsSinceAd == _interstitialInterval)
            {
                _adInterstitial.LoadAd(_adRequestBuilder.Build());
            }

            // Gives a big blind from the view's fixed list and two stacks of 2 to 19 big blinds
            // each. The same values are passed to the solver and to the view, so the drawn table
            // matches the computed spot.
            var (bigBlind, stacks) = Views.HeadsUpView.Randomize();
            // The solver runs on a thread-pool task, and .Result blocks this thread until Results
            // is available. The small blind is half the big blind, there are no antes, and
            // Structure holds a single entry of 1.
            var results = Task.Run<Results>(() => new HeadsUpNash().CalculateAsync(new Input
            {
                BigBlind = bigBlind,
                SmallBlind = bigBlind * 0.5f,
                Ante = 0,
                Stacks = stacks.Select(s => (float)s).ToList(),
                Structure = new System.Collections.Generic.List<float>
                {
                    1f
                }
            })).Result;
            // The quiz is graded only against the range at index 0 of the results.
            currentResultRange = results.Ranges.GetRange(0);

            // Samples a rank around the range's percentage with a spread of 0.1, clamped to 0..1,
            // then turns it into a hand. With a percentage of 0.3, about two thirds of draws fall
            // between 0.2 and 0.4, so most dealt hands sit near the push border.
            var chosenCard = HoleCards.Ranking.GetHoleCardsFromRank((float)_rnd.NextGaussian(currentResultRange.Percentage, 0.1).Clamp(0d, 1d));

            // Player names are not passed, so the view keeps the names it already has.
            _gameView.Reset(stacks, chosenCard, bigBlind);
            _quizOptions.Visibility = ViewStates.Visible;
            _quizResult.Visibility = ViewStates.Gone;
        }
    }
}
