using System;

namespace SolmeTix
{
    /// <summary>
    /// Pull-to-refresh extension of a page: the view starts a refresh, the page's controllers end it.
    /// </summary>
    public class RefreshableFrame : Frame
    {
        private bool _isRefreshing;

        public event Action OnRefreshStarted;

        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            private set { if (_isRefreshing != value) { _isRefreshing = value; FirePropertyChanged(nameof(IsRefreshing)); } }
        }

        public void AttachPullToRefreshBehavior(Action refresh)
        {
            OnRefreshStarted += refresh;
        }

        public void StartRefresh()
        {
            IsRefreshing = true;
            OnRefreshStarted?.Invoke();
        }

        public void EndRefresh(bool result = true)
        {
            IsRefreshing = false;
        }
    }
}
