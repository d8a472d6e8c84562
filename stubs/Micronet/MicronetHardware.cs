// Stand-in of the Micronet hardware library (in-vehicle tablet): the hardware serial from the device
// profile, the signature mode and the light, which go to the device log.
namespace Micronet.Hardware
{
    public class MicronetHardware
    {
        public static readonly MicronetHardware Instance = new MicronetHardware();

        public void SetSignatureMode(bool on)
        {
            DeviceStandIn.Device.Log("micronet: signature mode " + (on ? "on" : "off"));
        }

        public void SetLight(bool on)
        {
            DeviceStandIn.Device.Log("micronet: light " + (on ? "on" : "off"));
        }
    }

    public class Info
    {
        public static readonly Info Instance = new Info();

        public string SerialNumber { get { return DeviceStandIn.Device.HardwareSerial; } }
    }
}
