// Stand-in of Mono.Android's Android.Locations: the location manager over the device's gps fixes.
// Listeners are called on the UI thread; the last fix is the last known location of every provider.
using System;
using System.Collections.Generic;

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Accuracy { get; set; }
        public float Speed { get; set; }
        public float Bearing { get; set; }

        /// <summary>
        /// Milliseconds since 1970 (UTC).
        /// </summary>
        public long Time { get; set; }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras);
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2
    }

    public enum GpsEvent
    {
        Started = 1,
        Stopped = 2,
        FirstFix = 3,
        SatelliteStatus = 4
    }

    public sealed class GpsStatus : Java.Lang.Object
    {
        public interface IListener
        {
            void OnGpsStatusChanged(GpsEvent e);
        }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        readonly List<KeyValuePair<string, ILocationListener>> listeners = new List<KeyValuePair<string, ILocationListener>>();

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (listeners)
            {
                // A listener asking again for the same provider replaces its earlier request.
                listeners.RemoveAll(p => p.Key == provider && p.Value == listener);
                listeners.Add(new KeyValuePair<string, ILocationListener>(provider, listener));
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (listeners)
            {
                listeners.RemoveAll(p => p.Value == listener);
            }
        }

        public Location GetLastKnownLocation(string provider)
        {
            var fix = DeviceStandIn.Device.LastLocation;
            if (fix == null)
            {
                return null;
            }
            return new Location(provider) { Latitude = fix.Latitude, Longitude = fix.Longitude, Accuracy = fix.Accuracy, Speed = fix.Speed, Bearing = fix.Bearing, Time = fix.Time };
        }

        /// <summary>
        /// The process died: its listeners are gone.
        /// </summary>
        internal void Forget()
        {
            lock (listeners)
            {
                listeners.Clear();
            }
        }

        /// <summary>
        /// Hands a fix to the listeners of its provider (on the UI thread).
        /// </summary>
        internal void Deliver(Location location)
        {
            List<ILocationListener> targets = new List<ILocationListener>();
            lock (listeners)
            {
                foreach (var pair in listeners)
                {
                    if (pair.Key == location.Provider)
                    {
                        targets.Add(pair.Value);
                    }
                }
            }
            foreach (var listener in targets)
            {
                var l = listener;
                DeviceStandIn.Runtime.Post(() => l.OnLocationChanged(location));
            }
        }
    }
}
