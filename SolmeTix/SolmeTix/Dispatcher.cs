using System;
using System.Threading;

namespace SolmeTix
{
    /// <summary>
    /// Runs work on the main thread, through the SynchronizationContext that the platform installs.
    /// </summary>
    public static class Dispatcher
    {
        public static SynchronizationContext MainContext { get; set; }

        public static void RunOnMainThread(Action action)
        {
            var context = MainContext;
            if (context == null || SynchronizationContext.Current == context)
                action();
            else
                context.Post(x => action(), null);
        }
    }
}
