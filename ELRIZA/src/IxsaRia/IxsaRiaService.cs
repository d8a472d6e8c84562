/*
 * Runs as an Android background service that turns location fixes into trip events. Each fix
 * updates the shared current position and is logged. While tracking is on, each fix also drives a
 * small state machine that starts a trip at 5 km/h or more, accumulates distance and maximum
 * speed, emits trip points, and ends the trip after two minutes without a fix of 3 km/h or more.
 * Trip state lives partly in fields and partly in the stored BO_Trip record with ID 1, which
 * OnStart reads so an ongoing trip resumes. OnStart also starts the server helper thread once and
 * turns job and message changes into notifications.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Locations;
using Android.Media;
using Android.Runtime;
using System.Threading;
using Android.Util;
using Android.Widget;
using ELRIZA;
using ELRIZA.MVC.BO;
using ELRIZA.MVC.SQL;
using ELRIZA.MVC;
// The app's ids; the data layer's ELRIZA.MVC.Resource has the same name.
using Resource = ELRIZA.Resource;

namespace IxsaRia
{
    /// <summary>
    /// Started through this action string; the work happens in OnStart and in the location listener
    /// callbacks.
    /// </summary>
    [IntentFilter(new String[] { "com.xamarin.IxsaRiaServiceBis" })]
    [Service]
    public class IxsaRiaService : Android.App.Service, ILocationListener, GpsStatus.IListener
    {
        // Raw-fix callback, raised for every fix whether or not tracking is on; speed is in km/h
        // and Status carries Util.IsTrack as text.
        public delegate void TripTest(double speed, double Lat, double Long,string Status);
        public delegate void TripStart(double Lat, double Long,DateTime Dt);
        // Trip-end callback; Distance is the trip's accumulated meters and MaxSpeed the highest
        // km/h seen since the trip began.
        public delegate void TripStop(double Lat, double Long, DateTime Dt,decimal Distance,decimal MaxSpeed);
        // Trip-point callback; Distance is cumulative meters since trip start, speed is km/h and
        // heading is the bearing in degrees.
        public delegate void TripPoint(double Lat, double Long, DateTime Dt, decimal Distance,decimal speed,decimal heading);


        // Static, so subscribers attach without holding a service instance. Each event is
        // null-checked before raising, and the start persistence, the point log and the stop
        // persistence only happen when the matching event has a listener.
        public static event TripTest OnTripTest;
        public static event TripStart OnTripStart;
        public static event TripStop OnTripStop;
        public static event TripPoint OnTripPoint;

        // IsStart guards the once-per-process server start and event subscriptions in OnStart;
        // IsTrackStart guards the location setup there and is set only by GetLoc's callback.
        static bool IsStart = false;
        static bool IsTrackStart = false;
        // Trip distance in meters and maximum speed in km/h, shared by all instances; a trip start
        // zeroes both, and Wait zeroes the distance when a trip ends.
        static decimal DistanceTrip = 0;
        static decimal MaxSpeed = 0;

        // Both the GPS and network providers registered in OnStart deliver here, so fixes from
        // either feed the same trip state.
        public void OnLocationChanged(global::Android.Locations.Location location)
        {
            NewPosition(location);
        }

        public void OnProviderDisabled(string provider)
        {

            Toast.MakeText(this, provider + " OnProviderDisabled", ToastLength.Long);
        }

        public void OnProviderEnabled(string provider)
        {

            Toast.MakeText(this, provider + " OnProviderEnabled", ToastLength.Long);
        }

        // Every status notification below uses ID 0, so each one replaces the last status or
        // tracking notification shown by this service.
        public void OnGpsStatusChanged([GeneratedEnum]GpsEvent e)
        {
            NotificationManager notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);
            // Shows the GPS event name both as a toast and as the title of the ongoing
            // notification.
            Toast.MakeText(this, e.ToString(), ToastLength.Long);
            Android.Support.V4.App.NotificationCompat.Builder notifyer = new Android.Support.V4.App.NotificationCompat.Builder(ApplicationContext)
                       .SetSmallIcon(Resource.Drawable.icon)
                       .SetWhen(Java.Lang.JavaSystem.CurrentTimeMillis())
                       .SetAutoCancel(false)
                       .SetOngoing(true)
                       .SetContentTitle(e.ToString());

            Android.App.Notification n = notifyer.Build();
            notificationManager.Notify(0, n);
        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {



            // Reports a provider availability change as an ongoing notification titled with
            // provider and status, in the shared slot 0.
            NotificationManager notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);
            Toast.MakeText(this, provider + " " + status.ToString(), ToastLength.Long);
            Android.Support.V4.App.NotificationCompat.Builder notifyer = new Android.Support.V4.App.NotificationCompat.Builder(ApplicationContext)
                       .SetSmallIcon(Resource.Drawable.icon)
                       .SetWhen(Java.Lang.JavaSystem.CurrentTimeMillis())
                       .SetAutoCancel(false)
                       .SetOngoing(true)
                       .SetContentTitle(provider + " " + status.ToString());

            Android.App.Notification n = notifyer.Build();
            notificationManager.Notify(0, n);


        }

        // Returning null means clients cannot bind; the service is used only in started mode.
        public override global::Android.OS.IBinder OnBind(global::Android.Content.Intent intent)
        {
            Android.Util.Log.Debug("StockMessengerService", "client bound to service");
            return null;
        }

        // Processes one fix in three steps: refresh the ongoing notification, publish the position
        // (OnTripTest, GpsHelper, LogTracking.txt), then, when Util.IsTrack is on, run the trip
        // logic. Location speed is meters per second, so multiplying by 3.6 gives km/h; for
        // example 5 m/s is 18 km/h, enough to start a trip.
        private void NewPosition(global::Android.Locations.Location L)
        {
            NotificationManager notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);

            // Title shows provider, accuracy in meters and fix time; L.Time is milliseconds since
            // the Unix epoch, added to the epoch start and printed as HH:mm:ss in UTC.
            Android.Support.V4.App.NotificationCompat.Builder notifyer = new Android.Support.V4.App.NotificationCompat.Builder(ApplicationContext)
                       .SetSmallIcon(Resource.Drawable.icon)
                       .SetWhen(Java.Lang.JavaSystem.CurrentTimeMillis())
                       .SetAutoCancel(false)
                       .SetOngoing(true)
                       .SetContentTitle("P : " + L.Provider + " " + L.Accuracy.ToString() + " M D:" + new DateTime(1970, 1, 1).AddMilliseconds(L.Time).ToString("HH:mm:ss"));

            Android.App.Notification n = notifyer.Build();
            notificationManager.Notify(0, n);

            if (OnTripTest != null)
            {
                OnTripTest(L.Speed * 3.6, L.Latitude, L.Longitude, Util.IsTrack.ToString());
            }



            // GpsHelper holds the latest position for other code and is updated on every fix, even
            // when tracking is off.
            GpsHelper.CurLatitude = L.Latitude;
            GpsHelper.CurLongitude = L.Longitude;
            // Appends one quoted, semicolon-separated line: latitude, longitude, raw speed in m/s,
            // bearing and accuracy.
            Util.WriteTextFile("LogTracking.txt", "\"" + L.Latitude.ToString() + "\";\"" + L.Longitude.ToString() + "\";\"" + L.Speed.ToString() + "\";\"" + L.Bearing.ToString() + "\";\"" + L.Accuracy.ToString()+"\"");
            if (Util.IsTrack)
            {

             
                // NbPoint and TotSpeed form a running average of km/h since the last trip point.
                // The average picks DistanceTripUpdateLimit in meters: fixes at 40 and 60 km/h
                // average 50, which falls in the under-70 band and gives 300.
                double speed = L.Speed * 3.6;
                NbPoint = NbPoint + 1;
                TotSpeed = TotSpeed + speed;
                double AVGSpeed = TotSpeed / NbPoint;
                if (AVGSpeed < 30)
                {
                    DistanceTripUpdateLimit = 100;
                }
                else if(AVGSpeed < 50)
                {
                    DistanceTripUpdateLimit = 200;
                }
                else if (AVGSpeed < 70)
                {
                    DistanceTripUpdateLimit = 300;
                }
                else if(AVGSpeed < 90)
                {
                    DistanceTripUpdateLimit = 500;
                }
                else
                {
                    DistanceTripUpdateLimit = 1000;
                }
                // A trip starts only at 5 km/h or more, while the block below keeps it alive at 3
                // km/h or more, so a fix at 4 km/h extends a running trip but cannot start one.
                if (!IsStarted & speed >= 5)
                {
                    
                    // IsStarted and the counters are set even when nobody listens to OnTripStart;
                    // the stored record and the log are written only inside the listener check.
                    IsStarted = true;
                    DistanceTrip = 0;
                    MaxSpeed = 0;
                    LastDate = DateTime.Now.ToUniversalTime();
                    LastHeading = L.Bearing;
                    if (OnTripStart != null)
                    {

                        Toast.MakeText(this, "Start trip", ToastLength.Short).Show();
                        Util.WriteTextFile("LogTrackingTrip.txt", "\"TRIP_START\";\"" + L.Latitude.ToString() + "\";\"" + L.Longitude.ToString() + "\";\"" + L.Speed.ToString() + "\";\"" + L.Bearing.ToString() + "\"");


                        DateTime dt = DateTime.Now;
                        dt = dt.ToUniversalTime();

                        // The single BO_Trip with ID 1 holds the current trip. It is created on
                        // first use, otherwise overwritten with the new start time and position,
                        // and marked ONGOING so OnStart can resume it.
                        BO_Trip t = BO_Trip.GetByID(1);
                        if (t == null)
                        {
                            t = new BO_Trip();
                            t.ONGOING = true;
                            t.DATE = dt;
                            t.LAT = L.Latitude;
                            t.LONG = L.Longitude;
                            t.Save();
                        }
                        else
                        {
                            t.ONGOING = true;
                            t.LAT = L.Latitude;
                            t.LONG = L.Longitude;
                            t.DATE = dt;
                            t.Save();

                        }
                        // Read back after saving so the start time passed to listeners is the
                        // stored DATE value.
                        t = BO_Trip.GetByID(1);
                        OnTripStart(L.Latitude, L.Longitude, t.DATE);
                    }

                }

                // Also runs for the fix that just started a trip, since IsStarted is now true.
                // Each qualifying fix restarts the two-minute timer: interrupting the previous
                // Wait thread makes its Sleep throw ThreadInterruptedException, which Wait's catch
                // swallows, so only the newest timer can end the trip.
                if (IsStarted & speed >= 3)
                {
                    if (TR != null)
                    {
                        TR.Interrupt();
                    }

                    // Keeps the largest km/h seen so far in this trip, converted to decimal for
                    // the stored total.
                    if (MaxSpeed <= (decimal)speed)
                    {
                        MaxSpeed = (decimal)speed;
                    }
                    // -99999 marks no previous point (at service start or after Wait ends a trip),
                    // so the first fix only records its position and adds no distance.
                    if (LastLat != -99999)
                    {
                        // Adds the step from the previous fix in meters, and saves the running
                        // total to record 1 after every step so a restarted service resumes from
                        // it.
                        DistanceTrip = DistanceTrip + GetDistance(L.Latitude, LastLat, L.Longitude, LastLong);

                        BO_Trip t = BO_Trip.GetByID(1);
                        t.DistanceTrip =(double) DistanceTrip;
                        t.Save();

                        // Accumulates the same step distance, counted only since the last trip
                        // point.
                        DistanceTripUpdate = DistanceTripUpdate + GetDistance(L.Latitude, LastLat, L.Longitude, LastLong);

                        // A point is sent when more seconds than the user's SecondSendPoint have
                        // passed since the last one, or when the bearing differs from the last
                        // point's by more than HeadingMax. For example, with HeadingMax 30 a turn
                        // from 90 to 130 degrees qualifies. The difference is a plain subtraction,
                        // so a turn from 350 to 10 counts as 340.
                        if (((DateTime.Now.ToUniversalTime() - LastDate).TotalSeconds > BO_User.GetLastCurrent().SecondSendPoint) | (Math.Abs(L.Bearing - LastHeading) > BO_User.GetLastCurrent().HeadingMax))
                        {
                            // Resets the per-segment counters so the next average and segment
                            // distance start from this point.
                            DistanceTripUpdate = 0;
                            DistanceTripUpdateLimit = 0;
                            NbPoint = 0;
                            TotSpeed = 0;
                            LastDate = DateTime.Now.ToUniversalTime();
                            LastHeading = L.Bearing;
                            if (OnTripPoint != null)
                            {
                                Util.WriteTextFile("LogTrackingTrip.txt", "\"TRIP_POINT\";\"" + L.Latitude.ToString() + "\";\"" + L.Longitude.ToString() + "\";\"" + L.Speed.ToString() + "\";\"" + L.Bearing.ToString() + "\"");
                                OnTripPoint(L.Latitude, L.Longitude, DateTime.Now.ToUniversalTime(), DistanceTrip, (decimal)speed, (decimal)L.Bearing);

                            }
                        }

                    }
                    // Remembered for the next step's distance even when no point was sent.
                    LastLat = L.Latitude;
                    LastLong = L.Longitude;

                    // Starts the new inactivity timer that Wait runs on.
                    TR = new Thread(Wait);
                    TR.Start();
                }
            }

        }
        Xamarin.Geolocation.Geolocator Geo;
       
        // Great-circle distance in meters by the spherical law of cosines. The central angle in
        // degrees times 60 gives nautical miles (one per arc minute), converted by NmToMeters.
        // Arguments come as both latitudes, then both longitudes. Example: (0, 1, 0, 0) gives an
        // angle of 1 degree, 60 NM, 111120 m.
        public static decimal GetDistance(double lat1, double lat2, double lon1, double lon2)
        {

            // Identical points return 0 directly.
            if ((lat1 == lat2) && (lon1 == lon2))
            {
                return 0;
            }
            else
            {
                double D;

                double rad = Math.PI / 180;
                lat1 = lat1 * rad;
                lat2 = lat2 * rad;
                lon1 = lon1 * rad;
                lon2 = lon2 * rad;

                double angle = Math.Sin(lat1) * Math.Sin(lat2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Cos(lon2 - lon1);
                // Rounding can push the cosine slightly above 1, where Math.Acos returns NaN;
                // clamping turns that into a zero distance.
                if (angle > 1)
                    angle = 1;

                D = 60 * (Math.Acos(angle) / rad);
                return NmToMeters((decimal)D);
            }
        }

        // One nautical mile is 1852 meters; for example 0.5 NM gives 926 m.
        public static decimal NmToMeters(decimal nm)
        {
            return nm * 1852;
        }
        public static decimal NmToMiles(decimal nm)
        {
            return nm * 1151;
        }



        // Inactivity timer, run on its own thread for each qualifying fix. If it sleeps 120000 ms
        // (two minutes) uninterrupted, it ends the trip. With OnTripStop listeners it logs
        // TRIP_STOP, clears ONGOING on record 1 and raises the event with the last position,
        // distance and maximum speed. It then clears the last position, the distances and
        // IsStarted, so the next fix of 5 km/h or more starts a new trip. An interrupt or any
        // other exception lands in the empty catch and skips all of this.
        public void Wait()
        {
            try
            {
                System.Threading.Thread.Sleep(120000);
                if (OnTripStop != null)
                {
                    Util.WriteTextFile("LogTrackingTrip.txt", "\"TRIP_STOP\";\"" + LastLat.ToString() + "\";\"" + LastLong.ToString() + "\";\"" + MaxSpeed.ToString() + "\"");

                    BO_Trip t = BO_Trip.GetByID(1);
                    if (t != null)
                    {
                        t.ONGOING = false;
                        t.Save();
                    }

                    OnTripStop(LastLat, LastLong, DateTime.Now.ToUniversalTime(), DistanceTrip, MaxSpeed);
                }
                LastLat = -99999;
                LastLong = -99999;
                DistanceTrip = 0;
                DistanceTripUpdate = 0;
                IsStarted = false;
            }
            catch
            {

            }
        }
        int NBMES = 0;
        // The current inactivity timer thread, replaced on each qualifying fix.
        Thread TR;
        decimal DistanceTripUpdate = 0;
        // Meters limit chosen from the average-speed band; reset to 0 when a point is sent.
        decimal DistanceTripUpdateLimit = 0;
        // Time and bearing of the last trip point (or of the trip start), which feed the
        // point-sending test.
        DateTime LastDate;
        double LastHeading = 0;
        int NbPoint = 0;
        double TotSpeed = 0;
        bool IsStarted;
        // -99999 means no previous position in the current trip.
        double LastLat = -99999;
        double LastLong = -99999;
        // Server helper started once per process in OnStart on its own thread.
        ELRIZA.MVC.SQL.ServerHelperBis Server;
    

        // Called for each start request. The tracking block runs only while IsTrackStart is false
        // and the last current user has TrackProfile 1. The server block runs only the first time
        // in the process, because IsStart is static.
        public override void OnStart(Intent intent, int startId)
        {
            Android.Util.Log.Debug("StockMessengerService", "Start service");

            base.OnStart(intent, startId);
            if (IsTrackStart == false)
            {
                if (BO_User.GetLastCurrent() != null && BO_User.GetLastCurrent().TrackProfile == 1)
                {


                    // Record 1 decides whether to resume. When it is missing, a record with
                    // ONGOING false is created. When ONGOING is true, the trip is treated as still
                    // running and its saved distance restored, so the next fixes continue it
                    // instead of starting a new one.
                    BO_Trip d = BO_Trip.GetByID(1);
                    if (d == null)
                    {
                        d = new BO_Trip();
                        d.ONGOING = true;

                        d.ONGOING = false;
                        d.Save();
                    }
                    else
                    {
                        if (d.ONGOING == true)
                        {
                            IsStarted = true;
                            DistanceTrip = (decimal)d.DistanceTrip;
                        }
                    }

                
                    LocationManager M = (LocationManager)GetSystemService(Context.LocationService);
                    // Both providers report to this listener at most every 5000 ms and every 5 m
                    // of movement; the trip logic does not tell their fixes apart.
                    M.RequestLocationUpdates(LocationManager.GpsProvider, 5 * 1000, (float)5, (ILocationListener)this);
                    M.RequestLocationUpdates(LocationManager.NetworkProvider, 5 * 1000, (float)5, (ILocationListener)this);
                    ELRIZA.Util.WriteTextFile("LogTrackingTrip.txt", "SERVICE_START");
                    MyTrip F = new MyTrip();
                    // Turning Util.IsTrack on enables the trip logic in NewPosition and
                    // HandlePositionChanged.
                    Util.IsTrack = true;
                    NotificationManager notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);
                    Android.Support.V4.App.NotificationCompat.Builder notifyer = new Android.Support.V4.App.NotificationCompat.Builder(ApplicationContext)
                               .SetSmallIcon(Resource.Drawable.icon)
                               .SetWhen(Java.Lang.JavaSystem.CurrentTimeMillis())
                               .SetAutoCancel(false)
                               .SetOngoing(true)
                               .SetContentTitle("TrackingOn");
                    Android.App.Notification n = notifyer.Build();
                    // Uses notification ID 0, the same slot the per-fix notifications replace.
                    notificationManager.Notify(0, n);

                }
            }
            if (IsStart == false)
            {
                IsStart = true;
           
                if (BO_User.GetCurrent() != null)
                {
                    BO_User.GetCurrent().Save();
                }
          
                Server = new ServerHelperBis(this);
           
                Server.IsSerialServer = false;
              

                // The server loop runs on a separate thread so OnStart returns without waiting on
                // it.
                Thread m = new Thread(Server.StartServerOther);
                m.Start();

                // Subscribed only once per process because IsStart guards this block, so each
                // change posts one notification.
                BO_Message_In.OnMessageChanged += HandleOnMessageChanged;
                BO_Job.OnJobChanged += HandleOnJobChanged;
            }
        }

        // Loops without end, every 2000 ms asking a new geolocator for a position with a 1000 ms
        // timeout and 200 m desired accuracy. A request that completes sets IsTrackStart, which
        // makes OnStart skip its location setup.
        private void GetLoc()
        {

            while (true)
            {
                Xamarin.Geolocation.Geolocator Geo = new Xamarin.Geolocation.Geolocator(this);

                Geo.DesiredAccuracy = 200;
                Geo.GetPositionAsync(1000).ContinueWith((t) =>
                    {
                        if (t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion)
                        {
                            IsTrackStart = true;
                        }
                    });
                System.Threading.Thread.Sleep(2000);
            }

        }

        // Posts notification ID 1 with the default notification sound; tapping it opens
        // JOB_DETAILSL with the job ID under the extra "JOB".
        private void HandleOnJobChanged(ELRIZA.MVC.BO.BO_Job J, int State)
        {
            // Only states below 3 notify; state 1 (insert) shows the new-job text, others the update text.
            if (State < 3)
            {
                // Any failure while building or posting is swallowed, so a job change does not
                // throw back into the code raising OnJobChanged.
                try
                {
                    Android.Net.Uri notification = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
                    NotificationManager notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);

                    Intent intent = new Intent();
                    intent.PutExtra("JOB", J.ID);

                    intent.SetClass(this, typeof(JOB_DETAILSL));

                    // Request code 0 with UpdateCurrent means a newer job notification reuses the
                    // same pending intent with its extras replaced, so the tap opens the latest
                    // job.
                    PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent);
                    Android.Support.V4.App.NotificationCompat.Builder notifyer = new Android.Support.V4.App.NotificationCompat.Builder(ApplicationContext).SetContentIntent(pendingIntent)
                            .SetSmallIcon(Resource.Drawable.icon)
                            .SetTicker(Resources.GetString(State == 1 ? Resource.String.new_job_message : Resource.String.update_job_message))
                            .SetWhen(Java.Lang.JavaSystem.CurrentTimeMillis())
                            .SetAutoCancel(true)
                            .SetSound(notification)

                            .SetContentTitle(Resources.GetString(State == 1 ? Resource.String.new_job_message : Resource.String.update_job_message))
                            .SetContentText(J.JobContact_ContactName);

                    Android.App.Notification n = notifyer.Build();
                    // ID 1 is shared with message notifications, so a job notice replaces a shown
                    // message notice and vice versa.
                    notificationManager.Notify(1, n);
                }
                catch (Exception)
                {

                }
            }
        }

        // Same pattern for incoming messages: opens MESSAGE_DETAILS with the message ID under
        // "MESSAGE", shows sender and subject, and drops any exception.
        private void HandleOnMessageChanged(BO_Message_In J)
        {
            try
            {
                NotificationManager notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);

                Intent intent = new Intent();
                intent.PutExtra("MESSAGE", J.ID);
                intent.SetClass(this, typeof(MESSAGE_DETAILS));

                PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent);
                Android.Net.Uri notification = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
                Android.Support.V4.App.NotificationCompat.Builder notifyer = new Android.Support.V4.App.NotificationCompat.Builder(this).SetContentIntent(pendingIntent)
                        .SetSmallIcon(Resource.Drawable.icon)
                        .SetTicker(Resources.GetString(Resource.String.new_message))
                        .SetWhen(Java.Lang.JavaSystem.CurrentTimeMillis())
                        .SetAutoCancel(true)
                        .SetSound(notification)

                        .SetContentTitle(Resources.GetString(Resource.String.new_message))
                        .SetContentText(J.Sender + ":" + J.Subject);

                Android.App.Notification n = notifyer.Build();
                notificationManager.Notify(1, n);
            }
            catch (Exception)
            {

            }
        }

      
        public override void OnDestroy()
        {
            // RemoveUpdates detaches this listener from every provider it was registered with,
            // both GPS and network.
            LocationManager M = (LocationManager)GetSystemService(Context.LocationService);
            M.RemoveUpdates((ILocationListener)this);

            

            base.OnDestroy();
        }
        public override bool StopService(Intent name)
        {
            // Stop listening for locations
            Geo.PositionChanged -= HandlePositionChanged;

            return base.StopService(name);
        }


        // Counterpart of NewPosition for Xamarin.Geolocation position events, using Position.Speed
        // and Position.Heading where NewPosition uses Speed and Bearing. It drives the same
        // fields, events and record 1, so a change to the trip rules in one method needs the same
        // change in the other.
        private void HandlePositionChanged(object sender, Xamarin.Geolocation.PositionEventArgs e)
        {
            NotificationManager notificationManager = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);

            // Title shows the position's accuracy and its timestamp as HH:mm:ss, in the shared
            // slot 0.
            Android.Support.V4.App.NotificationCompat.Builder notifyer = new Android.Support.V4.App.NotificationCompat.Builder(ApplicationContext)
                       .SetSmallIcon(Resource.Drawable.icon)
                       .SetWhen(Java.Lang.JavaSystem.CurrentTimeMillis())
                       .SetAutoCancel(false)
                       .SetOngoing(true)
                       .SetContentTitle(e.Position.Accuracy.ToString() + " " + e.Position.Timestamp.ToString("HH:mm:ss"));





            Android.App.Notification n = notifyer.Build();
            notificationManager.Notify(0, n);


            // Speed is converted with the same 3.6 factor as in NewPosition.
            if (OnTripTest != null)
            {
                OnTripTest(e.Position.Speed * 3.6, e.Position.Latitude, e.Position.Longitude, Util.IsTrack.ToString());
            }


            GpsHelper.CurLatitude = e.Position.Latitude;
            GpsHelper.CurLongitude = e.Position.Longitude;
            // Same log line layout as NewPosition: latitude, longitude, speed, heading and
            // accuracy.
            Util.WriteTextFile("LogTracking.txt","\"" + e.Position.Latitude.ToString() + "\";\"" + e.Position.Longitude.ToString() + "\";\"" + e.Position.Speed.ToString() + "\";\"" + e.Position.Heading.ToString() + "\";\"" +e.Position.Accuracy.ToString()+ "\"");
           
            if (Util.IsTrack)
            {

                
             
                // Same average-speed bands as NewPosition; for example, a single fix at 95 km/h
                // gives a limit of 1000.
                double speed = e.Position.Speed * 3.6;
                NbPoint = NbPoint + 1;
                TotSpeed = TotSpeed + speed;
                double AVGSpeed = TotSpeed / NbPoint;
                if (AVGSpeed < 30)
                {
                    DistanceTripUpdateLimit = 100;
                }
                else if (AVGSpeed < 50)
                {
                    DistanceTripUpdateLimit = 200;
                }
                else if (AVGSpeed < 70)
                {
                    DistanceTripUpdateLimit = 300;
                }
                else if (AVGSpeed < 90)
                {
                    DistanceTripUpdateLimit = 500;
                }
                else
                {
                    DistanceTripUpdateLimit = 1000;
                }
                // Same 5 km/h start threshold as NewPosition; the state is set even without
                // OnTripStart listeners.
                if (!IsStarted & speed >= 5)
                {
                    
                    IsStarted = true;
                    DistanceTrip = 0;
                    MaxSpeed = 0;
                    LastDate = DateTime.Now.ToUniversalTime();
                    LastHeading = e.Position.Heading;
                    if (OnTripStart != null)
                    {
                       
                        Toast.MakeText(this, "Start trip", ToastLength.Short).Show();
                        Util.WriteTextFile("LogTrackingTrip.txt", "\"TRIP_START\";\"" + e.Position.Latitude.ToString() + "\";\"" + e.Position.Longitude.ToString() + "\";\"" + e.Position.Speed.ToString() + "\";\"" + e.Position.Heading.ToString() + "\"");
                     

                        
                        DateTime dt = DateTime.Now;
                        dt = dt.ToUniversalTime();

                        // Same record 1 create-or-overwrite as NewPosition, marked ONGOING for
                        // resume.
                        BO_Trip t = BO_Trip.GetByID(1);
                        if (t == null)
                        {
                            t = new BO_Trip();
                            t.ONGOING = true;
                            t.DATE = dt;
                            t.LAT = e.Position.Latitude;
                            t.LONG = e.Position.Longitude;
                            t.Save();
                        }
                        else
                        {
                            t.ONGOING = true;
                            t.LAT = e.Position.Latitude;
                            t.LONG = e.Position.Longitude;
                            t.DATE = dt;
                            t.Save();
                       
                        }
                        t = BO_Trip.GetByID(1);
                        OnTripStart(e.Position.Latitude, e.Position.Longitude, t.DATE);
                    }
                }

                // Restarts the two-minute Wait timer and adds the step distance exactly as
                // NewPosition does.
                if (IsStarted & speed >= 3)
                {
                    if (TR != null)
                    {
                        TR.Interrupt();
                    }

                    if (MaxSpeed <= (decimal)speed)
                    {
                        MaxSpeed = (decimal)speed;
                    }
                    
                    // Debug log of raw latitude, longitude and speed for each moving fix.
                    Log.Debug("DATASIGNATURE", e.Position.Latitude + " " + e.Position.Longitude + " " + e.Position.Speed);
                    if (LastLat != -99999)
                    {
                        // Step distance in meters is added and saved to record 1 on every step, as
                        // in NewPosition.
                        DistanceTrip = DistanceTrip + GetDistance(e.Position.Latitude, LastLat, e.Position.Longitude, LastLong);

                        BO_Trip t = BO_Trip.GetByID(1);
                        t.DistanceTrip = (double)DistanceTrip;
                        t.Save();

                        DistanceTripUpdate = DistanceTripUpdate + GetDistance(e.Position.Latitude, LastLat, e.Position.Longitude, LastLong);
                        // The point test uses Position.Heading for the bearing difference; the
                        // thresholds are the user's SecondSendPoint and HeadingMax.
                        if (((DateTime.Now.ToUniversalTime() - LastDate).TotalSeconds > BO_User.GetLastCurrent().SecondSendPoint) | (Math.Abs(e.Position.Heading - LastHeading) > BO_User.GetLastCurrent().HeadingMax))
                        {
                            DistanceTripUpdate = 0;
                            DistanceTripUpdateLimit = 0;
                            NbPoint = 0;
                            TotSpeed = 0;
                            LastDate = DateTime.Now.ToUniversalTime();
                            LastHeading = e.Position.Heading;
                            if (OnTripPoint != null)
                            {
                                Util.WriteTextFile("LogTrackingTrip.txt", "\"TRIP_POINT\";\"" + e.Position.Latitude.ToString() + "\";\"" + e.Position.Longitude.ToString() + "\";\"" + e.Position.Speed.ToString() + "\";\"" + e.Position.Heading.ToString() + "\"");
                                OnTripPoint(e.Position.Latitude, e.Position.Longitude, DateTime.Now.ToUniversalTime(), DistanceTrip, (decimal)speed, (decimal)e.Position.Heading);

                            }
                        }

                    }
                    // Stored for the next step's distance.
                    LastLat = e.Position.Latitude;
                    LastLong = e.Position.Longitude;

                    // New inactivity timer; the interrupted predecessor exits through Wait's
                    // catch.
                    TR = new Thread(Wait);
                    TR.Start();
                }
            }
        }
    }
}
