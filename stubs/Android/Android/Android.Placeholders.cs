// Stand-in of Mono.Android: first types of namespaces the app uses (grown by the app's build).
using System;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    /// <summary>
    /// A toast goes to the device log.
    /// </summary>
    public class Toast : Java.Lang.Object
    {
        string text;

        public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration)
        {
            return new Toast { text = text };
        }

        public void Show()
        {
            DeviceStandIn.Device.Log("toast: " + text);
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        public string DeviceId { get { return DeviceStandIn.Device.PhoneDeviceId; } }
    }
}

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
    }
}

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
    }
}

namespace Android.Webkit
{
    public partial class WebView : Android.Views.View
    {
    }
}

namespace Android.Provider
{
    public static partial class Settings
    {
    }
}

namespace Java.Text
{
    public class DecimalFormatSymbols : Java.Lang.Object
    {
        public char DecimalSeparator { get; private set; }

        public static DecimalFormatSymbols GetInstance(Java.Util.Locale locale)
        {
            return new DecimalFormatSymbols { DecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] };
        }
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public static Locale Default { get { return new Locale(); } }
    }
}
