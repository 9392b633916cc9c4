// Stand-in of the Android host (Mono.Android), which can't be had here: only what the app calls.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TextView : View
    {
        /// <summary>
        /// Text starts black here, whereas on Android a TextView takes its colour from the theme.
        /// </summary>
        Color _textColor = Color.Black;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Text { get; set; }
        public int CurrentTextColor => _textColor.ToArgb();

        public void SetTextColor(Color color) => _textColor = color;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
