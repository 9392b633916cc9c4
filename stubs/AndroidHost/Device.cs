// The launcher that plays the Android device for the app on the stand-in host (stubs/Android):
// it starts the main activity on a portrait screen and takes the user's commands.
// Start: dotnet run --project stubs/AndroidHost
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Gms.Ads;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public class Device
    {
        public const int ScreenWidth = 1080, ScreenHeight = 1920;

        public Activity Activity { get; }
        readonly Menu _menu = new Menu();

        /// <summary>Creates the app's main activity, its options menu, and lays it out.</summary>
        public Device(string app = "NashDroid")
        {
            var main = Assembly.Load(app).GetTypes()
                .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Activity = (Activity)Activator.CreateInstance(main);
            // Only OnCreate and OnCreateOptionsMenu run here. Android also calls OnStart and
            // OnResume before showing the activity.
            Activity.PerformCreate(null);
            Activity.OnCreateOptionsMenu(_menu);
            Layout(Activity.ContentView);
        }

        static void Layout(View view)
        {
            var height = view.LayoutParameters?.Height ?? ViewGroup.LayoutParams.MatchParent;
            // Unlike Android, which measures views and places them one after another, every view
            // here sits at (0, 0) with the full screen width. A MatchParent height takes the whole
            // 1920 px, and WrapContent (-2) becomes 0.
            view.Layout(0, 0, ScreenWidth, height == ViewGroup.LayoutParams.MatchParent ? ScreenHeight : Math.Max(height, 0));
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    Layout(group.GetChildAt(i));
        }

        static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var child in Visible(group.GetChildAt(i)))
                        yield return child;
        }

        string Name(View view) => view.Id == 0 ? view.GetType().Name : Activity.Resources.GetResourceEntryName(view.Id);

        /// <summary>The visible views in layout order, and what each custom view draws.</summary>
        public List<string> Screen()
        {
            var lines = new List<string>();
            foreach (var view in Visible(Activity.ContentView))
            {
                if (view is Toolbar toolbar)
                    lines.Add($"toolbar: {toolbar.Title}");
                else if (view is TextView text)
                    lines.Add($"{(view is Button ? "button" : "text")} {Name(view)}: \"{text.Text}\" #{text.CurrentTextColor:X8}");
                else if (view is AdView ad)
                    lines.Add($"ad banner {ad.AdUnitId}: {(ad.IsLoaded ? "loaded" : "not loaded")}");
                else if (!view.GetType().Namespace.StartsWith("Android."))
                {
                    var canvas = new Canvas(view.Width, view.Height);
                    view.Draw(canvas);
                    lines.Add($"{view.GetType().Name} {Name(view)}:");
                    lines.AddRange(canvas.Drawn.Select(d => "  " + d));
                }
            }
            return lines;
        }

        /// <summary>Clicks a visible view; a hidden or unknown one is refused.</summary>
        public bool Tap(string id)
        {
            var resId = Activity.Resources.GetIdentifier(id, "id", null);
            var view = Visible(Activity.ContentView).FirstOrDefault(v => resId != 0 && v.Id == resId);
            if (view == null)
                Console.WriteLine($"No visible view with the id {id}.");
            return view != null && view.PerformClick();
        }

        /// <summary>Selects an item of the options menu.</summary>
        public bool SelectMenu(string id)
        {
            var item = _menu.FindItem(Activity.Resources.GetIdentifier(id, "id", null));
            if (item == null)
                Console.WriteLine($"No menu item with the id {id}.");
            return item != null && Activity.OnOptionsItemSelected(item);
        }

        public static void Main()
        {
            var device = new Device();
            Console.WriteLine("Commands: screen, tap <id>, menu <id>, quit");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                switch (words.FirstOrDefault())
                {
                    case "screen":
                        device.Screen().ForEach(Console.WriteLine);
                        break;
                    case "tap" when words.Length == 2:
                        device.Tap(words[1]);
                        break;
                    case "menu" when words.Length == 2:
                        device.SelectMenu(words[1]);
                        break;
                    case "quit":
                        // Only OnDestroy runs, without the OnPause and OnStop that Android calls
                        // first.
                        device.Activity.PerformDestroy();
                        return;
                    case null:
                        break;
                    default:
                        Console.WriteLine("Commands: screen, tap <id>, menu <id>, quit");
                        break;
                }
            }
        }
    }
}
