/*
 * Runs an incoming-call alert as a started Android service. Each start command reads the chat id,
 * title and body from the intent, posts an ongoing high-priority call notification in the
 * foreground, and rings and vibrates according to the ringer mode. On creation it starts the API
 * socket tracker and listens for conference updates. It stops itself when a conference ends, or is
 * paused outside an active TrueConf call, and stopping runs OnDestroy, which unsubscribes and
 * silences ringtone and vibration. Tapping the notification, or its answer or cancel action, opens
 * IncomingCallActivity with the chat id, and the two actions also add an action extra.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using SolmeTix.Extended.Android;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Android.Implementations
{
    [Service]
    public class AndroidCallService : Service
    {
        /// <summary>
        /// Hold the extras of the latest start command; each new command overwrites them before the
        /// notification is built.
        /// </summary>
        private string _chatId;
        private string _title;
        private string _body;

        private Ringtone _ringtone;

        /// <summary>
        /// Notification id passed to StartForeground, incremented for each notification; starting
        /// at 1 keeps it non-zero, which a foreground notification requires.
        /// </summary>
        public static int Counter = 1;
        /// <summary>
        /// Shared request-code source for PendingIntents; each notification takes three consecutive
        /// codes, e.g. 1, 2, 3 and then 4, 5, 6.
        /// </summary>
        private static int _request_code = 1;

        /// <summary>
        /// Returning null makes the service start-only, so clients cannot bind to it.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            _chatId = intent.GetStringExtra("chatId");
            _title = intent.GetStringExtra("title");
            _body = intent.GetStringExtra("body");

            ShowNotification();
            PlayRington();

            // Restarted after the system kills it, the service is handed its last intent again
            // (a sticky restart would hand it none).
            return StartCommandResult.RedeliverIntent;
        }

        public override void OnCreate()
        {
            // Authenticated sessions track the socket without a cookie, otherwise the stored
            // cookie header is used; with neither, tracking is not started here, though the
            // handler below is still attached.
            if (CoreContext.SessionService.IsAutentificated)
                CoreContext.ApiSocketTracker.StartTracking(CoreContext.HttpService.BaseUrl, true, null);
            else if (!AppSettings.CookieHeader.IsNullOrEmpty())
                CoreContext.ApiSocketTracker.StartTracking(CoreContext.HttpService.BaseUrl, false, AppSettings.CookieHeader);

            // Detached in OnDestroy so the tracker stops calling into a destroyed service.
            CoreContext.ApiSocketTracker.ConferenceUpdated += UpdateConference;

            base.OnCreate();
        }

        private void UpdateConference(Api.ConferenceDTO conference)
        {
            // The two checks are independent: a NONE status stops the service whatever the call
            // state is.
            if (conference.Conference == Api.ConsultationStatus.NONE)
                this.StopService(new Intent(this, typeof(AndroidCallService)));

            // A pause only ends the alert when TrueConf is not started or not in a conference, so
            // a consultation paused during an active call keeps the service running.
            if (conference.Conference == Api.ConsultationStatus.PAUSED
                && (!CoreContext.TrueConfService.IsStarted() || !CoreContext.TrueConfService.IsInConference()))
            {
                this.StopService(new Intent(this, typeof(AndroidCallService)));
            }
        }

        public override void OnDestroy()
        {
            CoreContext.ApiSocketTracker.ConferenceUpdated -= UpdateConference;
            StopRingtone();

            base.OnDestroy();
        }

        private Intent GetCallIntent()
        {
            var intent = new Intent(Application.Context, typeof(Views.IncomingCallActivity));
            // NewTask is required to start an activity from a service context.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra(Views.IncomingCallActivity.CHATID_CALL_KEY_NAME, _chatId);

            return intent;
        }

        private void ShowNotification()
        {
            // Distinct request codes keep the three PendingIntents apart: their intents differ
            // only in extras, which PendingIntent matching ignores, so with one shared code
            // UpdateCurrent would give all three the last extras.
            var pendingIntent = PendingIntent.GetActivity(this, _request_code++, GetCallIntent(), PendingIntentFlags.UpdateCurrent);

            var pendingAnswerIntent = PendingIntent.GetActivity(
                this,
                _request_code++,
                GetCallIntent().PutExtra(Views.IncomingCallActivity.ACTION_CALL_KEY_NAME, Views.IncomingCallActivity.ACTION_CALL_VALUE_ANSWER),
                PendingIntentFlags.UpdateCurrent);

            var pendingCancelIntent = PendingIntent.GetActivity(
                this,
                _request_code++,
                GetCallIntent().PutExtra(Views.IncomingCallActivity.ACTION_CALL_KEY_NAME, Views.IncomingCallActivity.ACTION_CALL_VALUE_CANCEL),
                PendingIntentFlags.UpdateCurrent);

            var notificationBuilder = CreateBuilder(this);

            var notificationStyle = new AndroidX.Core.App.NotificationCompat.BigTextStyle()
                .BigText(_body);

            // Sound is turned off here and on the channel because PlayRington plays the ringtone
            // itself; ongoing keeps the notification from being swiped away.
            notificationBuilder = notificationBuilder
                .SetVisibility(AndroidX.Core.App.NotificationCompat.VisibilityPublic)
                .SetSmallIcon(Resource.Drawable.Messages)
                .SetColor(this.GetColorSafely(Resource.Color.main))
                .SetContentTitle(_title)
                .SetContentText(_body)
                .SetStyle(notificationStyle)
                .SetSound(null)
                .SetPriority(AndroidX.Core.App.NotificationCompat.PriorityHigh)
                .SetCategory(AndroidX.Core.App.NotificationCompat.CategoryCall)
                .SetOngoing(true)
                .AddAction(Resource.Drawable.groupmsg, "Ответить", pendingAnswerIntent)
                .AddAction(Resource.Drawable.trash, "Отклонить", pendingCancelIntent)
                .SetGroup("call")
                .SetContentIntent(pendingIntent)
                .SetFullScreenIntent(pendingIntent, true);

            // Puts the service in the foreground with this notification, using a fresh id on each
            // start command.
            this.StartForeground(Counter++, notificationBuilder.Build());
        }

        private AndroidX.Core.App.NotificationCompat.Builder CreateBuilder(Context context)
        {
            // From Android O a notification needs a channel; it is created once with its sound
            // removed, and an existing channel keeps the settings it was created with.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationManager notificationManager = (NotificationManager)context.GetSystemService(NotificationService);
                var CHANNEL_ID = context.Resources.GetString(Resource.String.call_notification_channel_id);
                if (notificationManager.GetNotificationChannel(CHANNEL_ID) == null)
                {
                    var channel = new NotificationChannel(CHANNEL_ID, "Уведомления о входящем звонке", NotificationImportance.High);
                    channel.SetSound(null, null);

                    notificationManager.CreateNotificationChannel(channel);
                }

                return new AndroidX.Core.App.NotificationCompat.Builder(context, CHANNEL_ID);
            }
            else
                return new AndroidX.Core.App.NotificationCompat.Builder(context);
        }

        private void PlayRington()
        {
            try
            {
                var audioManager = (AudioManager)GetSystemService(AudioService);
                var ringerMode = audioManager.RingerMode;
                // Vibrate mode skips the ringtone but still vibrates, Normal rings and vibrates,
                // and any other mode returns with neither.
                switch (ringerMode)
                {
                    case RingerMode.Vibrate:
                        break;

                    case RingerMode.Normal:
                        {
                            var alert = RingtoneManager.GetDefaultUri(RingtoneType.Ringtone);
                            // Stops a ringtone left from an earlier start command before the field
                            // is replaced, so it does not keep playing untracked.
                            _ringtone?.Stop();
                            _ringtone = RingtoneManager.GetRingtone(this, alert);

                            // Looping can only be set from API 28; below that the ringtone plays
                            // once.
                            if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
                            {
                                _ringtone.Looping = true;
                            }

                            _ringtone.Play();
                        }

                        break;

                    default:
                        return;
                }

                var vibrator = (Vibrator)GetSystemService(VibratorService);

                // No delay, then 20 pairs of 500 ms on and 1000 ms off, so vibration lasts about
                // 20 × 1.5 s = 30 s.
                var pattern = new long[]{
                            0,        // Start without a delay
                            500, 1000, // Vibrate for 500ms, then sleep for 1000ms
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000,
                            500, 1000};

                // Repeat index -1 plays the pattern once instead of looping it.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    vibrator.Vibrate(VibrationEffect.CreateWaveform(pattern, -1));
                else
                    vibrator.Vibrate(pattern, -1);
            }
            catch (Exception) { }
        }

        private void StopRingtone()
        {
            // The vibrator is cancelled as well, which covers vibrate-only mode where no ringtone
            // was created.
            _ringtone?.Stop();

            ((Vibrator)GetSystemService(VibratorService))
                ?.Cancel();
        }
    }
}
