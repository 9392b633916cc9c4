// Stand-in of the Android v7 support library, which can't be had here: only what the app calls.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Title { get; set; }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity
    {
        /// <summary>The toolbar becomes the action bar and shows the activity's title.</summary>
        public void SetSupportActionBar(Widget.Toolbar toolbar) => toolbar.Title = Title;
    }
}
