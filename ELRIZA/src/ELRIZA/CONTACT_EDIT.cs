/*
 * Lets the user edit a job's contact address (street, town, postcode and extra line), stores it
 * locally and sends it to a server. Load inflates the form into a ViewSwitcher, wires the menu
 * handlers for whichever menu layout is present, reads the job id from the intent and fills the
 * fields through LoadData. SaveJob runs only when the GPS helper has a latitude. It writes the
 * fields and current coordinates into the job, saves it, and posts a serialized BO_CONTACT_DETAILS
 * on a background task. The reply is shown in a dialog on the UI thread, and each send-result
 * dialog's OK returns to JOB_DETAILSL with the same JOB and FILTER extras.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;
using ELRIZA.MVC.BO;
using ELRIZA.MVC;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace ELRIZA
{
    /// <summary>
    /// Because rotation and screen-size changes are declared here, Android does not recreate the
    /// activity on those changes; it calls OnConfigurationChanged, which runs Load again on the
    /// same instance.
    /// </summary>
    [Activity(Label = "JOB_RESULT", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class CONTACT_EDIT : MENU
    {
        /// <summary>
        /// Taken from the "JOB" intent extra, which defaults to 0 when the extra is absent.
        /// </summary>
        int JOB_ID;
        ImageButton BT;
        /// <summary>
        /// Filled by LoadData and refetched by SaveJob when a GPS fix exists; WorkSheet reads
        /// JobWorksheet, JobStatus and ID from it.
        /// </summary>
        BO_Job J;
        /// <summary>
        /// The most recently inflated form; it is null only on the first Load, which is how later
        /// Loads know there are typed values to carry over.
        /// </summary>
        View CONTENT_VIEW;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Load();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }

        private void Load()
        {
            // Load runs again on every configuration change, so the MENU events are unsubscribed
            // first to keep each handler from being attached more than once.
            OnKeyDownF -= new MENU.KeyDownF(HandleOnKeyDownF);
            OnMenuBtClick -= new MENU.MENU_BT_CLICK(HandleOnMenuBtClick);
            OnBtPressedMenu -= new MENU.BTPRESSED(HandleOnBtPressedMenu);

            View v = View.Inflate(this, Resource.Layout.CONTACT_EDIT, null);

            ViewGroup rl = FindViewById<ViewSwitcher>(Resource.Id.ViewSwitcher1);
            // Reads the four address fields in the order street, town, postcode, extra, matching
            // LoadData and SaveJob.
            int[] ids = { Resource.Id.CONTACT_ADDRESS1_VALUE, Resource.Id.CONTACT_ADDRESS2_VALUE, Resource.Id.CONTACT_ADDRESS3_VALUE, Resource.Id.CONTACT_ADDRESS4_VALUE };
            string[] kept = null;
            // Copies the text from the previous form before it is replaced, so unsaved edits
            // survive a rotation; otherwise LoadData would reset the fields to the stored job
            // values.
            if (CONTENT_VIEW != null)
            {
                kept = new string[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                    kept[i] = CONTENT_VIEW.FindViewById<TextView>(ids[i]).Text;
            }
            rl.AddView(v);
            CONTENT_VIEW = v;

            BT = FindViewById<ImageButton>(Resource.Id.BT3);

            LoadMenu(Resource.Layout.MENU);

            // The presence of ViewSwitcher2 picks the menu variant. Without it, two context menus,
            // the F-key handler and the MENU_BT1/MENU_BT2 buttons are used; with it, the main
            // buttons get images and the MENU click events are used.
            if (FindViewById<ViewSwitcher>(Resource.Id.ViewSwitcher2) == null)
            {
                LoadMenuContext1(Resource.Layout.MENU_CONTEXT1);
                LoadMenuContext2(Resource.Layout.MENU_CONTEXT2);
                OnKeyDownF += new MENU.KeyDownF(HandleOnKeyDownF);

                FindViewById<Button>(Resource.Id.MENU_BT1).Click += HandleClick;
                FindViewById<Button>(Resource.Id.MENU_BT2).Click += HandleClick1;
            }
            else
            {
                SetMainButtonImage(Resource.Drawable.R_J);
                SetMainMenuButtonImage(Resource.Drawable.R_S);
                OnMenuBtClick += new MENU.MENU_BT_CLICK(HandleOnMenuBtClick);
                OnBtPressedMenu += new MENU.BTPRESSED(HandleOnBtPressedMenu);
                LoadMenuContext(Resource.Layout.MENU_CONTEXT);
            }
            JOB_ID = this.Intent.GetIntExtra("JOB", 0);
            // LoadData fills the fields from the stored job first, and the kept values then
            // overwrite them. For example, a street typed but not saved before a rotation is
            // restored over the stored street.
            LoadData();
            if (kept != null)
                for (int i = 0; i < ids.Length; i++)
                    FindViewById<TextView>(ids[i]).Text = kept[i];
            // AdjustPan pans the window instead of resizing it when the keyboard opens, and
            // StateAlwaysHidden keeps the keyboard closed on entry.
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateAlwaysHidden);
        }

        /// <summary>
        /// Button adapters route to the same actions as the F-keys, so the two menu variants behave
        /// alike.
        /// </summary>
        void HandleClick1(object sender, EventArgs e)
        {
            HandleOnBtPressedMenu();
        }

        void HandleClick(object sender, EventArgs e)
        {
            HandleOnMenuBtClick();
        }

        /// <summary>
        /// F1 leaves without saving and F7 saves; any other key is ignored.
        /// </summary>
        void HandleOnKeyDownF(Android.Views.Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    HandleOnMenuBtClick();
                    break;
                case Keycode.F7:
                    HandleOnBtPressedMenu();
                    break;

            }
        }

        void HandleOnBtPressedMenu()
        {
            SaveJob();

        }

        /// <summary>
        /// Returns to the job details screen with this job id and forwards the FILTER extra
        /// (default 0). Finish drops this screen so Back does not return to the form.
        /// </summary>
        void HandleOnMenuBtClick()
        {

            Intent step = new Intent();
            step.SetClass(this, typeof(JOB_DETAILSL));
            step.PutExtra("JOB", JOB_ID);
            step.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
            StartActivity(step);
            Finish();
        }

        protected override void OnStop()
        {
            // The PowerManager is obtained before base.OnStop, and Finish is called again only
            // when the screen is on and the activity is already finishing.
            PowerManager pm = (PowerManager)PowerManager.FromContext(this);
            base.OnStop();

            if (pm.IsScreenOn && this.IsFinishing)
                Finish();
        }

        void Back(object sender, EventArgs e)
        {
           HideContextMenu();

        }

        void Ok(object sender, EventArgs e)
        {
            HideContextMenu();

        }

        /// <summary>
        /// SaveJob only starts the send, because the network call is asynchronous, so this method
        /// continues before any reply arrives. With a non-empty worksheet, the screen always
        /// finishes, and the worksheet list opens only when status is 4 or more. For example,
        /// status 3 finishes without opening it, and an empty worksheet keeps the form open.
        /// </summary>
        void WorkSheet(object sender, EventArgs e)
        {
            SaveJob();

            if (J.JobWorksheet != "")
            {
                if (J.JobStatus >= 4)
                {
                    HideContextMenu();
                    Intent tasklist = new Intent();
                    tasklist.SetClass(this, typeof(JOB_WORKSHEET_LIST));
                    tasklist.PutExtra("JOB", J.ID);
                    StartActivity(tasklist);
                }
                Finish();
            }
        }
        

        /// <summary>
        /// Null contact fields are shown as empty strings, so a job with no stored town shows a
        /// blank town field.
        /// </summary>
        void LoadData()
        {
            J = BO_Job.GetByID(JOB_ID);

            FindViewById<TextView>(Resource.Id.CONTACT_ADDRESS1_VALUE).Text = J.JobContact_ContactStreet == null ? "" : J.JobContact_ContactStreet;
            FindViewById<TextView>(Resource.Id.CONTACT_ADDRESS2_VALUE).Text = J.JobContact_ContactTown == null ? "" : J.JobContact_ContactTown;
            FindViewById<TextView>(Resource.Id.CONTACT_ADDRESS3_VALUE).Text = J.JobContact_ContactPostCode == null ? "" : J.JobContact_ContactPostCode;
            FindViewById<TextView>(Resource.Id.CONTACT_ADDRESS4_VALUE).Text = J.JobContact_ContactExtr == null ? "" : J.JobContact_ContactExtr;
        }

        void SaveJob()
        {
            // Nothing is saved or sent without a current latitude; that case only shows the notice
            // in the else branch.
            if (GpsHelper.CurLatitude != null)
            {
                // Refetches the job so the edit is applied to the currently stored record rather
                // than the instance loaded when the form opened.
                J = BO_Job.GetByID(JOB_ID);
                J.JobContact_ContactCenter_Latitude = GpsHelper.CurLatitude;
                J.JobContact_ContactCenter_Longitude = GpsHelper.CurLongitude;

                J.JobContact_ContactStreet = FindViewById<TextView>(Resource.Id.CONTACT_ADDRESS1_VALUE).Text;
                J.JobContact_ContactTown = FindViewById<TextView>(Resource.Id.CONTACT_ADDRESS2_VALUE).Text;
                J.JobContact_ContactPostCode = FindViewById<TextView>(Resource.Id.CONTACT_ADDRESS3_VALUE).Text;
                J.JobContact_ContactExtr = FindViewById<TextView>(Resource.Id.CONTACT_ADDRESS4_VALUE).Text;
                // The local save happens before the send, so the local job keeps the edit even
                // when the server call fails.
                J.Save();

                BO_CONTACT_DETAILS o = new BO_CONTACT_DETAILS();
                o._CONTACT_ID = J.JobContactId;
                o._NAME = J.JobContact_ContactName;
                o._EXTRA = J.JobContact_ContactExtr;
                o._STREET = J.JobContact_ContactStreet;
                o._TOWN = J.JobContact_ContactTown;
                o._POSTCODE = J.JobContact_ContactPostCode;
                o._LATITUDE = J.JobContact_ContactCenter_Latitude;
                o._LONGITUDE = J.JobContact_ContactCenter_Longitude;

                BO_Outbox Out1 = new BO_Outbox();
                // The same message type goes into the outbox record and into the M query parameter
                // below.
                Out1.MessageType = "UPDATECONTACT";
                
                Out1.JSON = JsonConvert.SerializeObject(o);

                string u = BO_Outbox.Server;


                // The query carries customer id (C), device id (D), user id (R), message type (M)
                // and O=0, giving for example Server + "?C=…&D=…&R=…&M=UPDATECONTACT&O=0".
                string url = string.Format(u + "?C={0}&D={1}&R={2}&M={3}&O={4}", BO_Device.GetCurrent().CustomerID, BO_Device.GetCurrent().DeviceID, BO_User.GetCurrent().User_ID, Out1.MessageType, 0);
                // The send runs off the UI thread, and the reply handling is posted back with
                // RunOnUiThread because dialogs must be built there.
                System.Threading.Tasks.Task.Run(() =>
                {
                string res = BO_Outbox.SendData(url, Out1);
                RunOnUiThread(() =>
                {

                // SendData returns "ERROR" on a communication failure; any other reply is parsed
                // as JSON. Only the Status values "Ok" and "Error" show a dialog, and any other
                // status shows nothing.
                if (res != "ERROR")
                {
                    JObject TestReply = JObject.Parse(res);
                    if ((string)TestReply["Status"] == "Ok")
                    {
                        //Everthing is good!
                        Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                        alert.SetTitle(Resource.String.Title);
                        alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                        alert.SetMessage(Resource.String.UPDATE_OSA_OK);
                        // Closing the success dialog returns to the job details with the same JOB
                        // and FILTER extras as HandleOnMenuBtClick.
                        alert.SetPositiveButton(Resource.String.OK, (sender, e) =>
                        {
                            Intent step = new Intent();
                            step.SetClass(this, typeof(JOB_DETAILSL));
                            step.PutExtra("JOB", JOB_ID);
                            step.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                            StartActivity(step);
                            Finish();
                        });

                        alert.Show();
                    }
                    else if ((string)TestReply["Status"] == "Error")
                    {
                        // "misc_noRight" gets the rights message; every other error code falls to
                        // the generic error message.
                        switch ((string)TestReply["Error"])
                        {
                            case "misc_noRight":
                                //No Right
                                Android.App.AlertDialog.Builder alert1 = new Android.App.AlertDialog.Builder(this);
                                alert1.SetTitle(Resource.String.Title);
                                alert1.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                                alert1.SetMessage(Resource.String.UPDATE_OSA_FAILED_RIGHTS);
                                alert1.SetPositiveButton(Resource.String.OK, (sender, e) =>
                                {
                                    Intent step = new Intent();
                                    step.SetClass(this, typeof(JOB_DETAILSL));
                                    step.PutExtra("JOB", JOB_ID);
                                    step.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                                    StartActivity(step);
                                    Finish();
                                });

                                alert1.Show();
                                break;

                            default:
                                //Unknown Error
                                Android.App.AlertDialog.Builder alert2 = new Android.App.AlertDialog.Builder(this);
                                alert2.SetTitle(Resource.String.Title);
                                alert2.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                                alert2.SetMessage(Resource.String.UPDATE_OSA_FAILED_ERROR);
                                alert2.SetPositiveButton(Resource.String.OK, (sender, e) =>
                                {
                                    Intent step = new Intent();
                                    step.SetClass(this, typeof(JOB_DETAILSL));
                                    step.PutExtra("JOB", JOB_ID);
                                    step.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                                    StartActivity(step);
                                    Finish();
                                });

                                alert2.Show();
                                break;
                        }
                    }
                }
                else
                {
                    Android.App.AlertDialog.Builder alert3 = new Android.App.AlertDialog.Builder(this);
                    alert3.SetTitle(Resource.String.Title);
                    alert3.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                    alert3.SetMessage(Resource.String.UPDATE_OSA_FAILED_COMMUNICATION);
                    alert3.SetPositiveButton(Resource.String.OK, (sender, e) =>
                    {
                        Intent step = new Intent();
                        step.SetClass(this, typeof(JOB_DETAILSL));
                        step.PutExtra("JOB", JOB_ID);
                        step.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                        StartActivity(step);
                        Finish();
                    });

                    alert3.Show();
                    // savepos is called only on the communication-failure path, after the dialog
                    // has been shown.
                    J.savepos();
                }
                });
                });
            }
            else
            {
                // Without a fix the job is not saved, and the dialog's OK handler only closes it,
                // leaving the user on the form.
                Android.App.AlertDialog.Builder alert4 = new Android.App.AlertDialog.Builder(this);
                alert4.SetTitle(Resource.String.Title);
                alert4.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                alert4.SetMessage(Resource.String.GPS_WAP_CLOCK_ON);
                alert4.SetPositiveButton(Resource.String.OK, (sender, e) =>
                {
                    return;
                });

                alert4.Show();
            }
        }
    }
}
