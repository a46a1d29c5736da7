// Stand-in for Android.Media, Android.Net and Android.Graphics: a ringtone that records that it plays, the ringer mode, uris, typefaces and colors.
using System.Collections.Generic;
using Android.Content;

namespace Android.Media
{
    public enum RingerMode
    {
        Silent = 0,
        Vibrate = 1,
        Normal = 2,
    }

    public enum RingtoneType
    {
        Ringtone = 1,
    }

    public class AudioAttributes : Java.Lang.Object
    {
    }

    public class AudioManager : Java.Lang.Object
    {
        public RingerMode RingerMode { get; set; } = RingerMode.Normal;
    }

    /// <summary>
    /// Records that it plays; no sound is made. Playing lists the ringtones played and not stopped.
    /// </summary>
    public class Ringtone : Java.Lang.Object
    {
        private static readonly List<Ringtone> _playing = new List<Ringtone>();

        internal Ringtone(Android.Net.Uri uri)
        {
            Uri = uri;
        }

        public static IReadOnlyList<Ringtone> Playing
        {
            get { lock (_playing) return _playing.ToArray(); }
        }

        public Android.Net.Uri Uri { get; }

        public bool Looping { get; set; }

        public bool IsPlaying { get; private set; }

        public void Play()
        {
            IsPlaying = true;
            lock (_playing)
                if (!_playing.Contains(this))
                    _playing.Add(this);
        }

        public void Stop()
        {
            IsPlaying = false;
            lock (_playing)
                _playing.Remove(this);
        }
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
        {
            return Android.Net.Uri.Parse("content://settings/system/ringtone");
        }

        public static Ringtone GetRingtone(Context context, Android.Net.Uri ringtoneUri)
        {
            // Any uri gives a new ringtone without being opened, where Android returns null when
            // it cannot make one.
            return new Ringtone(ringtoneUri);
        }
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return _text;
        }
    }
}

namespace Android.Graphics
{
    /// <summary>
    /// Names the font asset; no font is loaded.
    /// </summary>
    public class Typeface : Java.Lang.Object
    {
        private Typeface(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            // Any path gives a typeface, even one naming no asset, where Android throws.
            return new Typeface(path);
        }
    }

    public struct Color
    {
        public Color(int r, int g, int b)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        /// <summary>
        /// Packed as opaque ARGB.
        /// </summary>
        public static implicit operator int(Color color)
        {
            return unchecked((int)0xFF000000) | color.R << 16 | color.G << 8 | color.B;
        }
    }
}
