// Stand-in of the Scandit barcode SDK: the picker is a view on the screen; the device's `scan CODE`
// hands the code to the listeners of the open, scanning picker (DidScanBarcode).
using System.Collections.Generic;
using Android.Content;

namespace Scandit.Interfaces
{
    public interface IScanditSDKListener
    {
        void DidScanBarcode(string barcode, string symbology);
        void DidCancel();
        void DidManualSearch(string text);
    }
}

namespace Scandit
{
    public class ScanditSDKBarcodePicker : Android.Widget.FrameLayout, DeviceStandIn.IScanner
    {
        public ScanditSDKBarcodePicker(Context context, string appKey)
            : base(context)
        {
            OverlayView = new ScanditSDKOverlay();
        }

        public ScanditSDKOverlay OverlayView { get; private set; }

        public bool IsScanning { get; private set; }

        public void StartScanning()
        {
            IsScanning = true;
        }

        public void StopScanning()
        {
            IsScanning = false;
        }

        /// <summary>
        /// A code read by the camera goes to every listener.
        /// </summary>
        public void Scan(string barcode, string symbology)
        {
            foreach (var listener in new List<Interfaces.IScanditSDKListener>(OverlayView.Listeners))
            {
                listener.DidScanBarcode(barcode, symbology);
            }
        }
    }

    public class ScanditSDKOverlay
    {
        internal readonly List<Interfaces.IScanditSDKListener> Listeners = new List<Interfaces.IScanditSDKListener>();

        public void AddListener(Interfaces.IScanditSDKListener listener)
        {
            Listeners.Add(listener);
        }
    }
}
