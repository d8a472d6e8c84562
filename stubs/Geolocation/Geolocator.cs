// Stand-in of Xamarin.Geolocation: a Geolocator over the device's location fixes.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Geolocation
{
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Accuracy { get; set; }

        /// <summary>
        /// Metres per second.
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// Degrees from north.
        /// </summary>
        public double Heading { get; set; }

        public DateTimeOffset Timestamp { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; private set; }
    }

    public class Geolocator
    {
        public Geolocator(Android.Content.Context context)
        {
        }

        /// <summary>
        /// Stored but never read by this stub.
        /// </summary>
        public double DesiredAccuracy { get; set; }

        /// <summary>
        /// Never raised in this stub, which has no StartListening. The library raises it for each
        /// fix while listening.
        /// </summary>
        public event EventHandler<PositionEventArgs> PositionChanged;

        /// <summary>
        /// The device's last fix, or the next one within the timeout; cancelled when none comes.
        /// </summary>
        public Task<Position> GetPositionAsync(int timeout)
        {
            var fix = DeviceStandIn.Device.LastLocation;
            if (fix != null)
            {
                return Task.FromResult(ToPosition(fix));
            }
            var source = new TaskCompletionSource<Position>();
            Action<Android.Locations.Location> onFix = null;
            onFix = location =>
            {
                DeviceStandIn.Device.LocationChanged -= onFix;
                source.TrySetResult(ToPosition(location));
            };
            DeviceStandIn.Device.LocationChanged += onFix;
            var timer = new Timer(_ =>
            {
                DeviceStandIn.Device.LocationChanged -= onFix;
                source.TrySetCanceled();
            }, null, timeout, Timeout.Infinite);
            source.Task.ContinueWith(t => timer.Dispose());
            return source.Task;
        }

        static Position ToPosition(Android.Locations.Location location)
        {
            return new Position
            {
                Latitude = location.Latitude,
                Longitude = location.Longitude,
                Accuracy = location.Accuracy,
                Speed = location.Speed,
                Heading = location.Bearing,
                Timestamp = DateTimeOffset.FromUnixTimeMilliseconds(location.Time)
            };
        }
    }
}
