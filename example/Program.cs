// The host example: does Android's part of the start against the server given, and prints the pages, dialogs and toasts the app shows.
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using SolmeTix.Android;
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using Garviza.Dalmefen.Android;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly one argument is accepted, and it must parse as an absolute URI; anything
            // else prints the usage line and exits with code 2.
            if (args.Length != 1 || !Uri.TryCreate(args[0], UriKind.Absolute, out var address))
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <server address, e.g. http://127.0.0.1:5100/>");
                return 2;
            }

            var app = new DalmefenApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            // The app's saved server address, which RestoreUrlApplicationController applies at start.
            new AppKeyValueStore()["LastBaseUrl"] = address.ToString();
            var pages = new PagePrinter();
            // Registered before any activity starts, so the first page's resume is printed and
            // counted.
            app.RegisterActivityLifecycleCallbacks(pages);

            // Posted rather than called here, so OnCreate and the launcher start run on the main
            // looper once Looper.Loop begins on this thread.
            new Handler(Looper.MainLooper).Post(() =>
            {
                app.OnCreate();
                app.StartActivity(new Intent(app, typeof(LauncherActivity)));
            });
            // Looper.Loop below blocks this thread until the watcher quits the looper.
            // IsBackground keeps the watcher from holding the process open.
            new Thread(() =>
            {
                WaitUntilSettled(pages);
                Looper.MainLooper.Quit();
            }) { IsBackground = true }.Start();
            Looper.Loop();

            // Only dialogs still showing when the loop ends are listed; alert dialogs add their
            // title, message and button texts.
            foreach (var dialog in Dialog.Showing)
            {
                if (dialog is AlertDialog alert)
                    Console.WriteLine($"dialog: \"{alert.Title}\" \"{alert.Message}\" [{string.Join(", ", alert.Buttons.Values)}]");
                else
                    Console.WriteLine($"dialog: {dialog.GetType().Name}");
            }
            foreach (var toast in Toast.Shown)
                Console.WriteLine($"toast: \"{toast.Text}\"");
            Console.WriteLine($"current page: {Describe((BindableApplication.CurrentActivity as BindableActivity)?.ViewModel)}");
            return 0;
        }

        /// <summary>
        /// Settled: no page, dialog or toast for two seconds, and the main page's start-up checks
        /// (its loading indicator) done (at most half a minute in all).
        /// </summary>
        private static void WaitUntilSettled(PagePrinter pages)
        {
            // Any change in the combined state string restarts the quiet timer. For example,
            // "1/0/0/True" turning into "1/0/0/False" resets it, and two further seconds without
            // change end the wait. After 30 seconds the method simply returns, settled or not.
            var last = "";
            var quietSince = DateTime.UtcNow;
            var giveUp = DateTime.UtcNow.AddSeconds(30);
            while (DateTime.UtcNow < giveUp)
            {
                Thread.Sleep(100);
                // True only while the current page is the main page and its loading indicator
                // exists.
                var checking = (BindableApplication.CurrentActivity as BindableActivity)?.ViewModel is MainPageVM main && main.LoadingIndicator.Exists;
                var state = $"{pages.Count}/{Dialog.Showing.Count}/{Toast.Shown.Count}/{checking}";
                if (state != last)
                {
                    last = state;
                    quietSince = DateTime.UtcNow;
                }
                else if (pages.Count > 0 && !checking && DateTime.UtcNow - quietSince > TimeSpan.FromSeconds(2))
                {
                    return;
                }
            }
        }

        private static string Describe(ExtendedPageVM page)
        {
            if (page == null)
                return "none";
            var title = page.Title?.Text;
            // A missing or empty title is printed as "(no title)" after the type name.
            return string.IsNullOrEmpty(title) ? $"{page.GetType().Name} (no title)" : $"{page.GetType().Name} \"{title}\"";
        }

        private class PagePrinter : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            private int _count;

            public int Count
            {
                // Count is read on the watcher thread while the main looper increments it, hence
                // the volatile read paired with Interlocked.Increment.
                get { return Volatile.Read(ref _count); }
            }

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
            {
            }

            public void OnActivityResumed(Activity activity)
            {
                // Only BindableActivity resumes are printed and counted, and a resume that brings
                // a running activity back to the front counts again.
                if (activity is BindableActivity bindable)
                {
                    Console.WriteLine($"page shown: {Describe(bindable.ViewModel)}");
                    Interlocked.Increment(ref _count);
                }
            }

            public void OnActivityDestroyed(Activity activity)
            {
            }
        }
    }
}
