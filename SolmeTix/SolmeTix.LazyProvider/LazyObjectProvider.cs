/*
 * Implements the cache on top of a store that the subclass supplies. A read looks in memory first
 * and restores from the store on a miss. A write goes to memory, then to the store, then to the
 * subscribers. One lock guards the three dictionaries, but restoring, storing and calling handlers
 * run outside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SolmeTix.LazyProvider
{
    /// <summary>
    /// In-memory cache keyed by (type, id). A miss is restored through RestoreObject, FindAll also
    /// restores the ids StoredIds gives, and every update is handed to OnObjectUpdated or
    /// OnObjectsUpdated to be stored.
    /// </summary>
    public abstract class LazyObjectProvider : ILazyObjectProvider
    {
        /// <summary>
        /// Cached objects keyed by the requested type and the id; the same id under two types makes
        /// two entries, and an entry may hold null.
        /// </summary>
        private readonly Dictionary<(Type, object), object> _objects = new Dictionary<(Type, object), object>();
        /// <summary>
        /// Handlers for one type and id; the entry is removed once its last handler is removed.
        /// </summary>
        private readonly Dictionary<(Type, object), List<Delegate>> _subscribers = new Dictionary<(Type, object), List<Delegate>>();
        private readonly Dictionary<Type, List<Delegate>> _allSubscribers = new Dictionary<Type, List<Delegate>>();
        private readonly object _sync = new object();

        protected abstract T RestoreObject<T>(object id, string typeName) where T : class;

        protected abstract void OnObjectUpdated<T>(object id, T obj) where T : class;

        protected abstract void OnObjectsUpdated<T>(params KeyValuePair<object, T>[] objects) where T : class;

        protected abstract T FindObject<T>(string typeName, Expression<Func<T, bool>> predicate) where T : class;

        protected abstract object[] StoredIds(string typeName);

        public T GetObject<T>(object id) where T : class
        {
            // A null id gets null at once, without touching the cache or the store.
            if (id == null)
                return null;

            lock (_sync)
            {
                if (_objects.TryGetValue((typeof(T), id), out var cached))
                    return (T)cached;
            }

            // The store is read outside the lock, so two threads missing the same id may both
            // restore it; the second lookup below keeps one copy.
            var restored = RestoreObject<T>(id, typeof(T).Name);
            // A null result is not cached, so the next call asks the store again.
            if (restored == null)
                return null;

            lock (_sync)
            {
                // Another thread may have put the object in meanwhile; its copy wins.
                if (_objects.TryGetValue((typeof(T), id), out var cached))
                    return (T)cached;
                _objects[(typeof(T), id)] = restored;
                return restored;
            }
        }

        public void Clear()
        {
            lock (_sync)
            {
                _objects.Clear();
            }
        }

        public T FindObject<T>(Expression<Func<T, bool>> predicate) where T : class
        {
            var match = predicate.Compile();
            // FindAll restores every stored id first, so the store's own search runs only when no
            // cached or restorable object of the type matches, and its result is not cached.
            return FindAll(match).FirstOrDefault() ?? FindObject(typeof(T).Name, predicate);
        }

        public T[] FindAll<T>(Func<T, bool> predicate = null) where T : class
        {
            // Each stored id is loaded through GetObject, so the snapshot below also holds objects
            // not read yet; ids already cached cost no store read.
            foreach (var id in StoredIds(typeof(T).Name))
                GetObject<T>(id);
            T[] objects;
            lock (_sync)
            {
                objects = _objects.Where(x => x.Key.Item1 == typeof(T)).Select(x => (T)x.Value).ToArray();
            }
            return predicate == null ? objects : objects.Where(predicate).ToArray();
        }

        public void Update<T>(object id, T obj) where T : class
        {
            // The cache holds the new object before the store and the subscribers are told, so a
            // handler calling GetObject sees it.
            Put(id, obj);
            OnObjectUpdated(id, obj);
            Notify(id, obj);
        }

        public void Update<T>(params KeyValuePair<object, T>[] objects) where T : class
        {
            // Every pair enters the cache first, the store gets them all in one call, then
            // subscribers are told pair by pair in array order.
            foreach (var pair in objects)
                Put(pair.Key, pair.Value);
            OnObjectsUpdated(objects);
            foreach (var pair in objects)
                Notify(pair.Key, pair.Value);
        }

        /// <summary>
        /// Changes the object in place when it is cached or can be restored, then handles it as an
        /// update.
        /// </summary>
        public void UpdateIfExist<T>(object id, Action<T> update) where T : class
        {
            var obj = GetObject<T>(id);
            if (obj == null)
                return;
            // The update changes the cached instance itself, so readers holding it see the change
            // before Update stores and announces it.
            update(obj);
            Update(id, obj);
        }

        public void CreateIfNotExist<T>(object id, Func<T> factory) where T : class
        {
            if (GetObject<T>(id) == null)
                Update(id, factory());
        }

        public void SubscribeOnUpdates<T>(object id, Action<object, T> handler) where T : class
        {
            lock (_sync)
            {
                if (!_subscribers.TryGetValue((typeof(T), id), out var handlers))
                    _subscribers[(typeof(T), id)] = handlers = new List<Delegate>();
                handlers.Add(handler);
            }
        }

        public void UnSubscribeOfUpdates<T>(object id, Action<object, T> handler) where T : class
        {
            lock (_sync)
            {
                if (_subscribers.TryGetValue((typeof(T), id), out var handlers) && handlers.Remove(handler) && handlers.Count == 0)
                    _subscribers.Remove((typeof(T), id));
            }
        }

        public void SubscribeOnAllUpdates<T>(Action<object, T> handler) where T : class
        {
            lock (_sync)
            {
                if (!_allSubscribers.TryGetValue(typeof(T), out var handlers))
                    _allSubscribers[typeof(T)] = handlers = new List<Delegate>();
                handlers.Add(handler);
            }
        }

        public void UnSubscribeOfAllUpdates<T>(Action<object, T> handler) where T : class
        {
            lock (_sync)
            {
                if (_allSubscribers.TryGetValue(typeof(T), out var handlers))
                    handlers.Remove(handler);
            }
        }

        private void Put<T>(object id, T obj)
        {
            lock (_sync)
            {
                _objects[(typeof(T), id)] = obj;
            }
        }

        private void Notify<T>(object id, T obj)
        {
            // Handlers are copied under the lock and called outside it, so a handler may subscribe
            // or unsubscribe while the others run.
            var handlers = new List<Delegate>();
            lock (_sync)
            {
                if (_subscribers.TryGetValue((typeof(T), id), out var byId))
                    handlers.AddRange(byId);
                if (_allSubscribers.TryGetValue(typeof(T), out var all))
                    handlers.AddRange(all);
            }
            // The cast holds because only Action<object, T> handlers are stored under keys of T;
            // handlers for the id run before type-wide ones.
            foreach (Action<object, T> handler in handlers)
                handler(id, obj);
        }
    }
}
