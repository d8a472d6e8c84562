/*
 * Runs the launcher login screen. OnCreate queues serial commands, wires a keypad that builds the
 * password in a text field, and sends a device with no registration to the company screen. It also
 * applies the stored orientation, subscribes to static login, job, message and exception events,
 * and starts a GPS fix and a background service. The login button shows a spinner and hands the
 * typed text to BO_User.VerifyUser. The answer comes back through VerifyUserRep, which opens asset
 * selection or the main app screen, or shows a wrong-password alert. Job and message popups share
 * the NBMES gate, and OnDestroy detaches the static handlers.
 */
using System;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Net;
using ELRIZA.MVC;
using ELRIZA.MVC.BO;
using Xamarin.Geolocation;
using Android.Telephony;


namespace ELRIZA
{
    /// <summary>
    /// SingleInstance keeps a single instance of this activity in its own task, MainLauncher makes
    /// it the app's entry point, and the intent filter lets the custom action string start it.
    /// </summary>
    [Activity(Label = "DalriRex", MainLauncher = true, LaunchMode = LaunchMode.SingleInstance, Icon = "@drawable/launch_icon_android")]
    [IntentFilter(new[] { "com.xamarin.TelreMex" })]
    public class MAIN_SCREEN : Activity
    {
        // Popup gate shared by the job and message handlers: 0 means a new popup may be posted, 1
        // is set when one is posted, and the popup's Continue button sets it back to 0.
        private int NBMES;
        private Geolocator Geo;
        // Login spinner created on each login click; it stays null until the first click, which is
        // why every Cancel call below checks it first.
        private Android.App.ProgressDialog dialog;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
  
            // Two commands are queued through SerialHelper before the layout is set, both with
            // false as the second argument.
            SerialHelper.CreateMessage("ATS128=0", false);
            SerialHelper.CreateMessage("ATI1", false);


            AppDomain currentDomain = AppDomain.CurrentDomain;

            // Its handler has an empty body; the dialog-showing handler is added near the end of
            // OnCreate.
            currentDomain.UnhandledException += HandleUnhandledException1;
            DisplayMetrics metrics = this.Resources.DisplayMetrics;
            // Looks the package up by a fixed name, so GetPackageInfo throws if no package with
            // that name is installed; its uid drives the traffic counters below.
            PackageInfo pinfo = this.Application.PackageManager.GetPackageInfo("com.telremex.dalrirex", 0);
            TrafficStats stats = new TrafficStats();

            // TrafficStats returns per-uid byte counts received and sent since boot.
            long tbytesin = TrafficStats.GetUidRxBytes(pinfo.ApplicationInfo.Uid);
            long tbytesout = TrafficStats.GetUidTxBytes(pinfo.ApplicationInfo.Uid);
  

            SetContentView(Resource.Layout.main);
            Util.CheckChildren(this.FindViewById<LinearLayout>(Resource.Id.CUSTS));
            ELRIZA.MVC.BO.BO_Asset.CleanAsset();
            // Keypad and login wiring only happens when the inflated layout contains btpap. The
            // login and other-crew buttons share one handler, so both verify the typed password
            // the same way.
            if (this.FindViewById<ImageButton>(Resource.Id.btpap) != null)
            {
                this.FindViewById<ImageButton>(Resource.Id.btpap).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp1).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp2).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp3).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp4).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp5).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp6).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp7).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp8).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp9).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btp0).Click += BTPADClick;
                this.FindViewById<ImageButton>(Resource.Id.btpdel).Click += BTPADClick;
                this.FindViewById<Button>(Resource.Id.btnlogin).Click += MAIN_SCREEN_Click;
                this.FindViewById<Button>(Resource.Id.btOtherCrew).Click += MAIN_SCREEN_Click; 
             }
            // With no registered device the company setup screen is started, but OnCreate keeps
            // running, so every later device check tests for null first.
            if (ELRIZA.MVC.BO.BO_Device.GetCurrent() == null)
            {
                var intent = new Intent();
                 intent.SetClass(this, typeof(MAIN_COMPANY));
                 StartActivity(intent);
            }

            // Stored orientation 0 or 1 requests portrait, 2 requests landscape, and any other
            // value leaves the request alone. The block is skipped when the manufacturer name
            // contains the checked text.
            if (ELRIZA.MVC.BO.BO_Device.GetCurrent() != null && !Android.OS.Build.Manufacturer.ToUpper().Contains("MICRONET"))
            {
                if (ELRIZA.MVC.BO.BO_Device.GetCurrent().DeivceOrientation == 1 | ELRIZA.MVC.BO.BO_Device.GetCurrent().DeivceOrientation == 0)
                {
                    RequestedOrientation = ScreenOrientation.Portrait;
                }
                if (ELRIZA.MVC.BO.BO_Device.GetCurrent().DeivceOrientation == 2)
                {
                    RequestedOrientation = ScreenOrientation.Landscape;
                }
            }
            // A private device hides the other-crew button; Invisible still reserves its layout
            // space.
            if (ELRIZA.MVC.BO.BO_Device.GetCurrent() != null && ELRIZA.MVC.BO.BO_Device.GetCurrent().Private)
            {
                this.FindViewById<Button>(Resource.Id.btOtherCrew).Visibility = Android.Views.ViewStates.Invisible;
            }
            // Static event: the handler added here stays attached to this activity instance until
            // it is destroyed.
            ELRIZA.MVC.BO.BO_User.OnVerifyUserResponse += new ELRIZA.MVC.BO.BO_User.VerifyUserResponse(VerifyUserRep);

            PackageManager pm = this.Application.PackageManager;
            // The GPS feature check's result is discarded, so the locator below is created either
            // way.
            pm.HasSystemFeature(PackageManager.FeatureLocationGps);
            Geo = new Geolocator(this);
            Geo.DesiredAccuracy = 200;

            // One-shot fix with a 1000 ms timeout. The continuation writes the shared GpsHelper
            // coordinates only when the task ran to completion, so a timeout, fault or cancel
            // keeps the previous values.
            Geo.GetPositionAsync(1000).ContinueWith( t =>
            {
                if (t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion)
                {
                    ELRIZA.MVC.GpsHelper.CurLatitude = t.Result.Latitude;
                    ELRIZA.MVC.GpsHelper.CurLongitude = t.Result.Longitude;
                }
            });
            // These static event subscriptions are removed again in OnDestroy.
            ELRIZA.MVC.BO.BO_Job.OnJobChanged += new ELRIZA.MVC.BO.BO_Job.JobChanged(HandleOnJobChanged);
            ELRIZA.MVC.BO.BO_Message_In.OnMessageChanged += new ELRIZA.MVC.BO.BO_Message_In.MessageChanged(HandleOnMessageChanged);
            // UnhandledExceptionRaiser covers exceptions raised through the Android runtime, and
            // the AppDomain event covers managed ones; each shows its own dialog.
            AndroidEnvironment.UnhandledExceptionRaiser += HandleUnhandledExceptionRaiser;
            AppDomain.CurrentDomain.UnhandledException += HandleUnhandledException;

            ELRIZA.MVC.IxsaRiaCom.OnStart(this);
            Util.SetBrightness(this);
            // The service is started by action string here, and started again after a successful
            // login.
            ApplicationContext.StartService(new Intent("com.xamarin.IxsaRiaServiceBis"));
             ELRIZA.MVC.BO.BO_User.GetLastCurrent();
        }



        // Each key press recomputes Util.IsMicronet from the manufacturer-model string. When it is
        // true the method returns true, which consumes every key so base handling such as Back
        // never runs; otherwise the base result is returned.
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            string Device = Android.OS.Build.Manufacturer + "-" + Android.OS.Build.Model; 
            if (Device.ToUpper().Contains("MICRONET"))
            {
                Util.IsMicronet = true;
            }
            else
            {
                Util.IsMicronet = false;
            }

            return Util.IsMicronet || base.OnKeyDown(keyCode, e);
        }
 
       

        private void HandleUnhandledException1(object sender, UnhandledExceptionEventArgs e)
        {
        }
        // Shows a fixed "Error" text rather than exception details; Yes and No both just close the
        // dialog.
        private void HandleUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.EXIT);
            builder.SetIcon(Android.Resource.Drawable.IcDialogMap);
            builder.SetMessage("Error");
            builder.SetPositiveButton(Resource.String.YES, (Bsender, Be) =>
            {
                return;
            });
            builder.SetNegativeButton(Resource.String.NO, (Bsender, Be) =>
            {
                return;
            });
            builder.Show();

        }
        // Same dialog as HandleUnhandledException, but it shows the exception's own message.
        private void HandleUnhandledExceptionRaiser(object sender,RaiseThrowableEventArgs e)
        {


            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.EXIT);
            builder.SetIcon(Android.Resource.Drawable.IcDialogMap);
            builder.SetMessage( e.Exception.Message);
            builder.SetPositiveButton(Resource.String.YES, (Bsender, Be) =>
            {
                return;
            });
            builder.SetNegativeButton(Resource.String.NO, (Bsender, Be) =>
            {
                return;
            });
            builder.Show();
        }
        // Nothing is shown while NBMES is nonzero, so a message that arrives during another popup
        // gets no alert.
        void HandleOnMessageChanged(BO_Message_In M)
        {
            if (NBMES == 0)
            {
                RunOnUiThread(() =>
                {
                    NBMES = 1;
                    // Built on the application context with the SystemAlert window type so it can
                    // appear over other screens; Android requires the system-alert-window
                    // permission for that type. SetCancelable(false) leaves Continue as the only
                    // way out, and Continue is what resets NBMES.
                    AlertDialog.Builder builder = new AlertDialog.Builder(this.ApplicationContext);
                    builder.SetTitle(Resource.String.NEWMESSAGE);
                    builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    builder.SetMessage(M.Sender + System.Environment.NewLine + M.Subject + System.Environment.NewLine + M.Message);
                    builder.SetPositiveButton(Resource.String.CONTINUE, (object sender, DialogClickEventArgs e) =>
                    {
                        NBMES = 0;
                        return;
                    });
                    builder.SetCancelable(false);
                    var dialog = builder.Create();
                    dialog.Window.SetType(WindowManagerTypes.SystemAlert);
                    dialog.Show();
                });
            }
        }

        // State 1 titles the popup as a new job and any other value as a changed job. A null job,
        // a silent job type, or an active popup shows nothing. For OneJOB users a job starting
        // NBHOURSHOW hours or more from now is also skipped: with 4 hours at 10:00 UTC, a 15:00
        // start is skipped (15:00 >= 14:00) and a 13:00 start is shown.
        void HandleOnJobChanged(BO_Job J, int State)
        {
            int BNBHour;
            bool Go;
            if (J == null)
            {
                return;
            }

            if (NBMES == 0)
            {
                // BO_JobTYpe.GetByLabel and BO_User.GetCurrent are dereferenced directly, so both
                // must return non-null here.
                var JT = BO_JobTYpe.GetByLabel(J.JobType);
                BNBHour = BO_User.GetCurrent().NBHOURSHOW;
                Go = true;

                if (BO_User.GetCurrent().OneJOB)
                {
                    if (J.JobStart >= DateTime.UtcNow.AddHours(BNBHour))
                    {
                        Go = false;
                    }
                }

                if (JT.Silent | ! Go)
                {

                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        NBMES = 1;
                        AlertDialog.Builder builder = new AlertDialog.Builder(this.ApplicationContext);
                        if (State == 1)
                        {
                            builder.SetTitle(Resource.String.NEWJOB);
                        }
                        else
                        {
                            builder.SetTitle(Resource.String.CHANGEDJOB);
                        }

                        builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                        // The message lists contact name, job type and local start time, then the
                        // duration, for example "( 30 Min )".
                        builder.SetMessage(J.JobContact_ContactName + System.Environment.NewLine + J.JobType + System.Environment.NewLine + J.JobStart.ToLocalTime().ToString() + "( " + J.JobDurationMinute + " Min )");
                        builder.SetPositiveButton(Resource.String.CONTINUE, (object sender, DialogClickEventArgs e) =>
                        {
                            NBMES = 0;
                            return;
                        });
                        builder.SetCancelable(false);
                        var dialog = builder.Create();
                        dialog.Window.SetType(WindowManagerTypes.SystemAlert);
                        dialog.Show();
                    });
                }
                NBMES = 0;
            }
        }

        // Detaching matters because the static events would otherwise keep this destroyed instance
        // reachable and keep calling into it.
        protected override void OnDestroy()
        {
            ELRIZA.MVC.BO.BO_User.OnVerifyUserResponse -= VerifyUserRep;
            ELRIZA.MVC.BO.BO_Job.OnJobChanged -= HandleOnJobChanged;
            ELRIZA.MVC.BO.BO_Message_In.OnMessageChanged -= HandleOnMessageChanged;
            AndroidEnvironment.UnhandledExceptionRaiser -= HandleUnhandledExceptionRaiser;
            AppDomain.CurrentDomain.UnhandledException -= HandleUnhandledException;
            base.OnDestroy();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        protected override void Dispose(bool disposing)
        { 
        }

        // Copies a position event's coordinates into the same shared GpsHelper fields that the
        // startup fix writes.
        void NewPos(object sender, PositionEventArgs e)
        {
            ELRIZA.MVC.GpsHelper.CurLatitude = e.Position.Latitude;
            ELRIZA.MVC.GpsHelper.CurLongitude = e.Position.Longitude;
        }

        // Orientation is applied again after a restart, once a device is registered.
        protected override void OnRestart()
        {
            base.OnRestart();

            if (ELRIZA.MVC.BO.BO_Device.GetCurrent() != null && !Android.OS.Build.Manufacturer.ToUpper().Contains("MICRONET"))
            {
                if (ELRIZA.MVC.BO.BO_Device.GetCurrent().DeivceOrientation == 1 | ELRIZA.MVC.BO.BO_Device.GetCurrent().DeivceOrientation == 0)
                {
                    RequestedOrientation = ScreenOrientation.Portrait;
                }
                if (ELRIZA.MVC.BO.BO_Device.GetCurrent().DeivceOrientation == 2)
                {
                    RequestedOrientation = ScreenOrientation.Landscape;
                }
            }

        }
        // The spinner is shown before verification starts. The password field is cleared once
        // VerifyUser returns, and the result arrives through OnVerifyUserResponse in
        // VerifyUserRep.
        void MAIN_SCREEN_Click(object sender, EventArgs e)
        {
            dialog = new Android.App.ProgressDialog(this);
            dialog.SetTitle("Verifying..");
            dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            dialog.Show();
            ELRIZA.MVC.BO.BO_User.VerifyUser(FindViewById<TextView>(Resource.Id.txtPassword).Text, this);
            FindViewById<TextView>(Resource.Id.txtPassword).Text = "";
        }
        // Each button's Tag picks the action. The first press while the field shows the prompt
        // text clears it and centres it. "S" appends "*", "D" drops the last character and does
        // nothing on empty text, and any other tag is appended as is, so tag "7" on "12" gives
        // "127".
        void BTPADClick(object sender, EventArgs e)
        {
            var txtPassword = FindViewById<TextView>(Resource.Id.txtPassword);
            if (txtPassword.Text == this.Resources.GetString(Resource.String.Enterpassword))
            {
                txtPassword.Text = "";
                txtPassword.Gravity = GravityFlags.CenterHorizontal;
            }
            switch (((ImageButton)sender).Tag.ToString())
            {
                case "S":
                    txtPassword.Text = txtPassword.Text + "*";
                    break;
                case "D":
                    if (txtPassword.Text.Length > 0)
                    {
                        txtPassword.Text = txtPassword.Text.Substring(0, txtPassword.Text.Length - 1);
                    }
                    break;
                default:
                    txtPassword.Text = txtPassword.Text + ((ImageButton)sender).Tag.ToString();
                    break;
            }
        }
        // A successful login sets tracking on for profiles 1 and 3 and starts the tracking service
        // for the user. Asset 0 sends the user to pick an asset; otherwise the fixed asset opens
        // the main screen straight away. Errors in this path are swallowed.
        void VerifyUserRep(bool Rep)
        {
            if (Rep)
            {
                try
                {
                    Util.SCOREDATA = null;
                    ApplicationContext.StartService(new Intent("com.xamarin.IxsaRiaServiceBis"));
                    if (BO_User.GetCurrent().TrackProfile == 3 | BO_User.GetCurrent().TrackProfile == 1)
                    {
                        Util.IsTrack = true;
                    }
                    else
                    {
                        Util.IsTrack = false;
                    }
                    // With FixedAssetID 0 the asset list opens and the spinner is cancelled.
                    // Otherwise HandleON_ASSET_REP is called directly, which ignores its arguments
                    // and opens MAIN_APP_SCREEN.
                    if (BO_User.GetCurrent().FixedAssetID == 0)
                    {
                        var intent = new Intent();
                        intent.SetClass(this, typeof(ASSET_LIST));
                        StartActivity(intent);
                        if (dialog != null)
                        {
                            dialog.Cancel();
                        }
                    }
                    else
                    {
                        HandleON_ASSET_REP(true, BO_User.GetCurrent().FixedAssetID);
                    }
                }
                catch (Exception Ex)
                {

                }
            }
            else
            {
                if (dialog != null)
                {
                    dialog.Cancel();
                }
                // The wrong-password alert is posted with RunOnUiThread so it is built on the UI
                // thread whichever thread raised the response; its callback only writes the value
                // to the console.
                RunOnUiThread(() =>
                {
                    test(returnValue => System.Console.WriteLine(returnValue));
                });
            }
        }
        // It unsubscribes from BO_Asset.ON_ASSET_REP first so a later asset event cannot open the
        // screen again; removing a handler that is not attached is a no-op in C#. OK and AssetID
        // are not read.
        void HandleON_ASSET_REP(bool OK, int AssetID)
        {
            BO_Asset.ON_ASSET_REP -= HandleON_ASSET_REP;
            var intent = new Intent();
            intent.SetClass(this, typeof(MAIN_APP_SCREEN));
            StartActivity(intent);
            if (dialog != null)
            {
                dialog.Cancel();
            }
        }


        // Builds the alert on the activity's own context, not as a system alert. The callback runs
        // with true only when Continue is pressed; the dialog stays cancelable, so dismissing it
        // another way skips the callback.
        public void test(Action<bool> callback)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle(Android.Resource.String.DialogAlertTitle);
            builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            builder.SetMessage(Resource.String.Wrongpassword);
            builder.SetPositiveButton(Resource.String.CONTINUE, (sender, e) =>
            {
                callback(true);
                return;
            });
            builder.Show();
        }
    }
}
