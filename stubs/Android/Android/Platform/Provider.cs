// Stand-in of Mono.Android's Android.Provider: the system settings (kept by the device) and the camera's
// intent names.
using System;

namespace Android.Provider
{
    public static partial class Settings
    {
        public static class System
        {
            public const string ScreenBrightness = "screen_brightness";

            /// <summary>
            /// A device setting; one the device does not have throws, as on Android.
            /// </summary>
            public static int GetInt(Android.Content.ContentResolver cr, string name)
            {
                int value;
                lock (DeviceStandIn.Device.Settings)
                {
                    if (!DeviceStandIn.Device.Settings.TryGetValue(name, out value))
                    {
                        throw new SettingNotFoundException(name);
                    }
                }
                return value;
            }

            public static bool PutInt(Android.Content.ContentResolver cr, string name, int value)
            {
                lock (DeviceStandIn.Device.Settings)
                {
                    DeviceStandIn.Device.Settings[name] = value;
                }
                return true;
            }
        }

        public class SettingNotFoundException : Java.Lang.Exception
        {
            public SettingNotFoundException(string name) : base(name) { }
        }
    }

    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}
