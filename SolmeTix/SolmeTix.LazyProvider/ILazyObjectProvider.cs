/*
 * Declares a shared object cache in which each object is found by its type and an id. Objects can
 * be searched, created when missing or changed. Handlers subscribed for one id, or for every
 * object of a type, hear of the changes. Clear drops the cached objects but keeps the
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SolmeTix.LazyProvider
{
    /// <summary>
    /// Shared cache of objects keyed by type and id, with update subscriptions.
    /// </summary>
    public interface ILazyObjectProvider
    {
        T GetObject<T>(object id) where T : class;

        T FindObject<T>(Expression<Func<T, bool>> predicate) where T : class;

        T[] FindAll<T>(Func<T, bool> predicate = null) where T : class;

        void Update<T>(object id, T obj) where T : class;

        void Update<T>(params KeyValuePair<object, T>[] objects) where T : class;

        void UpdateIfExist<T>(object id, Action<T> update) where T : class;

        void CreateIfNotExist<T>(object id, Func<T> factory) where T : class;

        void SubscribeOnUpdates<T>(object id, Action<object, T> handler) where T : class;

        void UnSubscribeOfUpdates<T>(object id, Action<object, T> handler) where T : class;

        void SubscribeOnAllUpdates<T>(Action<object, T> handler) where T : class;

        void UnSubscribeOfAllUpdates<T>(Action<object, T> handler) where T : class;

        /// <summary>
        /// Forgets every cached object; subscriptions stay.
        /// </summary>
        void Clear();
    }
}
