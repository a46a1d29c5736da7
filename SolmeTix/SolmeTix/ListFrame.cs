/*
 * Keeps a list's data source in step with its listeners. Replacing the source, or a change in an
 * observable source, raises DataSourceChanged. It also rebinds items while the list is shown and
 * updates the empty-source frame. Binding works by difference, so only items that came or went are
 * bound or unbound. Scroll control comes from an extension, with a no-op fallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace SolmeTix
{
    public enum ScrollPosition
    {
        Start,
        End,
    }

    public interface IScrollManager
    {
        void ScrollToItem(int index, ScrollPosition position = ScrollPosition.Start);
    }

    public class VirtuallyScrollableFrame : Frame
    {
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// A list of item view models. While the list is shown, its items are bound as they are added
    /// and unbound as they are removed.
    /// </summary>
    public class ListFrame<T> : Frame, IBindableList
    {
        private IList<T> _dataSource;
        private ITextFrame _emptySourceFrame;
        private bool _emptySourceEnabled;
        private bool _shown;
        /// <summary>
        /// Items currently bound through FrameBinder; empty whenever the list is not shown.
        /// </summary>
        private List<object> _boundItems = new List<object>();
        private T _selectedItem;
        private int[] _selectedItemsIndexes;

        /// <summary>
        /// The list starts empty, so items can be added before any source is set.
        /// </summary>
        public ListFrame()
        {
            // Assigning through the setter subscribes to the new collection's changes from the
            // start.
            DataSource = new ObservableCollection<T>();
        }

        public IList<T> DataSource
        {
            get { return _dataSource; }
            set
            {
                // A plain IList raises no change events, so its edits are picked up only when
                // DataSource is set again.
                if (_dataSource is INotifyCollectionChanged oldSource)
                    oldSource.CollectionChanged -= OnCollectionChanged;
                _dataSource = value;
                if (_dataSource is INotifyCollectionChanged newSource)
                    newSource.CollectionChanged += OnCollectionChanged;
                FirePropertyChanged(nameof(DataSource));
                OnItemsChanged();
            }
        }

        public Action<T> ItemClick { get; set; }

        /// <summary>
        /// Raised when DataSource is replaced or its items change.
        /// </summary>
        public event Action DataSourceChanged;

        public Func<T, bool> Filter { get; set; }
        public Func<T, string> GetItemCategory { get; set; }
        public Func<string, string> GetCategoryStyle { get; set; }
        public Func<string, string, object> GetCategoryModel { get; set; }

        public T SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; FirePropertyChanged(nameof(SelectedItem)); }
        }

        public int[] SelectedItemsIndexes
        {
            get { return _selectedItemsIndexes; }
            set { _selectedItemsIndexes = value; FirePropertyChanged(nameof(SelectedItemsIndexes)); }
        }

        /// <summary>
        /// The items that pass Filter, in the order of DataSource.
        /// </summary>
        public IEnumerable<T> VisibleItems
        {
            // Computed on every read; nothing is cached, so Refilter only needs to tell readers to
            // read again.
            get { return (_dataSource ?? Enumerable.Empty<T>()).Where(x => Filter == null || Filter(x)); }
        }

        /// <summary>
        /// Shows the given frame while the list is empty and showWhenEmpty holds.
        /// </summary>
        public void AttachEmptySourceFrame(ITextFrame emptySourceFrame, bool showWhenEmpty = true)
        {
            _emptySourceFrame = emptySourceFrame;
            _emptySourceEnabled = showWhenEmpty;
            UpdateEmptySourceFrame();
        }

        public void Refilter()
        {
            FirePropertyChanged(nameof(VisibleItems));
        }

        public IScrollManager GetScrollManager()
        {
            // Falls back to the shared no-op manager when As gives null, so callers need no null
            // check.
            return As<IScrollManager>() ?? NoViewScrollManager.Instance;
        }

        public VirtuallyScrollableFrame AsVirtuallyScrollable()
        {
            // The extension is added once; later calls return the same one.
            if (!Is<VirtuallyScrollableFrame>())
                ExtendBy(new VirtuallyScrollableFrame());
            return As<VirtuallyScrollableFrame>();
        }

        public ListFrame<T> WithVirtualScrolling()
        {
            AsVirtuallyScrollable().Enabled = true;
            return this;
        }

        void IBindableList.OnShown()
        {
            _shown = true;
            // Binds the current items at once, because changes made while hidden were not bound.
            BindItems();
        }

        void IBindableList.OnClosed()
        {
            _shown = false;
            UnbindItems();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnItemsChanged();
        }

        private void OnItemsChanged()
        {
            DataSourceChanged?.Invoke();
            // Order: listeners are notified first, then items are bound, then the empty frame is
            // updated.
            if (_shown)
                BindItems();
            UpdateEmptySourceFrame();
        }

        private void BindItems()
        {
            // Null items are skipped. Example: bound [a, b] and new [b, c] unbinds a, binds c and
            // leaves b alone. Except yields distinct items, so an item listed twice is bound once.
            var items = (_dataSource ?? Enumerable.Empty<T>()).Cast<object>().Where(x => x != null).ToList();
            foreach (var removed in _boundItems.Except(items).ToList())
                FrameBinder.Unbind(removed);
            foreach (var added in items.Except(_boundItems).ToList())
                FrameBinder.Bind(added);
            _boundItems = items;
        }

        private void UnbindItems()
        {
            foreach (var item in _boundItems)
                FrameBinder.Unbind(item);
            // Reset so that the next BindItems binds every item again.
            _boundItems = new List<object>();
        }

        private void UpdateEmptySourceFrame()
        {
            if (_emptySourceFrame is Frame emptyFrame)
                emptyFrame.SetHidden(!(_emptySourceEnabled && (_dataSource == null || _dataSource.Count == 0)));
        }

        private class NoViewScrollManager : IScrollManager
        {
            public static readonly NoViewScrollManager Instance = new NoViewScrollManager();

            public void ScrollToItem(int index, ScrollPosition position = ScrollPosition.Start)
            {
            }
        }
    }

    /// <summary>
    /// A frame that binds frames of its own while it is shown.
    /// </summary>
    internal interface IBindableList
    {
        /// <summary>
        /// ListFrame binds its items and follows their changes only between OnShown and OnClosed.
        /// </summary>
        void OnShown();
        void OnClosed();
    }
}
