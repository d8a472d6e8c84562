// Stand-in of Mono.Android's Android.Telephony: the phone's device id from the device profile.
namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        public string DeviceId { get { return DeviceStandIn.Device.PhoneDeviceId; } }
    }
}
