// Stand-in of the Android host (Mono.Android), which can't be had here: only what the app calls.
using System;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Activity : Context
    {
        /// <summary>The activity's label, which the action bar shows.</summary>
        public string Title { get; set; }

        /// <summary>The view tree that SetContentView inflated.</summary>
        public View ContentView { get; private set; }

        public MenuInflater MenuInflater => new MenuInflater(this);

        /// <summary>What the system calls to create the activity.</summary>
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
            Title = Resources.GetText(GetType().GetCustomAttribute<ActivityAttribute>()?.Label);
        }

        /// <summary>What the system calls when the activity is closed.</summary>
        public void PerformDestroy() => OnDestroy();

        protected virtual void OnDestroy() { }

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(this, layoutResID);

        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        /// <summary>The stand-in has one thread for the UI: the caller's.</summary>
        public void RunOnUiThread(Action action) => action();

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    public class AlertDialog
    {
        readonly string _title, _message;

        AlertDialog(string title, string message)
        {
            _title = title;
            _message = message;
        }

        /// <summary>Prints the dialog, as the screen would show it.</summary>
        public void Show()
        {
            Console.WriteLine($"[dialog] {_title}");
            Console.WriteLine(_message);
        }

        public class Builder
        {
            readonly Context _context;
            string _title, _message;

            public Builder(Context context) { _context = context; }

            public Builder SetTitle(string title) { _title = title; return this; }
            public Builder SetMessage(string message) { _message = message; return this; }
            public Builder SetMessage(int messageId) => SetMessage(_context.GetString(messageId));
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => this;

            public AlertDialog Show()
            {
                var dialog = new AlertDialog(_title, _message);
                dialog.Show();
                return dialog;
            }
        }
    }
}
