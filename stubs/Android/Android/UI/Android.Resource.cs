// Stand-in of Mono.Android's Android.Resource: the framework resources the app names (ids in the framework's
// range 0x01xxxxxx; strings in plain English from their names, DeviceStandIn.Strings).
namespace Android
{
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int AlertDialogIcon = 0x01010355;
        }

        public sealed class Drawable
        {
            public const int IcDelete = 0x01080001;
            public const int IcDialogAlert = 0x01080002;
            public const int IcDialogEmail = 0x01080003;
            public const int IcDialogInfo = 17301659;
            public const int IcDialogList = 0x01080004;
            public const int IcDialogMap = 0x01080005;
            public const int IcInputGet = 0x01080006;
            public const int IcMenuMegaconference = 0x01080007;
            public const int IcMenuMore = 0x01080008;
        }

        public sealed class Layout
        {
            public const int SimpleSpinnerItem = 0x01090001;
        }

        public sealed class String
        {
            public const int Dialog = 0x01040001;
            public const int DialogAlert = 0x01040002;
            public const int DialogAlertTitle = 0x01040003;
        }
    }
}
