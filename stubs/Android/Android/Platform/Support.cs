// Stand-in of the Android Support v4 library's NotificationCompat: a builder of Android.App.Notification.
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder SetSmallIcon(int icon) { notification.Icon = icon; return this; }
            public Builder SetWhen(long when) { notification.When = when; return this; }
            public Builder SetContentTitle(string title) { notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { notification.ContentText = text; return this; }
            public Builder SetTicker(string tickerText) { notification.TickerText = tickerText; return this; }
            public Builder SetSound(Android.Net.Uri sound) { notification.Sound = sound; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.Flags = autoCancel ? notification.Flags | NotificationFlags.AutoCancel : notification.Flags & ~NotificationFlags.AutoCancel;
                return this;
            }

            public Builder SetOngoing(bool ongoing)
            {
                notification.Flags = ongoing ? notification.Flags | NotificationFlags.OngoingEvent : notification.Flags & ~NotificationFlags.OngoingEvent;
                return this;
            }

            public Notification Build()
            {
                // Each call returns the same object, so setters called later change notifications
                // already built; the support library builds a new one on each call.
                return notification;
            }
        }
    }
}
