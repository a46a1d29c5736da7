using System;
using System.Collections.Generic;
using SolmeTix;

namespace SolmeTix.Extended.Core
{
    /// <summary>
    /// A page: its frames, the scenario and navigation that showed it, and values kept by key.
    /// </summary>
    public abstract class ExtendedPageVM : ExtendedItemVM
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private readonly List<Type> _requestedViewExtentions = new List<Type>();
        private bool _active;

        public virtual ITextFrame Title
        {
            get { return null; }
        }

        public Scenario Scenario { get; internal set; }

        public INavigationManager NavigationManager { get; internal set; }

        public IGlobalNavigationManager GlobalNavigationManager
        {
            get { return Service<IGlobalNavigationManager>.GetInstance(); }
        }

        /// <summary>
        /// The page's own dialogs, else the application's.
        /// </summary>
        public ISimpleInteractions SimpleInteractions
        {
            get { return As<ISimpleInteractions>() ?? AppContext.Application?.Model?.As<ISimpleInteractions>(); }
        }

        public Keyboard Keyboard { get; } = new Keyboard();

        /// <summary>
        /// True while the page is the top page of the shown navigation.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            internal set { if (_active != value) { _active = value; FirePropertyChanged(nameof(Active)); } }
        }

        public bool KeepExtentions { get; set; }

        public IReadOnlyList<Type> RequestedViewExtentions
        {
            get { return _requestedViewExtentions; }
        }

        /// <summary>
        /// Raised with the key of a value that Set changed.
        /// </summary>
        internal event Action<string> ValueChanged;

        public T Get<T>(string key)
        {
            return _values.TryGetValue(key, out var value) && value is T typed ? typed : default(T);
        }

        public void Set(string key, object value)
        {
            _values[key] = value;
            ValueChanged?.Invoke(key);
        }

        public void RequestViewExtention<T>()
        {
            _requestedViewExtentions.Add(typeof(T));
        }

        /// <summary>
        /// Raised when the page leaves its navigation.
        /// </summary>
        internal event Action Closed;

        internal void Close()
        {
            Closed?.Invoke();
        }

        internal void PassArguments(PageVMBundle bundle)
        {
            Scenario = bundle.Scenario;
            OnPassArguments(bundle);
        }

        protected virtual void OnPassArguments(IPageVMBundle bundle)
        {
        }

        protected virtual void OnSaveState(IPageVMBundle bundle)
        {
        }

        protected virtual void OnRestoreState(IPageVMBundle bundle)
        {
        }

        /// <summary>
        /// True when the page handled the back press itself.
        /// </summary>
        public virtual bool HandleBackPressed()
        {
            return false;
        }

        public virtual void OnResume()
        {
        }
    }
}
