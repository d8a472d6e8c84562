/*
 * Help activity that shows help text and lets the user send a typed help message. It also offers a
 * call button unless Util.IsMicronet is set. Load puts the layout into the MENU container, chooses
 * context menus and key wiring by whether a viewswitcher view exists, and marks the help menu item
 * current. For one specific customer ID it also reveals a test panel and subscribes to
 * IxsaRiaService.OnTripTest, whose callbacks update tracking status, speed and position on the UI
 * thread. The Close flag links ClickPhome and OnStop so that leaving for the dialer does not
 * finish this screen.
 */
using System;
using System.CodeDom;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;

using IxsaRia;

namespace ELRIZA
{
    /// <summary>
    /// Orientation and keyboard changes do not recreate the activity; OnConfigurationChanged reruns
    /// Load instead.
    /// </summary>
    [Activity(Label = "Help_screen", ConfigurationChanges = (ConfigChanges.KeyboardHidden | ConfigChanges.Orientation))]
    public class Help_screen : MENU
    {
        private ImageButton BT;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.Load();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            this.Load();
        }

        /// <summary>
        /// Close is true by default. ClickPhome clears it so that the next finishing stop skips
        /// Finish once, and OnStop then sets it back to true.
        /// </summary>
        private bool Close = true;

        private void Load()
        {
            OnKeyDownF -= HandleOnKeyDownF;

            var myView = Android.Views.View.Inflate(this, Resource.Layout.Help_screen, null) as ViewGroup;
            (FindViewById<ViewSwitcher>(Resource.Id.view)).AddView(myView);

            BT = FindViewById<ImageButton>(Resource.Id.imageButton3);
            LoadMenu(Resource.Layout.menu);

            if (FindViewById<ViewSwitcher>(Resource.Id.viewswitcher) == null)
            {
                LoadMenuContext1(Resource.Layout.menu_context_help);
                LoadMenuContext2(Resource.Layout.menu_context_help2);

                OnKeyDownF += HandleOnKeyDownF;
                // The back button returns to MAIN_APP_SCREEN and finishes this screen.
                FindViewById<Button>(Resource.Id.btBack).Click += HandleClick;
            }
            else
            {
                LoadMenuContext(Resource.Layout.menu_help_context);
            }

            // On IsMicronet devices the home button loses its text and drawables and gets no click
            // handler. F1's PerformClick on it then triggers no navigation.
            if (Util.IsMicronet)
            {
                FindViewById<Button>(Resource.Id.btHome).Text = "";
                FindViewById<Button>(Resource.Id.btHome).SetCompoundDrawables(null, null, null, null);
            }
            else
            {
                FindViewById<Button>(Resource.Id.btHome).Click += ClickPhome;
            }

            FindViewById<Button>(Resource.Id.btOK).Click += ClickMessage;

            FindViewById<TextView>(Resource.Id.textView1).SetText(Resource.String.help_text);

            this.SetCurrentMenu(Resource.Id.menu_help);


            // The device's customer ID is upper-cased before the comparison, so a stored value in
            // lower or mixed case still matches.
            if (MVC.BO.BO_Device.GetCurrent().CustomerID.ToUpper() == "BD7577B6-4977-4FEE-897B-D42A55ACBBF7")
            {
                LinearLayout test = FindViewById<LinearLayout>(Resource.Id.linearLayout_test);
                test.Visibility = ViewStates.Visible;

                FindViewById<TextView>(Resource.Id.textView_trackinstatus).Text = "Tracking status " + MVC.BO.BO_User.GetCurrent().TrackProfile.ToString();
                FindViewById<TextView>(Resource.Id.textView_speed).Text = "";
                FindViewById<TextView>(Resource.Id.textView_lat).Text = "";
                FindViewById<TextView>(Resource.Id.textView_long).Text = "";

                IxsaRiaService.TripTest tripTest = null;
                if (tripTest == null)
                {
                    // Every view update is posted through RunOnUiThread, so it runs on the UI
                    // thread whichever thread raises the callback.
                    tripTest = new IxsaRiaService.TripTest((speed, Lat, Long, Status) =>
                    {
                        RunOnUiThread(() =>
                        {
                            FindViewById<TextView>(Resource.Id.textView_trackinstatus).Text = "Tracking status " + MVC.BO.BO_User.GetCurrent().TrackProfile.ToString() + " isTracking " + Status;
                            FindViewById<TextView>(Resource.Id.textView_speed).Text = "Speed " + speed.ToString();
                            FindViewById<TextView>(Resource.Id.textView_lat).Text = "Lat " + Lat.ToString();
                            FindViewById<TextView>(Resource.Id.textView_long).Text = "Long " + Long.ToString();
                        });
                    });
                }

                IxsaRiaService.OnTripTest += tripTest;
            }

            // The soft keyboard stays hidden when the screen opens. When it is shown, the window
            // pans rather than resizes.
            this.Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateAlwaysHidden);
        }

        void HandleClick(object sender, EventArgs e)
        {
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(MAIN_APP_SCREEN));
            StartActivity(U);
            this.Finish();
        }

        /// <summary>
        /// F1, F7 and F6 press the home, send and back buttons, so keys and touch share the same
        /// handlers.
        /// </summary>
        private void HandleOnKeyDownF(Android.Views.Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    this.FindViewById<Button>(Resource.Id.btHome).PerformClick();
                    break;
                case Keycode.F7:
                    this.FindViewById<Button>(Resource.Id.btOK).PerformClick();
                    break;
                case Keycode.F6:
                    this.FindViewById<Button>(Resource.Id.btBack).PerformClick();
                    break;
                default:
                    break;
            }
        }

        protected override void
        OnStop()
        {
            Android.OS.PowerManager pm = Android.OS.PowerManager.FromContext(this);
            base.OnStop();
            if (pm.IsScreenOn)
            {
                if (this.IsFinishing)
                {
                    // Finish is skipped once after ClickPhome, so the screen is still there when
                    // the call ends.
                    if (Close)
                        this.Finish();
                    Close = true;
                }
            }
        }

        private void MENU_CLICK(object sender, EventArgs e)
        {
            this.ShowMenu();
        }

        private void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            this.Toggle();
        }

        /// <summary>
        /// Close is cleared before the call starts, so the stop caused by the dialer coming forward
        /// does not finish this screen. ACTION_CALL dials straight away rather than opening the
        /// dialer for confirmation.
        /// </summary>
        private void ClickPhome(object sender, EventArgs e)
        {
            Close = false;
            HideContextMenu();
            var callIntent = new Intent(Intent.ActionCall);
            callIntent.SetData(Android.Net.Uri.Parse("tel:+441134960000"));
            StartActivity(callIntent);
        }

        /// <summary>
        /// The edit text is sent as-is, empty or not. The screen then returns to MAIN_APP_SCREEN.
        /// </summary>
        private void ClickMessage(object sender, EventArgs e)
        {
            HideContextMenu();

            MVC.BO.BO_Message_Out.SendHelpMessage(FindViewById<EditText>(Resource.Id.editText1).Text);
            
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(MAIN_APP_SCREEN));
            StartActivity(U);
            this.Finish();
        }




    }
}
