// Stand-in of Mono.Android's Android.Util: the log (to debug output), the screen's metrics from the device
// profile, dimension conversion, and the attribute set views are built with.
using System;

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine(tag + ": " + msg);
            return 0;
        }
    }

    public enum DisplayMetricsDensity
    {
        Low = 120,
        Medium = 160,
        High = 240,
        Xhigh = 320,
        Xxhigh = 480
    }

    /// <summary>
    /// The device's screen.
    /// </summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Android leaves a new DisplayMetrics at zeros until a display fills it; this stub fills
        /// it from the device profile.
        /// </summary>
        public DisplayMetrics()
        {
            WidthPixels = DeviceStandIn.Device.ScreenWidth;
            HeightPixels = DeviceStandIn.Device.ScreenHeight;
            DensityDpi = (DisplayMetricsDensity)DeviceStandIn.Device.ScreenDensityDpi;
            Density = DeviceStandIn.Device.ScreenDensityDpi / 160f;
            // Android multiplies by the user's font scale here; this stub ignores it.
            ScaledDensity = Density;
        }

        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public DisplayMetricsDensity DensityDpi { get; set; }
        public float Density { get; set; }
        public float ScaledDensity { get; set; }
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip:
                    return value * metrics.Density;
                case ComplexUnitType.Sp:
                    return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt:
                    // Android uses xdpi for Pt, In and Mm; this stub uses DensityDpi.
                    return value * (int)metrics.DensityDpi / 72f;
                case ComplexUnitType.In:
                    return value * (int)metrics.DensityDpi;
                case ComplexUnitType.Mm:
                    return value * (int)metrics.DensityDpi / 25.4f;
            }
            return value;
        }
    }
}

namespace Android.Text
{
    public static class TextUtils
    {
        public static string HtmlEncode(string s)
        {
            return System.Net.WebUtility.HtmlEncode(s);
        }
    }
}

namespace Android.Util
{
    /// <summary>
    /// The attributes of a layout element, as the inflater hands them to a view's constructor.
    /// </summary>
    public interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceURI, string name);
    }
}
