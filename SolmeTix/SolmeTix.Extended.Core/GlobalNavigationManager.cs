/*
 * Keeps the app's pages as a list of navigations, each a stack of page view models, where the last
 * page of the last navigation is the one shown. Every show goes through Show, which moves to the
 * main thread and queues shows started during another show. ShowNow then applies the flags, pushes
 * the page onto the top navigation, binds it and makes it active. Going back pops pages through
 * CloseTop and reactivates whatever page is then on top. Each nested Navigation acts on the shared
 * list only while it is the top one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolmeTix;

namespace SolmeTix.Extended.Core
{
    /// <summary>
    /// Page stacks of page view models: each navigation is a stack, the top navigation is shown. A
    /// page is bound when shown and unbound when closed. The platform shows the pages through
    /// OnPageShown and OnPageClosed.
    /// </summary>
    [Service]
    public class GlobalNavigationManager : IGlobalNavigationManager
    {
        /// <summary>
        /// Ordered bottom to top; the last navigation is the visible one, and a navigation leaves
        /// the list when its last page closes.
        /// </summary>
        private readonly List<Navigation> _navigations = new List<Navigation>();
        /// <summary>
        /// Non-null only while a show runs; it collects the shows asked for meanwhile.
        /// </summary>
        private List<Action> _showing;

        public INavigationManager CurrentManager
        {
            get { return _navigations.LastOrDefault(); }
        }

        public ExtendedPageVM CurrentPageVM
        {
            // Null when no navigation exists.
            get { return _navigations.LastOrDefault()?.Pages.LastOrDefault(); }
        }

        public void ShowView<T>(NavParams navParams = NavParams.None, object transitionStyle = null, Action<IPageVMBundle> modificator = null) where T : ExtendedPageVM, new()
        {
            Show(new T(), modificator, navParams);
        }

        public void ShowView<T>(Action<IPageVMBundle> modificator) where T : ExtendedPageVM, new()
        {
            ShowView<T>(NavParams.None, null, modificator);
        }

        public void ShowViews(params ShowInfo[] views)
        {
            // The first view clears every stack and the rest stack on top of it, so views A and B
            // leave one navigation holding [A, B]; an empty array changes nothing.
            for (var i = 0; i < views.Length; i++)
                Show(views[i].Create(), views[i].Modificator, i == 0 ? NavParams.ClearStack : NavParams.None);
        }

        public void GoBack()
        {
            _navigations.LastOrDefault()?.GoBack();
        }

        public void GoBackToRoot()
        {
            _navigations.LastOrDefault()?.GoBackToRoot();
        }

        /// <summary>
        /// Closes the pages and navigations above the nearest page of type T.
        /// </summary>
        public void GoBackTo<T>() where T : ExtendedPageVM
        {
            // Without a page of type T the loop would close everything, so nothing is closed in
            // that case.
            if (FindView<T>() == null)
                return;
            // Pages are closed across navigation boundaries, and each page uncovered on the way is
            // resumed; with [[A, T], [B, C]], C and B close, B is briefly resumed, and T ends as
            // current.
            while (!(CurrentPageVM is T))
                CloseTopAndResume();
        }

        public object FindView<T>() where T : ExtendedPageVM
        {
            // Pages are scanned bottom to top, so the last match is the one nearest the top.
            return _navigations.SelectMany(x => x.Pages).LastOrDefault(x => x is T);
        }

        public void Close()
        {
            _navigations.LastOrDefault()?.Close();
        }

        protected virtual void OnPageShown(ExtendedPageVM page)
        {
        }

        protected virtual void OnPageClosed(ExtendedPageVM page)
        {
        }

        /// <summary>
        /// A page shown while another is being shown (from its OnPassArguments) is shown after it,
        /// as Android starts activities one after another.
        /// </summary>
        internal void Show(ExtendedPageVM page, Action<IPageVMBundle> modificator, NavParams navParams)
        {
            // A page shown from another thread (a dialog's answer, a request's end) is shown on
            // the main thread, as Android starts activities there.
            if (Dispatcher.MainContext != null && System.Threading.SynchronizationContext.Current != Dispatcher.MainContext)
            {
                // Returns at once, so the calling thread changes no state; if no main context is
                // set, the page is shown on the current thread.
                Dispatcher.RunOnMainThread(() => Show(page, modificator, navParams));
                return;
            }
            if (_showing != null)
            {
                _showing.Add(() => Show(page, modificator, navParams));
                return;
            }
            // The finally block clears _showing before running the queue, so each queued show runs
            // as a top-level show even if ShowNow throws. For example, page A showing B from its
            // PassArguments pushes B after A is bound and active.
            _showing = new List<Action>();
            try
            {
                ShowNow(page, modificator, navParams);
            }
            finally
            {
                var next = _showing;
                _showing = null;
                next.ForEach(x => x());
            }
        }

        private void ShowNow(ExtendedPageVM page, Action<IPageVMBundle> modificator, NavParams navParams)
        {
            var bundle = new PageVMBundle();
            // The bundle is filled before any stack changes.
            modificator?.Invoke(bundle);

            if (navParams.HasFlag(NavParams.ClearStack) || navParams.HasFlag(NavParams.NavigateToMainPage))
            {
                // Pages close top first and none is resumed.
                while (_navigations.Count > 0)
                    CloseTop();
            }
            // Only the current page closes; the page under it is not resumed before the new page
            // covers it.
            if (navParams.HasFlag(NavParams.RemovePrevious) && CurrentPageVM != null)
                CloseTop();
            if (_navigations.Count == 0 || navParams.HasFlag(NavParams.CreateNewNavigation))
                _navigations.Add(new Navigation(this));

            var navigation = _navigations.Last();
            var previous = CurrentPageVM;
            // The previous page may belong to a lower navigation when a new one was just created.
            if (previous != null)
                previous.Active = false;
            page.NavigationManager = navigation;
            // Pages embedded in the page, as tabs are, navigate with it.
            foreach (var embedded in page.GetType().GetProperties().Where(x => x.PropertyType == typeof(ListFrame<ExtendedPageVM>)))
                ((ListFrame<ExtendedPageVM>)embedded.GetValue(page)).DataSource?.ToList().ForEach(x => x.NavigationManager = navigation);
            // Runs before the page joins the stack, so during PassArguments CurrentPageVM is still
            // the previous, now inactive, page.
            page.PassArguments(bundle);
            navigation.Pages.Add(page);
            // Bound first, so that its controllers see it become active.
            FrameBinder.Bind(page);
            page.Active = true;
            OnPageShown(page);
        }

        private void CloseTop()
        {
            // Requires at least one navigation; the order is deactivate, pop, drop the emptied
            // navigation, unbind, close, then call the hook.
            var navigation = _navigations.Last();
            var page = navigation.Pages.Last();
            page.Active = false;
            navigation.Pages.RemoveAt(navigation.Pages.Count - 1);
            if (navigation.Pages.Count == 0)
                _navigations.Remove(navigation);
            FrameBinder.Unbind(page);
            page.Close();
            OnPageClosed(page);
        }

        private void CloseTopAndResume()
        {
            // The page resumed may sit in the navigation below when the closed page was the last
            // of its own.
            CloseTop();
            var current = CurrentPageVM;
            if (current != null)
            {
                current.Active = true;
                current.OnResume();
            }
        }

        private class Navigation : INavigationManager
        {
            private readonly GlobalNavigationManager _global;

            public Navigation(GlobalNavigationManager global)
            {
                _global = global;
            }

            public List<ExtendedPageVM> Pages { get; } = new List<ExtendedPageVM>();

            private bool IsTop
            {
                get { return _global._navigations.LastOrDefault() == this; }
            }

            public void ShowView<T>(NavParams navParams = NavParams.None, object transitionStyle = null, Action<IPageVMBundle> modificator = null) where T : ExtendedPageVM, new()
            {
                // Shows on the top navigation, which is not necessarily this one.
                _global.Show(new T(), modificator, navParams);
            }

            public void ShowView<T>(Action<IPageVMBundle> modificator) where T : ExtendedPageVM, new()
            {
                ShowView<T>(NavParams.None, null, modificator);
            }

            public void GoBack()
            {
                // Ignored unless this navigation is on top; popping its last page removes it and
                // resumes the page below.
                if (IsTop)
                    _global.CloseTopAndResume();
            }

            public void GoBackToRoot()
            {
                // Keeps the first page.
                while (IsTop && Pages.Count > 1)
                    _global.CloseTopAndResume();
            }

            public void GoBackTo<T>() where T : ExtendedPageVM
            {
                _global.GoBackTo<T>();
            }

            public object FindView<T>() where T : ExtendedPageVM
            {
                return _global.FindView<T>();
            }

            public void Close()
            {
                // Closes any navigations above this one first: for [[A], [B, C], [D]], closing the
                // middle one closes D, C and B, and resumes A last.
                while (_global._navigations.Contains(this))
                    _global.CloseTopAndResume();
            }
        }
    }
}
