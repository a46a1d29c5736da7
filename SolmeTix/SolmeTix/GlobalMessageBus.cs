/*
 * A process-wide list of handlers, each tied to a message type. Publish uses the message's runtime
 * type, so a handler for a base class or interface also receives derived messages. A null message
 * matches no handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolmeTix
{
    public static class GlobalMessageBus
    {
        private static readonly List<(Type MessageType, Action<object> Handler)> _subscriptions = new List<(Type, Action<object>)>();

        public static void Publish<T>(T message)
        {
            List<Action<object>> handlers;
            lock (_subscriptions)
            {
                // Handlers are copied under the lock and called outside it. A handler can
                // therefore subscribe or dispose without deadlock and without changing the list
                // being walked.
                handlers = _subscriptions.Where(x => x.MessageType.IsInstanceOfType(message)).Select(x => x.Handler).ToList();
            }
            foreach (var handler in handlers)
                handler(message);
        }

        public static IDisposable SubscribeOn<T>(Action<T> handler)
        {
            var subscription = (typeof(T), (Action<object>)(x => handler((T)x)));
            lock (_subscriptions)
            {
                _subscriptions.Add(subscription);
            }
            return new Subscription(() =>
            {
                lock (_subscriptions)
                {
                    _subscriptions.Remove(subscription);
                }
            });
        }

        private class Subscription : IDisposable
        {
            private Action _dispose;

            public Subscription(Action dispose)
            {
                _dispose = dispose;
            }

            public void Dispose()
            {
                _dispose?.Invoke();
                _dispose = null;
            }
        }
    }
}
