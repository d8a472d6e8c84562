// Stand-in of the Micronet hardware library (in-vehicle tablet): called members only.
namespace Micronet.Hardware
{
    public class MicronetHardware
    {
        public static readonly MicronetHardware Instance = new MicronetHardware();

        public void SetSignatureMode(bool on)
        {
            DeviceStandIn.Device.Log("micronet: signature mode " + (on ? "on" : "off"));
        }
    }
}
