using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using SolmeTix.Android;
using SolmeTix.Extended.Core;

namespace SolmeTix.Extended.Android
{
    /// <summary>
    /// The application: on create it registers the modules, extends its application model with
    /// the view extensions the model requests and starts it. The model is Active while one of its
    /// activities is resumed and Disabled once all are stopped.
    /// </summary>
    public abstract class BindableApplication : Application
    {
        // The activities resumed and not destroyed, the one in front last.
        private static readonly List<Activity> _activities = new List<Activity>();
        // The activities resumed and not stopped since; the app is in the background when none is.
        private static readonly HashSet<Activity> _started = new HashSet<Activity>();

        protected BindableApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public static Activity CurrentActivity
        {
            get { lock (_activities) return _activities.LastOrDefault(); }
        }

        /// <summary>
        /// The app's modules, registered after SolmeTix's own.
        /// </summary>
        protected abstract Module[] GetModules();

        protected abstract ApplicationVM CreateApplicationVM();

        protected abstract IApplicationExtention[] GetApplicationExtentions();

        public override void OnCreate()
        {
            base.OnCreate();
            Dispatcher.MainContext = SynchronizationContext;
            RegisterActivityLifecycleCallbacks(new ActivityTracker());
            Composition.RegisterModules(new Module[] { new SolmeTixModule(), new SolmeTixAndroidModule() }.Concat(GetModules()).ToArray());

            var model = CreateApplicationVM();
            var extentions = GetApplicationExtentions();
            var extendBy = typeof(Frame).GetMethod(nameof(Frame.ExtendBy));
            foreach (var type in model.RequestedViewExtentions)
            {
                var extention = extentions.FirstOrDefault(type.IsInstanceOfType);
                if (extention == null)
                {
                    Log.Message($"No application extention is a {type.Name}");
                    continue;
                }
                extendBy.MakeGenericMethod(type).Invoke(model, new object[] { extention });
            }
            foreach (var extention in extentions)
                extention.OnExtended(this, model);
            // No activity is in front until one resumes: a push that starts the app finds it in the background.
            model.State = FrameState.Disabled;
            SolmeTix.Extended.Core.AppContext.Start(model);
        }

        private class ActivityTracker : IActivityLifecycleCallbacks
        {
            public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
            {
            }

            public void OnActivityResumed(Activity activity)
            {
                lock (_activities)
                {
                    _activities.Remove(activity);
                    _activities.Add(activity);
                    _started.Add(activity);
                }
                SolmeTix.Extended.Core.AppContext.Application.Model.State = FrameState.Active;
            }

            public void OnActivityStopped(Activity activity)
            {
                lock (_activities)
                {
                    _started.Remove(activity);
                    if (_started.Count > 0)
                        return;
                }
                SolmeTix.Extended.Core.AppContext.Application.Model.State = FrameState.Disabled;
            }

            public void OnActivityDestroyed(Activity activity)
            {
                lock (_activities)
                {
                    _activities.Remove(activity);
                    _started.Remove(activity);
                }
            }
        }
    }
}
