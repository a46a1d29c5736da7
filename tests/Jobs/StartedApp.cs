using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using SolmeTix.Android;
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using Garviza.Dalmefen.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garviza.Tests
{
    /// <summary>
    /// The app, started once per test process as Android starts it, against stubs/portal on a free
    /// port: the main loop runs on a background thread, and the pages shown are recorded.
    /// Composition is global, so every test of the started app shares this start.
    /// </summary>
    public static class StartedApp
    {
        private static readonly ConcurrentQueue<ExtendedPageVM> _pagesShown = new ConcurrentQueue<ExtendedPageVM>();
        private static readonly System.Diagnostics.Process _portal;

        static StartedApp()
        {
            // The portal's https certificate is trusted through SSL_CERT_FILE, which .NET reads
            // from the process's own environment on its first https use.
            setenv("SSL_CERT_FILE", Path.Combine(Root, "stubs/portal/cert.pem"), 1);
            // The app's data folder (its SQLite and shared preferences files) is new for each run.
            var data = Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            _portal = StartPortal(out var portalUrl);
            PortalUrl = portalUrl;
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => { _portal.Kill(true); Directory.Delete(data, true); };

            new Thread(Looper.Loop) { IsBackground = true, Name = "main" }.Start();
            var app = new DalmefenApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            new AppKeyValueStore()["LastBaseUrl"] = PortalUrl.ToString();
            app.RegisterActivityLifecycleCallbacks(new PageRecorder());
            var created = SolmeTix.FrameState.Active;
            RunOnMain(() =>
            {
                app.OnCreate();
                created = SolmeTix.Extended.Core.AppContext.Application.Model.State;
                app.StartActivity(new Intent(app, typeof(LauncherActivity)));
            });
            StateBeforeActivities = created;
        }

        public static Uri PortalUrl { get; }

        /// <summary>
        /// The application model's state once created, before any activity came up.
        /// </summary>
        public static SolmeTix.FrameState StateBeforeActivities { get; private set; }

        /// <summary>
        /// The pages whose activity came to the front, in order.
        /// </summary>
        public static IReadOnlyList<ExtendedPageVM> PagesShown
        {
            get { return _pagesShown.ToArray(); }
        }

        /// <summary>
        /// Starts the app on first use; the main loop's context is put back as the dispatcher's in
        /// case a test that ran since replaced it.
        /// </summary>
        public static void Ensure()
        {
            SolmeTix.Dispatcher.MainContext = Application.SynchronizationContext;
            // The start-up checks end at the region prompt (no region is saved yet) with its
            // regions loaded; every test begins after them.
            if (!_settled)
                _settled = WaitFor(() => _pagesShown.OfType<Garviza.SaaS.Core.RegionSelectionPageVM>().Any(x => x.Regions.DataSource?.Count > 0));
        }

        private static bool _settled;

        /// <summary>
        /// Runs the action on the main loop and waits for it.
        /// </summary>
        public static void RunOnMain(Action action)
        {
            using var done = new ManualResetEventSlim();
            Exception error = null;
            new Handler(Looper.MainLooper).Post(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                done.Set();
            });
            done.Wait();
            if (error != null)
                throw new AggregateException(error);
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            var giveUp = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > giveUp)
                    return false;
                Thread.Sleep(50);
            }
            // A condition seen true while the main loop is still making it (a page added but not
            // yet bound, a list set but its items not yet bound) is let finish first, with what
            // that work posted (the page's activity).
            if (Looper.MainLooper.Thread != null)
            {
                RunOnMain(() => { });
                RunOnMain(() => { });
            }
            return true;
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// The repository's folder.
        /// </summary>
        public static string Root
        {
            get
            {
                var root = new DirectoryInfo(System.AppContext.BaseDirectory);
                while (!File.Exists(Path.Combine(root.FullName, "Garviza.sln")))
                    root = root.Parent;
                return root.FullName;
            }
        }

        /// <summary>
        /// Starts stubs/portal on a free port, with the environment variable given if any.
        /// </summary>
        public static System.Diagnostics.Process StartPortal(out Uri url, string variable = null, string value = null)
        {
            var port = FreePort();
            url = new Uri($"http://127.0.0.1:{port}/");
            var info = new System.Diagnostics.ProcessStartInfo("node", $"stubs/portal/server.js {port}")
            {
                WorkingDirectory = Root,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            if (variable != null)
                info.Environment[variable] = value;
            var portal = System.Diagnostics.Process.Start(info);
            portal.OutputDataReceived += (sender, e) => { };
            portal.ErrorDataReceived += (sender, e) => { };
            portal.BeginOutputReadLine();
            portal.BeginErrorReadLine();
            var listening = WaitFor(() =>
            {
                try
                {
                    using var client = new TcpClient();
                    client.Connect(IPAddress.Loopback, port);
                    return true;
                }
                catch (SocketException)
                {
                    return portal.HasExited;
                }
            }, 15);
            if (!listening || portal.HasExited)
                throw new InvalidOperationException("stubs/portal did not start");
            return portal;
        }

        private class PageRecorder : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
            {
            }

            public void OnActivityResumed(Activity activity)
            {
                if (activity is BindableActivity bindable)
                    _pagesShown.Enqueue(bindable.ViewModel);
            }

            public void OnActivityDestroyed(Activity activity)
            {
            }
        }
    }
}
