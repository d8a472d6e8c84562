/*
 * Forwards driver and job events to a separate Android service bound through the intent action
 * com.xamarin.IxsaRiaService. OnStart must run first, and binding completes later in
 * DemoServiceConnection, which stores the Messenger and sets isBound. Until then, or after a
 * disconnect, the Send methods skip the service. Each message puts a string under InputText with a
 * What code of 1 for driver data, 2 for job start and 3 for job end. Job start and end set or
 * clear BO_Outbox.jobid even when not bound.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using System;
namespace ELRIZA.MVC
{
     public class IxsaRiaCom
    {

        static bool isBound = false;
        static Messenger demoMessenger;
        static DemoServiceConnection demoServiceConnection;
        public static void SendDriverData(string CUID, string RESID, string ASSETID)
        {
            if (isBound)
            {
                var message = Message.Obtain();
                var data = new Bundle();
                // Example: CUID "7", RESID "3" and device id "D1" send "7,3,D1".
                data.PutString("InputText", CUID + "," + RESID + "," + BO.BO_Device.GetCurrent().DeviceID);
                message.Data = data;
                message.What = 1;
                demoMessenger.Send(message);
            }
        }
        public static void SendJobStart(string JOBID)
        {
            // The parse runs before the bound check, so a non-numeric JOBID throws and nothing is
            // sent.
            MVC.BO.BO_Outbox.jobid = Int32.Parse(JOBID);
            if (isBound)
            {
                var message = Message.Obtain();
                var data = new Bundle();
                data.PutString("InputText", JOBID);
                message.Data = data;
                message.What = 2;
                demoMessenger.Send(message);
            }
        }
        public static void SendJobEnd()
        {
            MVC.BO.BO_Outbox.jobid = null;
            if (isBound)
            {
                var message = Message.Obtain();
                var data = new Bundle();
                data.PutString("InputText", "");
                message.Data = data;
                message.What = 3;
                demoMessenger.Send(message);
            }
        }
        public static void OnStart(Context th)
        {
            Intent itt = new Intent("com.xamarin.IxsaRiaService");
            demoServiceConnection = new DemoServiceConnection();
            th.BindService(itt, demoServiceConnection, Bind.AutoCreate);
        
        }
         class DemoServiceConnection : Java.Lang.Object, IServiceConnection {
             public void OnServiceConnected(ComponentName name, IBinder service) {      
                 demoMessenger = new Messenger(service);
                 isBound = true;           
             }
             public void OnServiceDisconnected(ComponentName name) {
                 demoMessenger.Dispose();
                 demoMessenger = null;
                 isBound = false;
             }
         }
    }
}
