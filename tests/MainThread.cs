/*
 * Gives tests a main thread: one background thread drains a blocking queue of actions. That thread
 * sets this object as its own synchronization context, so work posted to that context comes back
 * to the same thread. Post queues an action without waiting, and Run queues one and blocks until
 * it ends. Dispose lets the loop finish what is already queued and then exit.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garviza.Tests
{
    /// <summary>
    /// A main thread for tests: a loop that runs what is posted to it.
    /// </summary>
    public sealed class MainThread : SynchronizationContext, IDisposable
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly Thread _thread;

        public MainThread()
        {
            _thread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var action in _queue.GetConsumingEnumerable())
                    action();
            });
            _thread.IsBackground = true;
            _thread.Start();
        }

        public int ThreadId
        {
            get { return _thread.ManagedThreadId; }
        }

        public override void Post(SendOrPostCallback callback, object state)
        {
            _queue.Add(() => callback(state));
        }

        /// <summary>
        /// Runs the action on the loop and waits for it.
        /// </summary>
        public void Run(Action action)
        {
            using var done = new ManualResetEventSlim();
            Exception error = null;
            _queue.Add(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                done.Set();
            });
            // Calling Run from the loop's own thread would block forever, because the loop cannot
            // reach the queued action while it waits here.
            done.Wait();
            if (error != null)
                throw new AggregateException(error);
        }

        public void Dispose()
        {
            // After this, Add throws, so Post and Run must not be called on a disposed loop.
            _queue.CompleteAdding();
        }
    }
}
