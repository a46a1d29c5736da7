/*
 * Each method here hangs a continuation on the task it is given and returns that same task, or
 * calls OnCompletedOnUI and returns what that returns, so calls can be chained; the continuation's
 * own task is dropped. The …OnUI forms, the indicator methods and InflateListFrame hand their
 * callback to Dispatcher.RunOnMainThread from inside the continuation, so the callback runs later,
 * whatever thread finished the task. Fault callbacks receive the exception after Unwrap has taken
 * apart the task's AggregateException. AttachIndicator and AttachFaultIndicator show an
 * IndicatorFrame on the calling thread before they attach the continuation that hides it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SolmeTix;

namespace System
{
    /// <summary>
    /// Continuations that chain: each returns the task it was given. The …OnUI forms run on the
    /// main thread. A fault handler gets the task's exception itself when there is one.
    /// </summary>
    public static class TaskExtentions
    {
        public static Task<T> OnCompletedOnUI<T>(this Task<T> task, Action<T> action)
        {
            // Only RanToCompletion runs the action, because reading Result on a faulted or
            // cancelled task would throw; those outcomes skip it silently.
            task.ContinueWith(t => { if (t.Status == TaskStatus.RanToCompletion) Dispatcher.RunOnMainThread(() => action(t.Result)); });
            return task;
        }

        /// <summary>
        /// Runs when the task ends without a fault, cancelled included.
        /// </summary>
        public static Task OnCompletedOnUI(this Task task, Action action)
        {
            task.ContinueWith(t => { if (!t.IsFaulted) Dispatcher.RunOnMainThread(action); });
            return task;
        }

        public static Task<T> OnCompleted<T>(this Task<T> task, Action<T> action)
        {
            task.ContinueWith(t => { if (t.Status == TaskStatus.RanToCompletion) action(t.Result); });
            return task;
        }

        public static Task OnCompleted(this Task task, Action action)
        {
            // Runs the action on the finishing thread, and for a cancelled task too, unlike the
            // generic form, which needs a result to pass on.
            task.ContinueWith(t => { if (!t.IsFaulted) action(); });
            return task;
        }

        public static Task<T> OnFaultOnUI<T>(this Task<T> task, Action<Exception> action)
        {
            // The cast picks the non-generic overload; without it the call would bind to this
            // generic method again and recurse.
            OnFaultOnUI((Task)task, action);
            return task;
        }

        public static Task OnFaultOnUI(this Task task, Action<Exception> action)
        {
            // The handler gets Unwrap's result, so a single failure arrives as its own exception
            // rather than wrapped.
            task.ContinueWith(t => { if (t.IsFaulted) Dispatcher.RunOnMainThread(() => action(Unwrap(t.Exception))); });
            return task;
        }

        public static Task<T> OnFault<T>(this Task<T> task, Action<Exception> action)
        {
            task.ContinueWith(t => { if (t.IsFaulted) action(Unwrap(t.Exception)); });
            return task;
        }

        public static Task<T> OnContinueOnUI<T>(this Task<T> task, Action action)
        {
            OnContinueOnUI((Task)task, action);
            return task;
        }

        public static Task OnContinueOnUI(this Task task, Action action)
        {
            // Runs for every outcome: success, fault or cancellation.
            task.ContinueWith(t => Dispatcher.RunOnMainThread(action));
            return task;
        }

        public static Task<T> OnContinue<T>(this Task<T> task, Action action)
        {
            task.ContinueWith(t => action());
            return task;
        }

        public static Task OnContinue(this Task task, Action action)
        {
            task.ContinueWith(t => action());
            return task;
        }

        /// <summary>
        /// Shows the indicator now and hides it when the task ends.
        /// </summary>
        public static T AttachIndicator<T>(this T task, IndicatorFrame indicator, string key = null) where T : Task
        {
            // Without a key the plain Show/HideIndicator pair is used; with one, ShowAndEnable and
            // Hide act on that key, and the continuation below makes the same choice.
            if (key == null)
                indicator.ShowIndicator();
            else
                indicator.ShowAndEnable(key);
            task.ContinueWith(t => Dispatcher.RunOnMainThread(() => { if (key == null) indicator.HideIndicator(); else indicator.Hide(key); }));
            return task;
        }

        /// <summary>
        /// Shows the indicator now and hides it only if the task fails.
        /// </summary>
        public static T AttachFaultIndicator<T>(this T task, IndicatorFrame indicator) where T : Task
        {
            indicator.ShowIndicator();
            // On success the indicator stays shown, and the caller has to hide it, for example
            // with HideIndicator.
            task.ContinueWith(t => { if (t.IsFaulted) Dispatcher.RunOnMainThread(indicator.HideIndicator); });
            return task;
        }

        public static T HideIndicator<T>(this T task, IndicatorFrame indicator) where T : Task
        {
            task.ContinueWith(t => Dispatcher.RunOnMainThread(indicator.HideIndicator));
            return task;
        }

        /// <summary>
        /// Each DTO becomes one TItem, cast up to TListItem. The list's DataSource is replaced
        /// whole, and only when the task succeeds.
        /// </summary>
        public static Task<TDto[]> InflateListFrame<TDto, TItem, TListItem>(this Task<TDto[]> task, ListFrame<TListItem> list, Func<TDto, TItem> create) where TItem : TListItem
        {
            return task.OnCompletedOnUI(result => list.DataSource = new ObservableCollection<TListItem>(result.Select(x => (TListItem)create(x))));
        }

        public static Task<TDto[]> InflateListFrame<TDto, TItem>(this Task<TDto[]> task, ListFrame<TItem> list, Func<TDto, IEnumerable<TItem>> create)
        {
            // SelectMany joins the items made for each DTO: if create yields 2 items for the first
            // DTO and 0 for the second, the list holds 2.
            return task.OnCompletedOnUI(result => list.DataSource = new ObservableCollection<TItem>(result.SelectMany(create)));
        }

        public static Task<T> InflateListFrame<T, TItem>(this Task<T> task, ListFrame<TItem> list, Func<T, IEnumerable<TItem>> create)
        {
            // Here create gets the whole result, not one DTO at a time.
            return task.OnCompletedOnUI(result => list.DataSource = new ObservableCollection<TItem>(create(result)));
        }

        public static void NoWarning(this Task task)
        {
        }

        private static Exception Unwrap(AggregateException exception)
        {
            // Flatten lifts nested AggregateExceptions into one level. For Aggregate(Aggregate(X))
            // the count is 1, so X itself is returned; with two inner exceptions the flattened
            // aggregate is returned.
            var flattened = exception.Flatten();
            return flattened.InnerExceptions.Count == 1 ? flattened.InnerException : flattened;
        }
    }
}
