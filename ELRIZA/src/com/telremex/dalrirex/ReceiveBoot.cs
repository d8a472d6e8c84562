/*
 * Starts the app's background service after the device boots, but only when a user is stored as
 * last current. OnReceive shows a toast on every receipt and another one just before the service
 * starts.
 */
using System;
using Android.Content;
using Android.App;
using Android.Runtime;
using Android.OS;
using Android.Widget;
using ELRIZA.MVC.BO;
namespace com.telremex.dalrirex
{
    [BroadcastReceiver]
    [IntentFilter(new[] { "android.intent.action.BOOT_COMPLETED" }, Priority = -1000, Categories = new[] { "android.intent.category.DEFAULT" })]
    public class ReceiveBoot : BroadcastReceiver
    {
        private Context me;
        public override void OnReceive(Context context, Intent intent)
        {
            Toast.MakeText(context, "Received intent completed", ToastLength.Short).Show();
            me = context;

            if (intent.Action != null)
            {
                if (intent.Action == "android.intent.action.BOOT_COMPLETED")
                {
                  // The service is started by action name, and SetPackage limits the match to this
                  // app's own package.
                  if (BO_User.GetLastCurrent() != null)
                    {
                        Toast.MakeText(context, "Received intent completed 2", ToastLength.Short).Show();
                        context.ApplicationContext.StartService(new Intent("com.xamarin.IxsaRiaServiceBis").SetPackage(context.PackageName));
                    }
                }
            }

        }
        private void HandleOnMessageChanged(BO_Message_In J)
        {
        }
    }
}
