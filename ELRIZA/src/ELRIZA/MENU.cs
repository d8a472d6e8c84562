/*
 * Serves as the base screen for the app's activities, with a sliding side menu, a header with date
 * and battery icon, and menu buttons that each open another screen and then close the current one.
 * Subclasses call LoadMenu, or LoadMenuContext2 after swapping the menu layout, to attach the
 * shared click handlers, which pass through timesheet and vehicle-check gates before navigating.
 * Keys, the Back key and the header buttons call the same handlers, or whatever a subclass
 * subscribed to OnKeyDownF, OnMenuBtClick or OnBtPressedMenu. The battery receiver MrBat1 and the
 * unhandled-exception reporter are attached in OnCreate and detached in OnStop. NBMES is shared by
 * the job and message alerts so that only one of them is shown at a time.
 */
using System;

using System.Net.NetworkInformation;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

using SlidingMenuSharp;
using SlidingMenuSharp.App;

using ELRIZA.MVC.SQL;
using ELRIZA.MVC.BO;
using ELRIZA.MVC;

using Newtonsoft.Json;

using Android.Graphics.Drawables;
using Android.Support.V4.App;
using com.alk.sdk;

namespace ELRIZA
{
    /// <summary>
    /// Declaring these configuration changes keeps Android from recreating the activity on rotation
    /// or keyboard changes, so OnConfigurationChanged is called instead and rebuilds the views
    /// itself.
    /// </summary>
    [Activity(Label = "Menu",ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation|Android.Content.PM.ConfigChanges.KeyboardHidden|Android.Content.PM.ConfigChanges.ScreenSize)]			
	public class MENU : SlidingActivity
	{
        /// <summary>
        /// Header menu button; when it is non-null, the layout has the sliding header, and each
        /// menu click handler calls Toggle to close the menu before it acts.
        /// </summary>
        ImageButton BT = null;
        /// <summary>
        /// Set to true by the first OnStart, and reset to false by OnPause only when the screen is
        /// off; OnStart reads it to choose between staying and redirecting to the main screen.
        /// </summary>
        public bool IsMenuLoad=false;
        
        /// <summary>
        /// Flag of 0 or 1: the job and message handlers show an alert only while it is 0, set it to
        /// 1 when the alert is built, and the alert's OK button sets it back to 0.
        /// </summary>
        int NBMES = 0;

        /// <summary>
        /// Signature for OnBtPressed and OnBtPressedMenu, which carry no data.
        /// </summary>
        public delegate void BTPRESSED();
        /// <summary>
        /// Signature for forwarding a key to a subscriber, after the volume keys may have been
        /// turned into function keys.
        /// </summary>
        public delegate void KeyDownF(Keycode keycode);
        /// <summary>
        /// When anything is subscribed, OnKeyDown forwards keys here and skips the built-in
        /// function-key to button mapping.
        /// </summary>
        public event KeyDownF OnKeyDownF;

        /// <summary>
        /// Signature for OnMenuBtClick, which replaces both the header button action and the Back
        /// key action when set.
        /// </summary>
        public delegate void MENU_BT_CLICK();



        /// <summary>
        /// Fixes the orientation, builds the sliding layout and header, then attaches the battery
        /// receiver and exception reporter and queues three serial messages.
        /// </summary>
        protected override void OnCreate (Bundle bundle)
		{
            // The orientation setting is skipped on devices whose manufacturer name contains the
            // checked string, so they keep the system's orientation.
            if (!Android.OS.Build.Manufacturer.ToUpper().Contains("MICRONET"))
            {

                // Stored values 0 and 1 both mean portrait, 2 means landscape and 3 means reverse
                // landscape; any other value leaves RequestedOrientation unchanged.
                if (BO_Device.GetCurrent().DeivceOrientation == 1 | BO_Device.GetCurrent().DeivceOrientation == 0)
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
                }

                if (BO_Device.GetCurrent().DeivceOrientation == 2)
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;

                }

                if (BO_Device.GetCurrent().DeivceOrientation == 3)
                {
                    RequestedOrientation = Android.Content.PM.ScreenOrientation.ReverseLandscape;

                }
            }
            // The orientation is requested before base.OnCreate, so it applies before the layout
            // is built.
            base.OnCreate (bundle);

            // Fullscreen touch mode lets a swipe anywhere on the content open the behind view; the
            // behind offset is taken from the shadow width dimension.
            this.SlidingMenu.TouchModeAbove = SlidingMenuSharp.TouchMode.Fullscreen;
            this.SlidingMenu.BehindOffsetRes = Resource.Dimension.shadow_width;

            // The front content and the behind menu are two separate layouts; every FindViewById
            // below searches both.
            SetContentView(Resource.Layout.MenuSlide);
            SetBehindContentView(Resource.Layout.activity_menu);


            // A layout without the header sub switcher gets no context area, so sliding is turned
            // off entirely for that screen.
            if (FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB) != null)
            {
                FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB).Visibility = ViewStates.Gone;
            }
            else
            {
                SlidingMenu.IsSlidingEnabled = false;
            }


            // The header button is kept in BT, because the click handlers test it to decide
            // whether to call Toggle.
            BT = FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT);

            if (BT != null)
            {
                FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT).Click += MENU_CLICK;
                FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT_MENU).Click += MENU_MENU_CLICK;

            }


            // The context menu button stays invisible until LoadMenuContext puts content in the
            // header sub area.
            if (FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB) != null)
            {
                FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT_MENU).Visibility = ViewStates.Invisible;

                FindViewById<TextView>(Resource.Id.APP_LABEL_NAME).Typeface = Util.GetTypeFace(FindViewById<LinearLayout>(Resource.Id.activity_menu));
                FindViewById<TextView>(Resource.Id.val_DisplayDate_Date).Typeface = Util.GetTypeFace(FindViewById<LinearLayout>(Resource.Id.activity_menu));

                FindViewById<TextView>(Resource.Id.val_DisplayDate_Day).Typeface = Util.GetTypeFace(FindViewById<LinearLayout>(Resource.Id.activity_menu));
                // Shows the two-digit day of the month, with the abbreviated month and year in the
                // second field, using the current culture and the local clock.
                FindViewById<TextView>(Resource.Id.val_DisplayDate_Date).Text = DateTime.Now.ToString("dd");
                FindViewById<TextView>(Resource.Id.val_DisplayDate_Day).Text = DateTime.Now.ToString("MMM. yyyy");
            }

            // SetSoftInputMode replaces the whole mode, so the AdjustNothing call that follows is
            // the setting that stays in effect.
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateAlwaysHidden);

            Window.SetSoftInputMode(SoftInput.AdjustNothing);


            // Subscribed here once per creation and removed in OnStop; OnRestart does not
            // subscribe again.
            AndroidEnvironment.UnhandledExceptionRaiser +=  HandleUnhandledExceptionRaiser;
          
            // The battery receiver draws into the header's battery image; screens that also show
            // text set DDD.BatLevel themselves.
            DDD = new MrBat1();
            DDD.Bat = FindViewById<ImageView>(Resource.Id.MENU_HEADER_BT_BATTERY);
            // The receiver is registered here, unregistered in OnStop and registered again in
            // OnRestart.
            RegisterReceiver(DDD, new IntentFilter(Intent.ActionBatteryChanged));

            // Queues three serial messages in order; the third passes true as the second argument,
            // unlike the first two, and the second appends the current user's ID.
            SerialHelper.CreateMessage("ATS128=127", false);
            SerialHelper.CreateMessage("AT$APP PARAM 2560,6," + BO_User.GetCurrent().User_ID, false);
            SerialHelper.CreateMessage("AT", true);
        }

        /// <summary>
        /// Reports any unhandled Android exception to the server: the query names the customer,
        /// device and user, and the body is a JSON SendError holding the message and stack trace.
        /// </summary>
        private void HandleUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            var URLCall = BO_Outbox.Server + "?M=Error&C=" + BO_Device.GetCurrent().CustomerID + "&D=" + BO_Device.GetCurrent().DeviceID+"&R="+BO_User.GetCurrent().User_ID;


            SendError S = new  SendError();
            S.Action = e.Exception.Message;
            // Priority is always 1 for errors reported this way.
            S.Priority = 1;
            S.Error = e.Exception.StackTrace;

            // The JSON body and the URL are handed to ServerHelper.GetData; nothing here sets
            // e.Handled.
            ServerHelper.GetData(URLCall,JsonConvert.SerializeObject(S));
        }

        void HandleUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Console.WriteLine("HHHHH" +e.ToString());
        }


        /// <summary>
        /// When the screen is off at pause time, IsMenuLoad is cleared, so the next OnStart keeps
        /// this screen instead of jumping to the main screen.
        /// </summary>
        protected override void OnPause()
		{
			base.OnPause ();

            PowerManager pM = PowerManager.FromContext(this);

            if (!pM.IsScreenOn)
            {
                IsMenuLoad = false;
            }

		}


        /// <summary>
        /// The battery receiver is unregistered in OnStop, so it must be registered again when the
        /// activity comes back.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();

            RegisterReceiver(DDD, new IntentFilter(Intent.ActionBatteryChanged));
        }


        /// <summary>
        /// Decides whether a returning screen stays or gives way to the main screen.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();


            // First start of this instance: mark it loaded and stay. For example, if the user
            // leaves with the screen on, the flag is still true on return and the screen is
            // replaced; if the screen turned off, OnPause cleared the flag and the screen stays.
            if (!IsMenuLoad)
            {
                IsMenuLoad = true;
                return;
            }


            // GetType returns the concrete subclass, so this compares the running screen's full
            // name; the main screen never redirects to itself.
            if (this.GetType().ToString()!="ELRIZA.MAIN_APP_SCREEN")
            {
                                  
                Intent f = new Intent();
                f.SetClass(this, typeof(MAIN_APP_SCREEN));
                StartActivity(f);
                Finish();
            }


        }


       

        /// <summary>
        /// Unregistering throws when the receiver is not registered, so the failure is swallowed to
        /// keep OnStop running through to base.OnStop.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                UnregisterReceiver(DDD);
            }
            catch
            {


            }

            base.OnStop();

            // From here until the next OnCreate, unhandled exceptions are no longer reported by
            // this screen.
            AndroidEnvironment.UnhandledExceptionRaiser -= HandleUnhandledExceptionRaiser;

            
        }

        
        /// <summary>
        /// Shows a job alert unless another alert is open or the job's type is silent; State 1 is
        /// treated as a new job, and any other value as a change.
        /// </summary>
        private void HandleOnJobChanged(BO_Job J, int State)

        {
            if (J != null && NBMES == 0)
            {
                // The job type is looked up by the job's label text; the result is read without a
                // null check.
                BO_JobTYpe JT = BO_JobTYpe.GetByLabel(J.JobType);

                // A silent job type skips both the alert and the status record below.
                if (!JT.Silent)
                {

                    RunOnUiThread(() =>
                    {

                        // Set on the UI thread when the dialog is built, and reset only by the OK
                        // button.
                        NBMES = 1;

                        AlertDialog.Builder MESSAGE_ALET = new AlertDialog.Builder(this);

                        if (State == 1)
                        {
                            MESSAGE_ALET.SetTitle(Resource.String.txt_confirmation_New_Job);

                            // A new job also queues a JOBSTATUS outbox entry with status 6, the
                            // current UTC time and the last GPS fix, before the alert is shown.
                            BO_JOB_STATUS S = new BO_JOB_STATUS() { _ID = J.JobId, _STATUSDATE = DateTime.Now.ToUniversalTime(), _STATUS = 6, _LATITUDE = GpsHelper.CurLatitude, _LONGITUDE = GpsHelper.CurLongitude };

                            new BO_Outbox() { MessageType = "JOBSTATUS", JSON = JsonConvert.SerializeObject(S) }.Save();


                        }
                        else
                        {
                            MESSAGE_ALET.SetTitle(Resource.String.txt_confirmation_Job_Changed);                        
                        }

                        MESSAGE_ALET.SetIcon(Android.Resource.Drawable.IcDialogInfo);


                        // Three lines: contact name, job type, then the start converted to local
                        // time followed by the duration, such as "( 30 Min )".
                        MESSAGE_ALET.SetMessage(J.JobContact_ContactName + System.Environment.NewLine + J.JobType + System.Environment.NewLine + J.JobStart.ToLocalTime().ToString() + "( " + J.JobDurationMinute + " Min )");



                        MESSAGE_ALET.SetPositiveButton(Resource.String.BTN_OK, delegate { NBMES=0; });

                        // The dialog cannot be cancelled, so OK is the only way to close it, and
                        // the only way NBMES gets back to 0.
                        MESSAGE_ALET.SetCancelable(false);

                        MESSAGE_ALET.Show();


                    });


                }
            }
        }


        /// <summary>
        /// Same one-at-a-time rule as the job alert, showing the sender, subject and body of an
        /// incoming message.
        /// </summary>
        private void HandleOnMessageChanged(BO_Message_In J)

        {
            if (J != null && NBMES == 0)
            {


                RunOnUiThread(() =>
                {

                    AlertDialog.Builder MESSAGE_ALET = new AlertDialog.Builder(this);

                    MESSAGE_ALET.SetTitle(Resource.String.txt_confirmation_New_Message);

                    NBMES = 1 ;

                    MESSAGE_ALET.SetIcon(Android.Resource.Drawable.IcDialogInfo);


                    MESSAGE_ALET.SetMessage(J.Sender + System.Environment.NewLine + J.Subject + System.Environment.NewLine + J.Message);


                    // Clearing NBMES here lets the next job or message alert through.
                    MESSAGE_ALET.SetPositiveButton(Resource.String.BTN_OK, delegate {
                        NBMES = 0;
                    });

                    MESSAGE_ALET.SetCancelable(false);

                    MESSAGE_ALET.Show();


                });

                
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {



            return base.OnTouchEvent(e);
        }

        /// <summary>
        /// Because of the declared configuration changes the activity is not recreated, so the
        /// layouts are set again here and the header setup from OnCreate is repeated on the new
        /// views.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged (newConfig);


            // SetContentView replaces every view, so handlers attached to the old buttons are gone
            // and are attached again below.
            SetContentView(Resource.Layout.MenuSlide);
            SetBehindContentView(Resource.Layout.activity_menu);


            if (FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB) != null)
            {
                FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB).Visibility = ViewStates.Gone;
            }
            else
            {
                SlidingMenu.IsSlidingEnabled = false;
            }


            BT = FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT);

            if (BT != null)
            {
                FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT).Click += MENU_CLICK;
                FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT_MENU).Click += MENU_MENU_CLICK;

            }


            if (FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB) != null)
            {
                FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT_MENU).Visibility = ViewStates.Invisible;

                FindViewById<TextView>(Resource.Id.APP_LABEL_NAME).Typeface = Util.GetTypeFace(FindViewById<LinearLayout>(Resource.Id.activity_menu));
                FindViewById<TextView>(Resource.Id.val_DisplayDate_Date).Typeface = Util.GetTypeFace(FindViewById<LinearLayout>(Resource.Id.activity_menu));

                FindViewById<TextView>(Resource.Id.val_DisplayDate_Day).Typeface = Util.GetTypeFace(FindViewById<LinearLayout>(Resource.Id.activity_menu));
                FindViewById<TextView>(Resource.Id.val_DisplayDate_Date).Text = DateTime.Now.ToString("dd");
                FindViewById<TextView>(Resource.Id.val_DisplayDate_Day).Text = DateTime.Now.ToString("MMM. yyyy");
            }
        }



        /// <summary>
        /// Replaces the header button icon with the given drawable resource; a missing button or
        /// bad resource is ignored.
        /// </summary>
        public void SetMainButtonImage(int ImgID)
        {
            try
            {
                ((ImageView)FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT)).SetImageResource (ImgID);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Same as SetMainButtonImage, but for the header's context menu button.
        /// </summary>
        public void SetMainMenuButtonImage(int ImgID)
        {
            try
            {


                ((ImageView)FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT_MENU)).SetImageResource(ImgID);



            }
            catch
            {

            }


        }



        /// <summary>
        /// Routes hardware keys: to the OnKeyDownF subscriber if present, otherwise to matching
        /// menu buttons; Back is always consumed here.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // With a subscriber, VolumeUp and VolumeDown become F5 and F6 only when
            // Util.IsMicronet is true; on other devices the volume keys are not forwarded at all.
            if (OnKeyDownF != null && keyCode == Keycode.VolumeUp)
            {
                if (Util.IsMicronet)
                {
                    OnKeyDownF(Keycode.F5);
                }
            }
            else if (OnKeyDownF != null && keyCode == Keycode.VolumeDown)
            {
                if (Util.IsMicronet)
                {
                    OnKeyDownF(Keycode.F6);
                }
            }
            else if (OnKeyDownF != null)
            {
                // Any other key goes to the subscriber unchanged.
                OnKeyDownF(keyCode);
            }



            // Function keys map to menu buttons by clicking them, on screens without their own key
            // handler. A missing button is skipped, so each screen only reacts to keys its layout
            // provides.
            if (OnKeyDownF == null)
            switch (keyCode)
            {
                case Keycode.F1:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_ACTIVITY) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_ACTIVITY).PerformClick();
                        }
                        break;
                    }
                case Keycode.F2:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_CHECK) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_CHECK).PerformClick();
                        }
                        break;

                    }

                case Keycode.F3:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_EXPENCE) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_EXPENCE).PerformClick();
                        }
                        break;

                    }
                case Keycode.F4:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_DRIVER) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_DRIVER).PerformClick();
                        }
                        break;

                    }
                case Keycode.F5:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_HELP) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_HELP).PerformClick();
                        }
                        break;

                    }
                case Keycode.VolumeUp:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_HELP) != null)
                        {

                            if (Util.IsMicronet)
                            {

                                FindViewById<Button>(Resource.Id.MENU_BT_HELP).PerformClick();
                            }

                        }
                        break;

                    }

                case Keycode.F6:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_FILE) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_FILE).PerformClick();
                        }
                        break;

                    }
                case Keycode.VolumeDown:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_FILE) != null)
                        {
                            if (Util.IsMicronet)
                            {
                                FindViewById<Button>(Resource.Id.MENU_BT_FILE).PerformClick();
                            }
                        }
                        break;

                    }

                case Keycode.F7:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_JOB) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_JOB).PerformClick();
                        }
                        break;

                    }
                case Keycode.F8:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_GPS) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_GPS).PerformClick();
                        }
                        break;

                    }

                case Keycode.F9:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_PHONE) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_PHONE).PerformClick();
                        }
                        break;

                    }
                case Keycode.F10:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_MESSAGE) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_MESSAGE).PerformClick();
                        }
                        break;

                    }
                case Keycode.F11:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_LOGOFF) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_LOGOFF).PerformClick();
                        }
                        break;

                    }
                case Keycode.F12:
                    {

                        if (FindViewById<Button>(Resource.Id.MENU_BT_ENDSHIFT) != null)
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_ENDSHIFT).PerformClick();
                        }
                        break;

                    }

            }


            // Back runs whatever the other branches did, so a subscriber that handled another key
            // still sees its own Back behaviour chosen here.
            if (keyCode == Keycode.Back)
            {

                // A subscribed OnMenuBtClick takes over Back entirely, the same action as the
                // header button.
                if (OnMenuBtClick == null)
                {
                    // The worksheet list cancels through its own cancel button, which must exist
                    // in that layout since the lookup is not checked.
                    if (this.GetType().ToString()== "ELRIZA.JOB_WORKSHEET_LIST")
                    {
                        FindViewById<Button>(Resource.Id.JOBITEM_BT_CANCEL).PerformClick();
                    }
                    else if (this.GetType().ToString() == "ELRIZA.ACTIVITY_LIST")
                    {
                        Intent f = new Intent();
                        f.SetClass(this, typeof(MAIN_APP_SCREEN));
                        StartActivity(f);
                        Finish();
                    }
                    else
                    {

                        // For other screens, the back button's Tag decides: "BACK" goes to the
                        // main screen, any other non-null tag does nothing, and no tag clicks the
                        // button.
                        if (FindViewById<Button>(Resource.Id.MENU_BT_BACK) != null)
                        {
                            if (FindViewById<Button>(Resource.Id.MENU_BT_BACK).Tag != null)
                            {
                                if (FindViewById<Button>(Resource.Id.MENU_BT_BACK).Tag.ToString() == "BACK")
                                {
                                    Intent f = new Intent();
                                    f.SetClass(this, typeof(MAIN_APP_SCREEN));
                                    StartActivity(f);
                                    Finish();
                                }
                            }
                            else
                            {
                                FindViewById<Button>(Resource.Id.MENU_BT_BACK).PerformClick();

                            }
                        }
                    }
                }
                else
                {
                    OnMenuBtClick();
                }



                // Returning true stops the base class from closing the activity on Back; all other
                // keys fall through to base.OnKeyDown, including the mapped function keys.
                return true;

            }

            return base.OnKeyDown (keyCode, e);
        }

        private void HandleChildViewAdded(object sender, ViewGroup.ChildViewAddedEventArgs e)
        {

            
        }


         /// <summary>
         /// Forces a redraw of the header sub area; the cast fails when the layout has no such
         /// view.
         /// </summary>
         public void Inva()
        {
            ((ViewSwitcher)FindViewById(Resource.Id.MENU_HEADER_SUB)).Invalidate();
        }

      
            #region Bt Main
            /// <summary>
            /// Raised after ClickJob whatever it chose, and after ClickLogOff except on the branch
            /// that returns early.
            /// </summary>
            public event BTPRESSED OnBtPressed;


            /// <summary>
            /// Opens the vehicle-check flow: nothing happens for users with NOASSET set; otherwise
            /// the timesheet gate comes first, then a fixed asset goes straight to its responses,
            /// and no fixed asset shows the asset list.
            /// </summary>
            private void ClickCheck(object sender, EventArgs e)
			{
                if (BT != null)
                {
                    Toggle();

                }

                if (BO_User.GetCurrent().NOASSET == false)
                {

                    // When a timesheet is required and not started, the user only sees a dialog;
                    // the callback just writes the chosen value to the console.
                    if (BO_User.GetCurrent().FORCETIME == true && BO_Activity_User.IsTimeSheetStart() == false)
                    {
                        RunOnUiThread(() =>
                        {
                            test2(new Action<bool>((returnValue) =>
                            {
                                Console.WriteLine(returnValue);
                            }));
                        });
                    }
                    else if (BO_User.GetCurrent().FixedAssetID > 0 | BO_User.GetCurrent().FixedAssetID == -100)
                    {



                        // A fixed asset ID above 0, or exactly -100, is looked up; when no asset
                        // matches, the NO_FIXED_ASSET dialog is shown instead.
                        BO_Asset O = BO_Asset.GetByID(BO_User.GetCurrent().FixedAssetID);

                        if (O != null)
                        {
                            BO_ASSET_DEFECT_HEADER H = BO_ASSET_DEFECT_HEADER.GetCurrent(BO_User.GetCurrent().FixedAssetID);




                            // The asset ID goes to the response list as the "ASSET" extra, and
                            // this screen is finished so only the new one stays.
                            Intent f = new Intent();
                            f.SetClass(this, typeof(ASSET_RESPONSE_LIST));
                            f.PutExtra("ASSET", BO_User.GetCurrent().FixedAssetID);
                            StartActivity(f);

                            Finish();
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                test6(new Action<bool>((returnValue) =>
                                {
                                    Console.WriteLine(returnValue);
                                }));
                            });
                        }
                    }
                    else
                    {
                        Intent f = new Intent();
                        f.SetClass(this, typeof(ASSET_LIST));
                        StartActivity(f);

                        Finish();
                    }
                }
             




            }

         


          
            /// <summary>
            /// Detaches itself first, so each subscription to BO_Asset.ON_ASSET_REP produces one
            /// navigation; both parameters are ignored and the current user's fixed asset is used.
            /// </summary>
            void HandleON_ASSET_REP(bool OK,int AssetID)
            {
                BO_Asset.ON_ASSET_REP -= HandleON_ASSET_REP;


                BO_ASSET_DEFECT_HEADER H = BO_ASSET_DEFECT_HEADER.GetCurrent(BO_User.GetCurrent().FixedAssetID);


                Intent f = new Intent();
                f.SetClass(this, typeof(ASSET_RESPONSE_LIST));
                f.PutExtra("ASSET", BO_User.GetCurrent().FixedAssetID);
                StartActivity(f);

                Finish();



            }


            /// <summary>
            /// Opens the driver screen only after the timesheet gate and then the check gate pass;
            /// each failed gate shows its dialog and stays here.
            /// </summary>
            private void ClickDriver(object sender, EventArgs e)
            {
                if (BT != null)
                {
                    Toggle();

                }

                // The gates are checked in this order, so when both apply the timesheet dialog is
                // the one shown.
                if (BO_User.GetCurrent().FORCETIME == true && BO_Activity_User.IsTimeSheetStart() == false)
                {
                    RunOnUiThread(() =>
                    {
                        test2(new Action<bool>((returnValue) =>
                        {
                            Console.WriteLine(returnValue);
                        }));
                    });
                }
                else if (BO_User.GetCurrent().FORCECHECK == true && BO_ASSET_DEFECT_HEADER.IsCheckDone() == false)
                {
                    RunOnUiThread(() =>
                    {
                        test(new Action<bool>((returnValue) =>
                        {
                            Console.WriteLine(returnValue);
                        }));
                    });
                }
                else
                {

                    Intent f = new Intent();
                    f.SetClass(this, typeof(Driver_Main));
                    StartActivity(f);
                    Finish();
                }

            }

            /// <summary>
            /// Same gate order as ClickDriver, leading to the expense list.
            /// </summary>
            private void ClickExpense(object sender, EventArgs e)
            {
                if (BT != null)
                {
                    Toggle();

                }
                if (BO_User.GetCurrent().FORCETIME == true && BO_Activity_User.IsTimeSheetStart() == false)
                {
                    RunOnUiThread(() =>
                    {
                        test2(new Action<bool>((returnValue) =>
                        {
                            Console.WriteLine(returnValue);
                        }));
                    });
                }
                else if (BO_User.GetCurrent().FORCECHECK == true && BO_ASSET_DEFECT_HEADER.IsCheckDone() == false)
                {
                    RunOnUiThread(() =>
                    {
                        test(new Action<bool>((returnValue) =>
                        {
                            Console.WriteLine(returnValue);
                        }));
                    });
                }
                else
                {
                    Intent f = new Intent();
                    f.SetClass(this, typeof(Expense_LIST));
                    StartActivity(f);
                    Finish();
                }

            }

            /// <summary>
            /// Dialog shown by the end-shift button; OK calls the callback with true, while
            /// dismissing the dialog any other way calls nothing.
            /// </summary>
            public void test3(Action<bool> callback)
            {
                AlertDialog.Builder MESSAGe_ALET = new AlertDialog.Builder(this);

                MESSAGe_ALET.SetTitle(Android.Resource.String.DialogAlertTitle);
                MESSAGe_ALET.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                MESSAGe_ALET.SetMessage(Resource.String.CHECK_END_TIME);

                MESSAGe_ALET.SetPositiveButton(Resource.String.BTN_OK, delegate { callback(true); });
                MESSAGe_ALET.Show();


            }

            /// <summary>
            /// Dialog telling the user to do the vehicle check, used when FORCECHECK is set and no
            /// check is done.
            /// </summary>
            public void test(Action<bool> callback)
            {
                AlertDialog.Builder MESSAGe_ALET = new AlertDialog.Builder(this);

                MESSAGe_ALET.SetTitle(Android.Resource.String.DialogAlertTitle);
                MESSAGe_ALET.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                MESSAGe_ALET.SetMessage(Resource.String.GOTO_CHECK);

                MESSAGe_ALET.SetPositiveButton(Resource.String.BTN_OK, delegate { callback(true); });
                MESSAGe_ALET.Show();


            }

            /// <summary>
            /// Dialog shown when the user's fixed asset ID is not found.
            /// </summary>
            public void test6(Action<bool> callback)
            {
                AlertDialog.Builder MESSAGe_ALET = new AlertDialog.Builder(this);

                MESSAGe_ALET.SetTitle(Android.Resource.String.DialogAlertTitle);
                MESSAGe_ALET.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                MESSAGe_ALET.SetMessage(Resource.String.NO_FIXED_ASSET);

                MESSAGe_ALET.SetPositiveButton(Resource.String.BTN_OK, delegate { callback(true); });
                MESSAGe_ALET.Show();


            }

            /// <summary>
            /// Dialog telling the user to start the timesheet, used when FORCETIME is set and none
            /// is started.
            /// </summary>
            public void test2(Action<bool> callback)
            {
                AlertDialog.Builder MESSAGe_ALET = new AlertDialog.Builder(this);

                MESSAGe_ALET.SetTitle(Android.Resource.String.DialogAlertTitle);
                MESSAGe_ALET.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                MESSAGe_ALET.SetMessage(Resource.String.GOTO_TIMESHEET);

                MESSAGe_ALET.SetPositiveButton(Resource.String.BTN_OK, delegate { callback(true); });
                MESSAGe_ALET.Show();


            }

            /// <summary>
            /// Unlike the other buttons, both the timesheet branch and the final branch open the
            /// activity list, so only the check gate can keep the user here.
            /// </summary>
            private void ClickActivity(object sender, EventArgs e)
            {


                if (BT != null)
                {
                    Toggle();

                }
                if (BO_User.GetCurrent().FORCETIME == true && BO_Activity_User.IsTimeSheetStart() == false)
                {
                    Intent f = new Intent();
                    f.SetClass(this, typeof(ACTIVITY_LIST));
                    StartActivity(f);
                    Finish();
                }
                else if (BO_User.GetCurrent().FORCECHECK == true && BO_ASSET_DEFECT_HEADER.IsCheckDone() == false)
                {
                    RunOnUiThread(() =>
                    {
                        test(new Action<bool>((returnValue) =>
                        {
                            Console.WriteLine(returnValue);
                        }));
                    });
                }
                else
                {
                    Intent f = new Intent();
                    f.SetClass(this, typeof(ACTIVITY_LIST));
                    StartActivity(f);
                    Finish();
                }
            }

            /// <summary>
            /// Same gate order as ClickDriver, leading to the message list.
            /// </summary>
            private void ClickMessage(object sender, EventArgs e)
            {

                if (BT != null)
                {
                    Toggle();

                }

                if (BO_User.GetCurrent().FORCETIME == true && BO_Activity_User.IsTimeSheetStart() == false)
                {
                    RunOnUiThread(() =>
                    {
                        test2(new Action<bool>((returnValue) =>
                        {
                            Console.WriteLine(returnValue);
                        }));
                    });
                }
                else if (BO_User.GetCurrent().FORCECHECK == true && BO_ASSET_DEFECT_HEADER.IsCheckDone() == false)
                {
                    RunOnUiThread(() =>
                    {
                        test(new Action<bool>((returnValue) =>
                        {
                            Console.WriteLine(returnValue);
                        }));
                    });
                }
                else
                {
                    Intent f = new Intent();
                    f.SetClass(this, typeof(MESSAGE_LISTL));
                    StartActivity(f);
                    Finish();
                }

            }

            /// <summary>
            /// LoadMenu does not blank this button, but a layout or subclass may; with empty text
            /// the click does nothing, not even Toggle.
            /// </summary>
            private void ClickJob(object sender, EventArgs e)
            {

                if (FindViewById<Button>(Resource.Id.MENU_BT_JOB).Text != "")
                {


                    if (BT != null)
                    {
                        Toggle();

                    }
                    if (BO_User.GetCurrent().FORCETIME == true && BO_Activity_User.IsTimeSheetStart() == false)
                    {
                        RunOnUiThread(() =>
                        {
                            test2(new Action<bool>((returnValue) =>
                            {
                                Console.WriteLine(returnValue);
                            }));
                        });
                    }
                    else if (BO_User.GetCurrent().FORCECHECK == true && BO_ASSET_DEFECT_HEADER.IsCheckDone() == false)
                    {
                        RunOnUiThread(() =>
                        {
                            test(new Action<bool>((returnValue) =>
                            {
                                Console.WriteLine(returnValue);
                            }));
                        });
                    }
                    else
                    {
                        Intent f = new Intent();
                        f.SetClass(this, typeof(JOB_LISTL));
                        StartActivity(f);
                        Finish();
                    }
                    // Raised after navigation or a gate dialog alike, so subscribers cannot tell
                    // which happened.
                    if (OnBtPressed != null) { OnBtPressed(); }


                }
            }

            /// <summary>
            /// Starts navigation with the first app found in a fixed order: the Copilot SDK, then
            /// the second package checked, then a maps URL in the browser or a map app.
            /// </summary>
            private void ClickSat(object sender, EventArgs e)
            {
                if (BT != null)
                {
                    Toggle();

                }



                bool isSygiticAutoInstalled = false;
                bool isCopilotInstalled = false;

                // Every installed package is scanned; both flags are set in one pass, and the
                // order of the if-else below decides which wins.
                var list = PackageManager.GetInstalledPackages(Android.Content.PM.PackageInfoFlags.Activities);
                foreach (var list_entry in list)
                {
                    if (list_entry.PackageName == "com.sygic.truck")
                    {
                        isSygiticAutoInstalled = true;
                    }

                    if (list_entry.PackageName == "com.alk.copilot")
                    {
                        isCopilotInstalled = true;

                    }


                }


                if (isCopilotInstalled)
                {

                    Copilot.StartNav(this, 0, 0);


                }
                else if (isSygiticAutoInstalled)
                {

                    // Coordinates are formatted with the current culture and commas become dots so
                    // the URL always uses a dot; for example 48,85 becomes 48.85. This URL puts
                    // longitude before latitude.
                    Intent ssnav = new Intent(Intent.ActionView, Android.Net.Uri.Parse(string.Format("http://com.sygic.aura/coordinate|{0}|{1}|Show", GpsHelper.CurLongitude.ToString().Replace(",", "."), GpsHelper.CurLatitude.ToString().Replace(",", "."))));

                    StartActivity(ssnav);

                }
                else
                {
                    // The maps fallback uses the current position as the start address, latitude
                    // first.
                    StartActivity(new Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(string.Format("http://maps.google.com/maps?saddr={0},{1}", GpsHelper.CurLatitude.ToString().Replace(",", "."), GpsHelper.CurLongitude.ToString().Replace(",", ".")))));

                }
            }

            /// <summary>
            /// Opens the phone book without any gate.
            /// </summary>
            private void ClickPhone(object sender, EventArgs e)
            {

                if (BT != null)
                {
                    Toggle();

                }

                Intent f = new Intent();
                f.SetClass(this, typeof(Phone_Book_LIST));
                StartActivity(f);
                Finish();
            }

            /// <summary>
            /// Opens the help screen without any gate.
            /// </summary>
            private void ClickHelp(object sender, EventArgs e)
            {
                if (BT != null)
                {
                    Toggle();

                }
                Intent f = new Intent();
                f.SetClass(this, typeof(Help_screen));
                StartActivity(f);
                Finish();
            }

            /// <summary>
            /// On devices where Util.IsMicronet is true the button always opens settings and
            /// returns before OnBtPressed; elsewhere it opens settings from the main screen and
            /// returns to the main screen from any other.
            /// </summary>
            private void ClickLogOff(object sender, EventArgs e)
            {
                if (BT != null)
                {
                    Toggle();

                }

                if (Util.IsMicronet)
                {
                    Intent f = new Intent();
                    f.SetClass(this, typeof(Setting_Screen));
                    StartActivity(f);
                    Finish();
                    return;
                }
                else
                {
                    if (this.GetType().ToString() == "ELRIZA.MAIN_APP_SCREEN")
                    {
                        Intent f = new Intent();
                        f.SetClass(this, typeof(Setting_Screen));
                        StartActivity(f);
                        Finish();
                    }
                    else
                    {
                        Intent f = new Intent();
                        f.SetClass(this, typeof(MAIN_APP_SCREEN));
                        StartActivity(f);
                        Finish();
                    }

                }
                // Reached only by the branch that is not Micronet.
                if (OnBtPressed != null) { OnBtPressed(); }
            }

            #endregion

            /// <summary>
            /// Marks one menu button as pressed to show the current section; an unknown ID is
            /// ignored.
            /// </summary>
            public void SetCurrentMenu(int ID)
            {
                try
                {
                    FindViewById<Button>(ID).Pressed = true;
                }
                catch
                {

                }
            }



            /// <summary>
            /// Puts the subclass's layout in the slide area, adjusts buttons to the user and the
            /// screen, and attaches every menu click handler; call it after the layouts exist.
            /// </summary>
            public void LoadMenu(int LayoutId)
            {

                try
                {

                    // The inflated view is added without clearing, so each call stacks another
                    // child in the switcher.
                    if (FindViewById<ViewSwitcher>(Resource.Id.MENU_SLIDE_SUB) != null)
                    {

                        var view = View.Inflate(this, LayoutId, null);
                        FindViewById<ViewSwitcher>(Resource.Id.MENU_SLIDE_SUB).AddView(view);

                    }

                    // The second row of menu buttons is only made visible on the main screen.
                    if (FindViewById<LinearLayout>(Resource.Id.MENU_LAY_T2) != null)
                    {
                        if (this.GetType().ToString() == "ELRIZA.MAIN_APP_SCREEN")
                        {
                            FindViewById<LinearLayout>(Resource.Id.MENU_LAY_T2).Visibility = ViewStates.Visible;
                        }
                    }

                    // Users without assets get a blank check button, with no text or icon.
                    if (BO_User.GetCurrent().NOASSET)
                    {
                        FindViewById<Button>(Resource.Id.MENU_BT_CHECK).Text = "";
                        FindViewById<Button>(Resource.Id.MENU_BT_CHECK).SetCompoundDrawables(null, null, null, null);
                    }


                    // The same button reads as a site or settings key on the main screen and as
                    // sign-out elsewhere, matching where ClickLogOff sends the user.
                    if (FindViewById<Button>(Resource.Id.MENU_BT_LOGOFF) != null)
                    {
                        if (this.GetType().ToString() == "ELRIZA.MAIN_APP_SCREEN")
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_LOGOFF).SetText(Resource.String.MENU_BT_SITE);

                            FindViewById<Button>(Resource.Id.MENU_BT_LOGOFF).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.Ressource_Icon_Key_White30), null, null);
                        }
                        else
                        {
                            FindViewById<Button>(Resource.Id.MENU_BT_LOGOFF).SetText(Resource.String.MENU_BT_SIGNOUT);

                            FindViewById<Button>(Resource.Id.MENU_BT_LOGOFF).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.Ressource_Icon_On_White30), null, null);

                        }

                    }


                    // All handlers are attached inside one try, so if a button is missing, the
                    // lines after it are skipped and later buttons get no handler; MENU_BT_FILE
                    // comes first.
                    FindViewById<Button>(Resource.Id.MENU_BT_FILE).Click += ClickFile;

                    FindViewById<Button>(Resource.Id.MENU_BT_JOB).Click += ClickJob;
                    FindViewById<Button>(Resource.Id.MENU_BT_MESSAGE).Click += ClickMessage;
                    FindViewById<Button>(Resource.Id.MENU_BT_ACTIVITY).Click += ClickActivity;
                    FindViewById<Button>(Resource.Id.MENU_BT_EXPENCE).Click += ClickExpense;
                    FindViewById<Button>(Resource.Id.MENU_BT_DRIVER).Click += ClickDriver;
                    FindViewById<Button>(Resource.Id.MENU_BT_CHECK).Click += ClickCheck;
                    FindViewById<Button>(Resource.Id.MENU_BT_LOGOFF).Click += ClickLogOff;
                    FindViewById<Button>(Resource.Id.MENU_BT_HELP).Click += ClickHelp;
                    FindViewById<Button>(Resource.Id.MENU_BT_PHONE).Click += ClickPhone;
                    FindViewById<Button>(Resource.Id.MENU_BT_GPS).Click += ClickSat;

                    FindViewById<Button>(Resource.Id.MENU_BT_ENDSHIFT).Click += HandleClick;


                }
                catch
                {

                }
            }

            /// <summary>
            /// Opens the file list without any gate.
            /// </summary>
            private void ClickFile(object sender, EventArgs e)
            {

                if (BT != null)
                {
                    Toggle();

                }

                Intent f = new Intent();
                f.SetClass(this, typeof(File_List));
                StartActivity(f);
                Finish();
            }

            /// <summary>
            /// End-shift button: with FORCETIMEEND set, the user only gets a dialog when
            /// IsTimeSheetEnd returns true; every other path ends the session.
            /// </summary>
            private void HandleClick(object sender, EventArgs e)
            {
                if (BO_User.GetCurrent().FORCETIMEEND == true)
                {
                    if (BO_Activity_User.IsTimeSheetEnd() == true)
                    {
                        RunOnUiThread(() =>
                        {
                            test3(new Action<bool>((returnValue) =>
                            {
                                Console.WriteLine(returnValue);
                            }));
                        });
                    }
                    else
                    {

                        // Track profile 3 turns tracking off at shift end; other profiles leave
                        // Util.IsTrack as it is.
                        if (BO_User.GetCurrent().TrackProfile == 3)
                        {
                            Util.IsTrack = false;
                        }

                        // The user is saved as no longer current before the screen closes.
                        BO_User.GetCurrent().IsCurrent = false;
                        BO_User.GetCurrent().Save();

                        Finish();
                    }
                }
                else
                {

                    if (BO_User.GetCurrent().TrackProfile == 3)
                    {
                        Util.IsTrack = false;
                    }

                    BO_User.GetCurrent().IsCurrent = false;
                    BO_User.GetCurrent().Save();

                    Finish();
                }
            }



            /// <summary>
            /// Fills the header context area with a new layout and makes its toggle button visible,
            /// which OnCreate had hidden.
            /// </summary>
            public void LoadMenuContext(int LayoutId)
            {
                FindViewById<ImageButton>(Resource.Id.MENU_HEADER_BT_MENU).Visibility = ViewStates.Visible;
                var view = View.Inflate(this, LayoutId, null);
                // The old content is removed first, so each call leaves exactly one child.
                FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB).RemoveAllViews();
                FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB).AddView(view);

                // Util.CheckChildren runs over the whole behind menu once the new views are added;
                // its errors are ignored.
                if (FindViewById<LinearLayout>(Resource.Id.activity_menu) != null)
                {

                    try
                    {
                        Util.CheckChildren(FindViewById<LinearLayout>(Resource.Id.activity_menu));
                    }
                    catch
                    {

                    }
                }
            }

            /// <summary>
            /// Replaces the centre area with the given layout; the centre switcher must exist.
            /// </summary>
            public void LoadMenuContext1(int LayoutId)
            {
                var view = View.Inflate(this, LayoutId, null);
                FindViewById<ViewSwitcher>(Resource.Id.MENU_LAY_CENTER).RemoveAllViews();
                FindViewById<ViewSwitcher>(Resource.Id.MENU_LAY_CENTER).AddView(view);
            }

            /// <summary>
            /// Replaces the menu area with a new layout; its buttons are new views, so the click
            /// handlers must be attached again.
            /// </summary>
            public void LoadMenuContext2(int LayoutId)
            {
                var view = View.Inflate(this, LayoutId, null);
                FindViewById<ViewSwitcher>(Resource.Id.MENU_LAY_MENU).RemoveAllViews();
                FindViewById<ViewSwitcher>(Resource.Id.MENU_LAY_MENU).AddView(view);


                ///Reload Bt Event
                if (FindViewById<Button>(Resource.Id.MENU_BT_ACTIVITY) != null)
                {

                    // Runs only when the new layout has the activity button; the other buttons are
                    // then read without checks, and a missing one throws, since nothing here
                    // catches.
                    FindViewById<Button>(Resource.Id.MENU_BT_JOB).Click += ClickJob;
                    FindViewById<Button>(Resource.Id.MENU_BT_MESSAGE).Click += ClickMessage;
                    FindViewById<Button>(Resource.Id.MENU_BT_ACTIVITY).Click += ClickActivity;
                    FindViewById<Button>(Resource.Id.MENU_BT_EXPENCE).Click += ClickExpense;
                    FindViewById<Button>(Resource.Id.MENU_BT_DRIVER).Click += ClickDriver;
                    FindViewById<Button>(Resource.Id.MENU_BT_CHECK).Click += ClickCheck;
                    FindViewById<Button>(Resource.Id.MENU_BT_LOGOFF).Click += ClickLogOff;
                    FindViewById<Button>(Resource.Id.MENU_BT_HELP).Click += ClickHelp;
                    FindViewById<Button>(Resource.Id.MENU_BT_PHONE).Click += ClickPhone;
                    FindViewById<Button>(Resource.Id.MENU_BT_GPS).Click += ClickSat;
                    FindViewById<Button>(Resource.Id.MENU_BT_ENDSHIFT).Click += HandleClick;
                    FindViewById<Button>(Resource.Id.MENU_BT_FILE).Click += ClickFile;



                }
            }

            #region Bt Menu
            /// <summary>
            /// When subscribed, replaces the header context button's show and hide toggle.
            /// </summary>
            public event BTPRESSED OnBtPressedMenu;

            /// <summary>
            /// Without a subscriber, each click switches the header sub area between Gone and
            /// Visible.
            /// </summary>
            private void MENU_MENU_CLICK(object sender, EventArgs e)
            {
                if (OnBtPressedMenu == null)
                {
                    if (FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB).Visibility == ViewStates.Gone)
                    {
                        FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB).Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB).Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    OnBtPressedMenu();
                }
            }

            /// <summary>
            /// Collapses the header context area when the layout has one; otherwise does nothing.
            /// </summary>
            public void HideContextMenu()
            {
                if (FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB) != null)
                {
                    FindViewById<ViewSwitcher>(Resource.Id.MENU_HEADER_SUB).Visibility = ViewStates.Gone;
                }

            }

            #endregion



            #region Bt Pressed


            /// <summary>
            /// Shared by the header button and the Back key, so a subscriber handles both.
            /// </summary>
            public event MENU_BT_CLICK OnMenuBtClick;


            /// <summary>
            /// Opens the sliding menu unless a subscriber takes over the click.
            /// </summary>
            private void MENU_CLICK(object sender, EventArgs e)
            {
                if (OnMenuBtClick == null)
                {
                    ShowMenu();
                }
                else
                {
                    OnMenuBtClick();
                }
            }

            /// <summary>
            /// Toggle opens the sliding menu if closed and closes it if open.
            /// </summary>
            private void MENU_CLICK_CLOSE(object sender, EventArgs e)
            {
                Toggle();
            }
            #endregion



            /// <summary>
            /// Created in OnCreate and registered, unregistered and registered again as the
            /// activity starts and stops.
            /// </summary>
            public MrBat1 DDD = null;
	}



    /// <summary>
    /// Receives battery change broadcasts, updates the header icon and optional text, logs the
    /// state and switches a device light by charging state.
    /// </summary>
    public class MrBat1 : BroadcastReceiver {
        /// <summary>
        /// Header battery image; left null, the icon update is skipped.
        /// </summary>
        public ImageView Bat = null;

        /// <summary>
        /// Set by the owning screen when it shows the level as text ("74 %"); may stay null.
        /// </summary>
        public TextView BatLevel = null;


        /// <summary>
        /// Converts the raw level to a percentage in float, truncating; for example level 37 with
        /// scale 50 gives 3700 / 50 = 74.
        /// </summary>
        protected int getPercent(int level, int scale)
        {

            return (int)(((level * 100f) / (float)scale));

        }

        /// <summary>
        /// Every step is wrapped so a bad broadcast or view error does not leave the receiver.
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                // Missing extras default to 0, but scale defaults to 100, so a level given without
                // a scale is read as a percentage.
                int plugged = intent.GetIntExtra(BatteryManager.ExtraPlugged, 0);
                int status = intent.GetIntExtra(BatteryManager.ExtraStatus, 0);
                int level = intent.GetIntExtra(BatteryManager.ExtraLevel, 0);
                int scale = intent.GetIntExtra(BatteryManager.ExtraScale, 100);
                if (Bat != null)
                {
                    // The "icon-small" extra holds a drawable resource ID from the system, and the
                    // level selects the drawable's state.
                    int BatIcon = intent.GetIntExtra("icon-small", 0);
                    Bat.SetImageResource(BatIcon);
                    Bat.SetImageLevel(level);
                }
                if (BatLevel != null)
                {
                    BatLevel.Text = level.ToString() + " %";
                }

                // plugged is 0 when the device runs on battery; on Micronet devices the light goes
                // off then and back on when power is connected.
                if (plugged == 0)
                {
                    if (Util.IsMicronet)
                    {
                        Util.MicronetLightOff();
                    }
                    // The log line holds the local time, the percentage and the plug and charge
                    // states as enum names.
                    BO_LOG.Write(DateTime.Now.ToString() + ":Device.BAT:" + this.getPercent(level, scale) + "% Pluged:" + ((BatteryStatus)plugged) + "--" + ((BatteryStatus)status));
                }
                else
                {
                    BO_LOG.Write(DateTime.Now.ToString() + ":Device.BAT:" + this.getPercent(level, scale) + "% Pluged:" + ((BatteryPlugged)plugged) + "--" + ((BatteryStatus)status));

                    if (Util.IsMicronet)
                    {
                        Util.MicronetLightOn();
                    }


                }
            }
            catch
            {

            }
        }
    }
}
