// Stand-in of Xamarin.Geolocation: a Geolocator over the device's location fixes.
using System.Threading.Tasks;

namespace Xamarin.Geolocation
{
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class Geolocator
    {
        public Geolocator(Android.Content.Context context)
        {
        }

        public double DesiredAccuracy { get; set; }

        /// <summary>
        /// The device's last fix; fails when the device has none.
        /// </summary>
        public Task<Position> GetPositionAsync(int timeout)
        {
            var fix = DeviceStandIn.Device.LastFix;
            if (fix == null)
            {
                return Task.FromException<Position>(new TaskCanceledException());
            }
            return Task.FromResult(new Position { Latitude = fix.Item1, Longitude = fix.Item2 });
        }
    }
}
