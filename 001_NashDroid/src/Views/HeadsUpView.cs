/*
 * Draws a two-seat table. A scaled background image is drawn first, then the villain's name and
 * stack near the top, the hero's name and stack near the bottom, the hero's two cards, and a
 * big-blind label. Every position and size is a fraction of the view's width, used for both x and
 * y, so the layout scales with the view. Reset stores new stacks, cards and blind and requests a
 * redraw. The static Randomize and NewBigBlind give callers a random spot to pass into Reset. Card
 * and table bitmaps are decoded and scaled lazily during drawing and then cached.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

using HoldemEvaluator;
using static HoldemEvaluator.Notation;

namespace Nash.Droid.Views
{
    public class HeadsUpView : View
    {
        /// <summary>
        /// Default until Reset sets a value; OnDraw divides stacks by it to show sizes in big
        /// blinds.
        /// </summary>
        int _bigBlind = 100;
        Context _context;
        /// <summary>
        /// Each card bitmap is scaled using the Width at the time of its first lookup, and that
        /// bitmap is reused on later draws.
        /// </summary>
        Dictionary<Card, Bitmap> _scaledCards = new Dictionary<Card, Bitmap>();
        /// <summary>
        /// Built on the first OnDraw from the Width at that moment, then reused.
        /// </summary>
        Bitmap _scaledTable;

        public int[] Stacks { get; set; }
        public string[] PlayerNames { get; set; }
        public int BigBlind
        {
            get => _bigBlind;
            set
            {
                // Rejects zero and negative blinds, so Reset with a bad value throws before
                // Invalidate runs.
                if (value <= 0)
                    throw new ArgumentOutOfRangeException(nameof(value), value, "Big Blind must be greater than zero");
                _bigBlind = value;
            }
        }
        public HoleCards HoleCards { get; set; }

        #region Resources
        /// <summary>
        /// Layout fractions of the view's width. The card and row constants give x or y offsets,
        /// and the distance between the info and names rows sets the text size.
        /// </summary>
        const float _CARD_WIDTH_RATIO = 0.24855492f;
        const float _CARD_LEFT_RATIO = 0.238921f;
        const float _CARD_RIGHT_RATIO = 0.5077071f;
        const float _CARD_TOP_RATIO = 0.53949904f;
        const float _INFO_TOP_RATIO = 0.1826782f;
        const float _NAMES_ROW_HEIGHT_RATIO = 0.2597495f;
        const float _STACKS_ROW_HEIGHT_RATIO = 0.3368208f;
        const float _HERO_NAMES_ROW_HEIGHT_RATIO = 0.7847976f;
        const float _HERO_STACKS_ROW_HEIGHT_RATIO = 0.8666859f;

        static Random _rnd = new Random();

        /// <summary>
        /// One drawable for each of the 52 cards; GetCardBitmap returns null for any card not found
        /// here.
        /// </summary>
        static Dictionary<Card, int> _cardRsc = new Dictionary<Card, int>
        {
            { Card.Parse("Ad"), Resource.Drawable.A_diamonds_regular },
            { Card.Parse("As"), Resource.Drawable.A_spades_regular },
            { Card.Parse("Ac"), Resource.Drawable.A_clubs_regular },
            { Card.Parse("Ah"), Resource.Drawable.A_hearts_regular },

            { Card.Parse("Kd"), Resource.Drawable.K_diamonds_regular },
            { Card.Parse("Ks"), Resource.Drawable.K_spades_regular },
            { Card.Parse("Kc"), Resource.Drawable.K_clubs_regular },
            { Card.Parse("Kh"), Resource.Drawable.K_hearts_regular },

            { Card.Parse("Qd"), Resource.Drawable.Q_diamonds_regular },
            { Card.Parse("Qs"), Resource.Drawable.Q_spades_regular },
            { Card.Parse("Qc"), Resource.Drawable.Q_clubs_regular },
            { Card.Parse("Qh"), Resource.Drawable.Q_hearts_regular },

            { Card.Parse("Jd"), Resource.Drawable.J_diamonds_regular },
            { Card.Parse("Js"), Resource.Drawable.J_spades_regular },
            { Card.Parse("Jc"), Resource.Drawable.J_clubs_regular },
            { Card.Parse("Jh"), Resource.Drawable.J_hearts_regular },
            
            { Card.Parse("Td"), Resource.Drawable.T_diamonds_regular },
            { Card.Parse("Ts"), Resource.Drawable.T_spades_regular },
            { Card.Parse("Tc"), Resource.Drawable.T_clubs_regular },
            { Card.Parse("Th"), Resource.Drawable.T_hearts_regular },
            
            { Card.Parse("9d"), Resource.Drawable._9_diamonds_regular },
            { Card.Parse("9s"), Resource.Drawable._9_spades_regular },
            { Card.Parse("9c"), Resource.Drawable._9_clubs_regular },
            { Card.Parse("9h"), Resource.Drawable._9_hearts_regular },

            { Card.Parse("8d"), Resource.Drawable._8_diamonds_regular },
            { Card.Parse("8s"), Resource.Drawable._8_spades_regular },
            { Card.Parse("8c"), Resource.Drawable._8_clubs_regular },
            { Card.Parse("8h"), Resource.Drawable._8_hearts_regular },

            { Card.Parse("7d"), Resource.Drawable._7_diamonds_regular },
            { Card.Parse("7s"), Resource.Drawable._7_spades_regular },
            { Card.Parse("7c"), Resource.Drawable._7_clubs_regular },
            { Card.Parse("7h"), Resource.Drawable._7_hearts_regular },

            { Card.Parse("6d"), Resource.Drawable._6_diamonds_regular },
            { Card.Parse("6s"), Resource.Drawable._6_spades_regular },
            { Card.Parse("6c"), Resource.Drawable._6_clubs_regular },
            { Card.Parse("6h"), Resource.Drawable._6_hearts_regular },

            { Card.Parse("5d"), Resource.Drawable._5_diamonds_regular },
            { Card.Parse("5s"), Resource.Drawable._5_spades_regular },
            { Card.Parse("5c"), Resource.Drawable._5_clubs_regular },
            { Card.Parse("5h"), Resource.Drawable._5_hearts_regular },

            { Card.Parse("4d"), Resource.Drawable._4_diamonds_regular },
            { Card.Parse("4s"), Resource.Drawable._4_spades_regular },
            { Card.Parse("4c"), Resource.Drawable._4_clubs_regular },
            { Card.Parse("4h"), Resource.Drawable._4_hearts_regular },

            { Card.Parse("3d"), Resource.Drawable._3_diamonds_regular },
            { Card.Parse("3s"), Resource.Drawable._3_spades_regular },
            { Card.Parse("3c"), Resource.Drawable._3_clubs_regular },
            { Card.Parse("3h"), Resource.Drawable._3_hearts_regular },

            { Card.Parse("2d"), Resource.Drawable._2_diamonds_regular },
            { Card.Parse("2s"), Resource.Drawable._2_spades_regular },
            { Card.Parse("2c"), Resource.Drawable._2_clubs_regular },
            { Card.Parse("2h"), Resource.Drawable._2_hearts_regular }
        };

        /// <summary>
        /// NewBigBlind picks uniformly from these five values.
        /// </summary>
        static int[] _bigBlindValues = new int[] { 50, 100, 150, 200, 300 };
        #endregion

        #region Constructors
        public HeadsUpView(Context context) : base(context)
        {
            Initialize(context);
        }

        public HeadsUpView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public HeadsUpView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }
        #endregion

        void Initialize(Context ctx)
        {
            _context = ctx;
            // Gives the view names, stacks, cards and a blind, so OnDraw can run before any caller
            // resets it. This is also where PlayerNames is set, since Reset keeps the existing
            // names when it gets null.
            Reset(new int[] { 1500, 1500 }, HoleCards.Random(), 100, new string[] { "Villain", "Hero" });
        }

        #region Card Bitmaps
        Bitmap GetCardBitmap(Card card)
        {
            if (_scaledCards.TryGetValue(card, out var b))
                return b;

            if (!_cardRsc.TryGetValue(card, out var id))
                return null;
            var full = BitmapFactory.DecodeResource(Resources, id);
            // Cards are about a quarter of the view's width, and the height keeps the source
            // image's aspect ratio. For example, Width 1000 gives w ≈ 248.5, so a 200×300 source
            // becomes 248×372.
            var w = _CARD_WIDTH_RATIO * Width;
            var scaled = Bitmap.CreateScaledBitmap(full,
                                                   (int)w,
                                                   (int)(w * ((float)full.Height / full.Width)),
                                                   true);
            _scaledCards.Add(card, scaled);
            return scaled;
        }

        #endregion

        #region Public API
        /// <summary>
        /// Returns a blind from the fixed list and two stacks, each a whole number of big blinds
        /// from 2 to 19, because the upper bound of Random.Next is exclusive. For example, bb 150
        /// and a draw of 7 give a stack of 1050.
        /// </summary>
        public static (int, int[]) Randomize()
        {
            var bb = NewBigBlind();
            var stacks = new int[] { _rnd.Next(2, 20) * bb, _rnd.Next(2, 20) * bb };
            return (bb, stacks);
        }


        /// <summary>
        /// A null stacks array throws before any field changes. Without a bigBlind, a random one
        /// from the list is used. PlayerNames is replaced only when names are given.
        /// </summary>
        public void Reset(int[] stacks, HoleCards holeCards, int? bigBlind = null, string[] playerNames = null)
        {
            Stacks = stacks ?? throw new ArgumentNullException(nameof(stacks));
            HoleCards = holeCards;
            BigBlind = bigBlind ?? NewBigBlind();
            if (playerNames != null)
                PlayerNames = playerNames;

            // Schedules OnDraw so the new state appears on screen.
            Invalidate();
        }
        #endregion

        #region Drawing
        protected override void OnDraw(Canvas canvas)
        {
            if (_scaledTable == null)
            {
                var full = BitmapFactory.DecodeResource(Resources, Resource.Drawable.background_table);
                _scaledTable = Bitmap.CreateScaledBitmap(full,
                                                         Width,
                                                         (int)(Width * ((float)full.Height / full.Width)),
                                                         true);
            }
            canvas.DrawBitmap(_scaledTable, 0, 0, null);

            // Text height is the floored distance between the info and names rows. For example,
            // Width 1000 gives floor(|182.7 − 259.7|) = 77.
            var informationStyle = new Paint
            {
                Color = Color.White,
                TextAlign = Paint.Align.Center,
                TextSize = (float)Math.Floor(Math.Abs(_INFO_TOP_RATIO * Width - _NAMES_ROW_HEIGHT_RATIO * Width))
            };

            canvas.DrawText(PlayerNames[0], 0.5f * Width, _NAMES_ROW_HEIGHT_RATIO * Width, informationStyle);
            // Stacks[0] belongs to the top seat and Stacks[1] to the bottom seat. For example,
            // 1050 with a blind of 150 shows "$1050 (7 BB)".
            canvas.DrawText($"${Stacks[0]} ({Math.Round((float)Stacks[0] / BigBlind, 1)} BB)", 0.5f * Width, _STACKS_ROW_HEIGHT_RATIO * Width, informationStyle);

            canvas.DrawText(PlayerNames[1], 0.5f * Width, _HERO_NAMES_ROW_HEIGHT_RATIO * Width, informationStyle);
            canvas.DrawText($"${Stacks[1]} ({Math.Round((float)Stacks[1] / BigBlind, 1)} BB)", 0.5f * Width, _HERO_STACKS_ROW_HEIGHT_RATIO * Width, informationStyle);

            // The high card is drawn on the left and the low card on the right, both at the same
            // top offset.
            canvas.DrawBitmap(GetCardBitmap(HoleCards.HighCard), Width * _CARD_LEFT_RATIO, Width * _CARD_TOP_RATIO, null);
            canvas.DrawBitmap(GetCardBitmap(HoleCards.LowCard), Width * _CARD_RIGHT_RATIO, Width * _CARD_TOP_RATIO, null);

            // Drawn in the top-left corner at 70% of the player-info text size.
            canvas.DrawText($"BB: {BigBlind}", canvas.Width * 0.03f, canvas.Width * 0.07f, new Paint
            {
                Color = Color.Black,
                TextAlign = Paint.Align.Left,
                TextSize = informationStyle.TextSize * 0.7f
            });
        }
        #endregion

        public static int NewBigBlind() => _bigBlindValues[_rnd.Next(0, _bigBlindValues.Length)];
    }
}
