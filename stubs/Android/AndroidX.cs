// Stand-in for AndroidX: the notification compat builder, which records what it sets, and fragments.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Core.App
{
    public class NotificationCompat
    {
        public const int VisibilityPublic = 1;
        public const int PriorityHigh = 1;
        public const string CategoryCall = "call";

        public abstract class Style
        {
            internal abstract void Apply(Notification notification);
        }

        public class BigTextStyle : Style
        {
            private string _text;

            public BigTextStyle BigText(string text)
            {
                _text = text;
                return this;
            }

            internal override void Apply(Notification notification)
            {
                notification.BigText = _text;
            }
        }

        public class Builder
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder(Context context, string channelId)
            {
                _notification.ChannelId = channelId;
            }

            public Builder SetVisibility(int visibility) { _notification.Visibility = visibility; return this; }
            public Builder SetSmallIcon(int icon) { _notification.SmallIcon = icon; return this; }
            public Builder SetColor(int argb) { _notification.Color = argb; return this; }
            public Builder SetContentTitle(string title) { _notification.Title = title; return this; }
            public Builder SetContentText(string text) { _notification.Text = text; return this; }
            /// <summary>
            /// The style is applied at once, so text set on it later is lost and a null style
            /// throws; AndroidX keeps the style, accepts null, and reads it at Build.
            /// </summary>
            public Builder SetStyle(Style style) { style.Apply(_notification); return this; }
            public Builder SetSound(Android.Net.Uri sound) { _notification.Sound = sound; return this; }
            public Builder SetPriority(int priority) { _notification.Priority = priority; return this; }
            public Builder SetCategory(string category) { _notification.Category = category; return this; }
            public Builder SetOngoing(bool ongoing) { _notification.Ongoing = ongoing; return this; }
            public Builder AddAction(int icon, string title, PendingIntent intent) { _notification.Actions.Add((icon, title, intent)); return this; }
            public Builder SetGroup(string groupKey) { _notification.Group = groupKey; return this; }
            public Builder SetContentIntent(PendingIntent intent) { _notification.ContentIntent = intent; return this; }
            public Builder SetFullScreenIntent(PendingIntent intent, bool highPriority) { _notification.FullScreenIntent = intent; return this; }

            public Notification Build()
            {
                // Returns the same object each call, so later setters change notifications already
                // built, unlike AndroidX.
                return _notification;
            }
        }
    }
}

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        public Fragment()
        {
        }

        public Fragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }
    }
}
