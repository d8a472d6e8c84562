// Stand-in of Mono.Android's Android.Views.Keycode: the keys the app and the device use, with Android's codes.
namespace Android.Views
{
    public enum Keycode
    {
        Back = 4,
        VolumeUp = 24,
        VolumeDown = 25,
        Enter = 66,
        Menu = 82,
        F1 = 131,
        F2 = 132,
        F3 = 133,
        F4 = 134,
        F5 = 135,
        F6 = 136,
        F7 = 137,
        F8 = 138,
        F9 = 139,
        F10 = 140,
        F11 = 141,
        F12 = 142
    }
}
