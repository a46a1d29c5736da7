using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using SolmeTix.Extended.Core;

namespace SolmeTix.Extended.Android
{
    /// <summary>
    /// Shows each page in an activity: the BindableActivity of the page's type if the app has
    /// one, else a PageActivity. The activity is finished when the page closes.
    /// </summary>
    [Service]
    public class AndroidNavigationManager : GlobalNavigationManager
    {
        private const string PageKey = "SolmeTix.PageId";
        private static readonly ConcurrentDictionary<Type, Type> _activityTypes = new ConcurrentDictionary<Type, Type>();
        private readonly Dictionary<string, ExtendedPageVM> _waiting = new Dictionary<string, ExtendedPageVM>();
        private readonly Dictionary<ExtendedPageVM, Activity> _activities = new Dictionary<ExtendedPageVM, Activity>();

        protected override void OnPageShown(ExtendedPageVM page)
        {
            var id = Guid.NewGuid().ToString();
            lock (_waiting)
                _waiting[id] = page;
            var intent = new Intent(Application.Context, _activityTypes.GetOrAdd(page.GetType(), x => FindViewType(typeof(BindableActivity<>), x) ?? typeof(PageActivity)));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra(PageKey, id);
            Application.Context.StartActivity(intent);
        }

        protected override void OnPageClosed(ExtendedPageVM page)
        {
            Activity activity;
            lock (_waiting)
            {
                foreach (var id in _waiting.Where(x => x.Value == page).Select(x => x.Key).ToList())
                    _waiting.Remove(id);
                if (!_activities.Remove(page, out activity))
                    return;
            }
            activity.Finish();
        }

        /// <summary>
        /// The page the activity was started for, or null when it has closed since.
        /// </summary>
        internal ExtendedPageVM Attach(Activity activity)
        {
            var id = activity.Intent?.GetStringExtra(PageKey);
            lock (_waiting)
            {
                if (id == null || !_waiting.Remove(id, out var page))
                    return null;
                _activities[page] = activity;
                return page;
            }
        }

        /// <summary>
        /// The app's class over the generic view (an activity's or a fragment's) of the page type, or null.
        /// </summary>
        internal static Type FindViewType(Type view, Type pageType)
        {
            var layer = typeof(BindableActivity).Assembly;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(x => x == layer || x.GetReferencedAssemblies().Any(r => r.Name == layer.GetName().Name))
                .SelectMany(x => x.GetTypes())
                .FirstOrDefault(x => !x.IsAbstract && x.BaseType != null && x.BaseType.IsGenericType
                    && x.BaseType.GetGenericTypeDefinition() == view
                    && x.BaseType.GetGenericArguments()[0] == pageType);
        }
    }
}
