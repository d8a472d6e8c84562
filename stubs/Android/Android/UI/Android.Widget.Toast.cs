// Stand-in of Mono.Android's Android.Widget.Toast: a toast goes to the device log.
namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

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
