// Stand-in of Android_serialport_api.SerialPort, the in-vehicle modem: what is written goes to the device log.
using System.IO;
using System.Text;

namespace Android_serialport_api
{
    public class SerialPort
    {
        /// <summary>
        /// Baud rate and flags are ignored and no device is opened; reads see an empty stream.
        /// </summary>
        public SerialPort(Java.IO.File device, int baudrate, int flags)
        {
            InputStream = new MemoryStream();
            OutputStream = new ModemStream(device.Path);
        }

        public Stream InputStream { get; private set; }
        public Stream OutputStream { get; private set; }

        public void Close()
        {
            InputStream.Dispose();
            OutputStream.Dispose();
        }

        class ModemStream : MemoryStream
        {
            readonly string port;

            public ModemStream(string port)
            {
                this.port = port;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                DeviceStandIn.Device.Log("modem " + port + ": " + Encoding.ASCII.GetString(buffer, offset, count).TrimEnd());
            }
        }
    }
}
