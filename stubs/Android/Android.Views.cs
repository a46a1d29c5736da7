// Stand-in for Android.Views and Android.Widget: views made on first lookup by id (no layout is inflated), toasts that keep their text; and the content view's id.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android
{
    public class Resource
    {
        public class Id
        {
            public const int Content = 0x01020002;
        }
    }
}

namespace Android.Views
{
    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    public interface IMenuItem
    {
        IMenuItem SetIcon(int iconRes);
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    /// <summary>
    /// An options menu whose item looked up by id is made on first lookup and kept.
    /// </summary>
    public class Menu : IMenu
    {
        private readonly Dictionary<int, MenuItem> _items = new Dictionary<int, MenuItem>();

        public IMenuItem FindItem(int id)
        {
            if (!_items.TryGetValue(id, out var item))
                _items[id] = item = new MenuItem();
            return item;
        }
    }

    public class MenuItem : IMenuItem
    {
        public int Icon { get; private set; }

        public IMenuItem SetIcon(int iconRes)
        {
            Icon = iconRes;
            return this;
        }
    }

    /// <summary>
    /// A view looked up by id is made on first lookup and kept.
    /// </summary>
    public class View : Java.Lang.Object
    {
        private readonly Dictionary<int, View> _byId = new Dictionary<int, View>();
        internal readonly List<View> Made = new List<View>();

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public bool Focusable { get; set; }

        public bool Clickable { get; set; }

        public View FindViewById(int id)
        {
            return FindViewById<View>(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            if (!_byId.TryGetValue(id, out var view))
            {
                view = (View)Activator.CreateInstance(typeof(T), Context);
                _byId[id] = view;
                Made.Add(view);
            }
            return (T)view;
        }
    }

    /// <summary>
    /// Its children are the views looked up in it or added to it.
    /// </summary>
    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        public void AddView(View child)
        {
            Made.Add(child);
        }

        public int ChildCount
        {
            get { return Made.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < Made.Count ? Made[index] : null;
        }
    }

    /// <summary>
    /// Inflates no XML: the layout's views are made when looked up.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context _context;

        private LayoutInflater(Context context)
        {
            _context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return new ViewGroup(_context);
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>
    /// Keeps its text; Shown lists every toast shown in the run.
    /// </summary>
    public class Toast : Java.Lang.Object
    {
        private static readonly List<Toast> _shown = new List<Toast>();

        private Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public static IReadOnlyList<Toast> Shown
        {
            get { lock (_shown) return _shown.ToArray(); }
        }

        public string Text { get; }

        public ToastLength Duration { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text, duration);
        }

        public void Show()
        {
            lock (_shown)
                _shown.Add(this);
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }
    }

    public class CompoundButton : View
    {
        public CompoundButton(Context context) : base(context)
        {
        }

        public bool Checked { get; set; }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }
    }

    public class RadioGroup : ViewGroup
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; }
        }
    }
}
