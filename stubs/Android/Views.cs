// Stand-in of the Android host (Mono.Android), which can't be had here: only what the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View
    {
        public View(Context context) { Context = context; }
        /// <summary>
        /// attrs is ignored here, unlike Android, which reads a view's XML attributes from it. In
        /// this stub, LayoutInflater sets the id, text, visibility and layout parameters after
        /// construction instead.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

        public Context Context { get; }
        public Resources Resources => Context.Resources;
        public int Id { get; set; }
        public ViewStates Visibility { get; set; } = ViewStates.Visible;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int Width { get; private set; }
        public int Height { get; private set; }

        public event EventHandler Click;

        /// <summary>Gives the view its place on the screen.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            Width = r - l;
            Height = b - t;
        }

        /// <summary>The stand-in draws a view whenever its screen is shown, so nothing is queued.</summary>
        public void Invalidate() { }

        public void Draw(Canvas canvas) => OnDraw(canvas);

        protected virtual void OnDraw(Canvas canvas) { }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewTraversal(id);

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => _children[index];
        public void AddView(View child) => _children.Add(child);

        internal override View FindViewTraversal(int id)
            => base.FindViewTraversal(id) ?? _children.Select(c => c.FindViewTraversal(id)).FirstOrDefault(v => v != null);

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    /// <summary>The options menu that the system hands to the activity.</summary>
    public class Menu : IMenu
    {
        readonly List<IMenuItem> _items = new List<IMenuItem>();

        public IMenuItem FindItem(int id) => _items.FirstOrDefault(i => i.ItemId == id);

        /// <summary>
        /// groupId, order and title are dropped here, while Android keeps them on the item. Only
        /// the id can be found again.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(itemId);
            _items.Add(item);
            return item;
        }

        class MenuItem : IMenuItem
        {
            public MenuItem(int itemId) { ItemId = itemId; }
            public int ItemId { get; }
        }
    }

    public class MenuInflater
    {
        readonly Context _context;

        public MenuInflater(Context context) { _context = context; }

        /// <summary>Adds the items of the menu file.</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            var resources = _context.Resources;
            foreach (var item in XDocument.Load(resources.GetFile(menuRes, ".xml")).Root.Elements("item"))
                menu.Add(0, LayoutInflater.GetId(resources, item), 0, resources.GetText((string)item.Attribute(LayoutInflater.Android + "title")));
        }
    }

    /// <summary>
    /// Builds the views of a layout file: each element becomes its view, with its id, text,
    /// visibility and height. The stand-in device has 3 px to a dp.
    /// </summary>
    static class LayoutInflater
    {
        internal static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";
        const int _pxPerDp = 3;

        internal static View Inflate(Context context, int layoutResID)
            => Create(context, XDocument.Load(context.Resources.GetFile(layoutResID, ".axml")).Root);

        internal static int GetId(Resources resources, XElement element)
        {
            var id = (string)element.Attribute(Android + "id");
            return id == null ? 0 : resources.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id", null);
        }

        static View Create(Context context, XElement element)
        {
            var name = element.Name.LocalName;
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(name.Contains('.') ? name : "Android.Widget." + name, false, true))
                .FirstOrDefault(t => t != null) ?? throw new InvalidOperationException($"No view class for <{name}>.");
            var view = (View)type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }).Invoke(new object[] { context, null });

            view.Id = GetId(context.Resources, element);
            if (view is Widget.TextView textView)
                textView.Text = context.Resources.GetText((string)element.Attribute(Android + "text"));
            if (Enum.TryParse<ViewStates>((string)element.Attribute(Android + "visibility"), true, out var visibility))
                view.Visibility = visibility;
            var height = (string)element.Attribute(Android + "layout_height");
            // Every view gets MatchParent width, whatever its layout_width. Only match_parent and
            // dp heights are read; "20dp" gives 60 px, and any other unit falls back to
            // WrapContent.
            view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                height == "match_parent" ? ViewGroup.LayoutParams.MatchParent
                : height != null && height.EndsWith("dp") ? int.Parse(height.Substring(0, height.Length - 2)) * _pxPerDp
                : ViewGroup.LayoutParams.WrapContent);

            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Create(context, child));
            return view;
        }
    }
}
