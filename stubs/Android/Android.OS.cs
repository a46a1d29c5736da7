// Stand-in for Android.OS: the main thread's loop, handlers, bundles, the build version and the vibrator.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    /// <summary>
    /// The main loop: runs what is posted to it, in order, on the thread that calls Loop.
    /// </summary>
    public sealed class Looper
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

        private Looper()
        {
            SynchronizationContext = new LooperSynchronizationContext(this);
        }

        public static Looper MainLooper { get; } = new Looper();

        public Thread Thread { get; private set; }

        internal SynchronizationContext SynchronizationContext { get; }

        /// <summary>
        /// Makes the calling thread the main thread and runs the main loop until Quit. An exception
        /// thrown by posted work ends the loop, as it ends an Android app.
        /// </summary>
        public static void Loop()
        {
            var looper = MainLooper;
            looper.Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(looper.SynchronizationContext);
            foreach (var action in looper._queue.GetConsumingEnumerable())
                action();
        }

        public void Quit()
        {
            _queue.CompleteAdding();
        }

        internal void Post(Action action)
        {
            _queue.Add(action);
        }

        private class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public LooperSynchronizationContext(Looper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _looper.Post(() => d(state));
            }
        }
    }

    public class Handler
    {
        private readonly Looper _looper;

        public Handler(Looper looper)
        {
            _looper = looper;
        }

        public bool Post(Action action)
        {
            _looper.Post(action);
            return true;
        }
    }

    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public void PutString(string key, string value)
        {
            _values[key] = value;
        }

        public string GetString(string key)
        {
            return _values.TryGetValue(key, out var value) ? value : null;
        }
    }

    public interface IBinder
    {
    }

    public enum BuildVersionCodes
    {
        O = 26,
        P = 28,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// The stand-in reports Android 9.
            /// </summary>
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.P; }
            }
        }
    }

    public class VibrationEffect
    {
        private VibrationEffect(long[] timings, int repeat)
        {
            Timings = timings;
            Repeat = repeat;
        }

        public long[] Timings { get; }

        public int Repeat { get; }

        public static VibrationEffect CreateWaveform(long[] timings, int repeat)
        {
            return new VibrationEffect(timings, repeat);
        }
    }

    /// <summary>
    /// Records that it vibrates and with which pattern.
    /// </summary>
    public class Vibrator : Java.Lang.Object
    {
        public bool IsVibrating { get; private set; }

        public long[] Pattern { get; private set; }

        public void Vibrate(VibrationEffect effect)
        {
            Vibrate(effect.Timings, effect.Repeat);
        }

        public void Vibrate(long[] pattern, int repeat)
        {
            Pattern = pattern;
            IsVibrating = true;
        }

        public void Cancel()
        {
            IsVibrating = false;
        }
    }
}
