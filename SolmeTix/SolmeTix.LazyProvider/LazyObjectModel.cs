using System;
using System.Collections.Generic;

namespace SolmeTix.LazyProvider
{
    /// <summary>
    /// Points at one object of the lazy provider by id and lets controllers follow its updates.
    /// </summary>
    public class LazyObjectModel<T> where T : class
    {
        private readonly List<Action<T>> _trackers = new List<Action<T>>();
        private readonly object _sync = new object();

        public LazyObjectModel()
        {
        }

        public LazyObjectModel(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }

        private static ILazyObjectProvider Provider => Service<ILazyObjectProvider>.GetInstance();

        public T Get()
        {
            return Id == null ? null : Provider.GetObject<T>(Id);
        }

        /// <summary>
        /// Moves the model to another object; its trackers follow and get that object at once.
        /// </summary>
        public void SetId(string id)
        {
            List<Action<T>> trackers;
            lock (_sync)
            {
                if (id == Id)
                    return;
                if (_trackers.Count > 0)
                    Unsubscribe();
                Id = id;
                if (_trackers.Count > 0)
                    Subscribe();
                trackers = new List<Action<T>>(_trackers);
            }
            if (trackers.Count == 0)
                return;
            var obj = Get();
            foreach (var tracker in trackers)
                tracker(obj);
        }

        /// <summary>
        /// Calls onUpdated now with the current object (null when there is none yet) and again on
        /// each of its updates, on the thread that made the update, until the owner unbinds.
        /// </summary>
        public void TrackLazyObject(IFrameController owner, Action<T> onUpdated)
        {
            lock (_sync)
            {
                if (_trackers.Count == 0)
                    Subscribe();
                _trackers.Add(onUpdated);
            }
            owner.RunWhenUnbind(() => Untrack(onUpdated));
            onUpdated(Get());
        }

        private void Untrack(Action<T> onUpdated)
        {
            lock (_sync)
            {
                if (_trackers.Remove(onUpdated) && _trackers.Count == 0)
                    Unsubscribe();
            }
        }

        private void Subscribe()
        {
            if (Id != null)
                Provider.SubscribeOnUpdates<T>(Id, OnUpdated);
        }

        private void Unsubscribe()
        {
            if (Id != null)
                Provider.UnSubscribeOfUpdates<T>(Id, OnUpdated);
        }

        private void OnUpdated(object id, T obj)
        {
            // Trackers change their controllers' frames, so an update made on another thread
            // reaches them on the main thread.
            if (Dispatcher.MainContext != null && System.Threading.SynchronizationContext.Current != Dispatcher.MainContext)
            {
                Dispatcher.RunOnMainThread(() => OnUpdated(id, obj));
                return;
            }
            List<Action<T>> trackers;
            lock (_sync)
            {
                trackers = new List<Action<T>>(_trackers);
            }
            foreach (var tracker in trackers)
                tracker(obj);
        }
    }
}
