/*
 * Shows a driver scoring screen that requests scores for a chosen period and renders them as
 * numbers and colour tags. Load inflates the home layout into the MAIN switcher and wires the
 * buttons, the function-key handler and the static ON_DRIVER_SCORE_REP event, then calls LoadData
 * with the period held in LDINT. LoadData sets the header, shows a progress dialog and asks
 * BO_DRIVER_SCORE.GetData for data. The reply arrives through DriverReceive, which cancels the
 * dialog, fills the overall score and hands the list to PopulateTable through Scores. Load runs
 * again on every handled configuration change, so the handlers that outlive the views are detached
 * before being attached again.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using ELRIZA.MVC.BO;
using ELRIZA.MVC;

namespace ELRIZA
{
    /// <summary>
    /// Because orientation and keyboard-hidden changes are declared here, Android keeps this
    /// activity instance on those changes and calls OnConfigurationChanged instead of recreating
    /// it, and that override reruns Load.
    /// </summary>
    [Activity(Label = "Driver_Main",ConfigurationChanges=ConfigChanges.KeyboardHidden|ConfigChanges.Orientation)]
    public class Driver_Main : MENU
    {
        #region On_Create
        /// <summary>
        /// Load finds the MAIN switcher without setting a content view itself, so the base OnCreate
        /// has to run first.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Load();
        }
        #endregion

        /// <summary>
        /// Reloads after a rotation or keyboard change. Load then picks the one- or
        /// two-context-menu setup from whether MAIN2 exists, and re-requests the period stored in
        /// LDINT.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }

        /// <summary>
        /// BT holds the HOME_BACK button found in Load, and V holds the Driver_Home view inflated
        /// on each Load.
        /// </summary>
        ImageButton BT;
        View V;
        private void Load()
        {
            // The key handler is detached first. A later Load that takes the MAIN2-less branch
            // then attaches it exactly once, and a Load that takes the other branch leaves it
            // detached.
            OnKeyDownF -= HandleOnKeyDownF;
            // The Driver_Home layout is inflated without a parent and attached to MAIN below, so
            // each Load adds a fresh copy of it.
            V = View.Inflate(this, Resource.Layout.Driver_Home, null);
            ViewSwitcher MAIN = FindViewById<ViewSwitcher>(Resource.Id.MAIN);
            // The inflated home view becomes a child of MAIN. PopulateTable later calls ShowNext
            // on this same switcher to move to its next child.
            MAIN.AddView(V);

            BT = FindViewById<ImageButton>(Resource.Id.HOME_BACK);
            // The driver_menu layout is handed to the base MENU's LoadMenu before the layout
            // variant is checked.
            LoadMenu(Resource.Layout.driver_menu);

            // MAIN2 exists in only one layout variant. Without it, DIV is 2, two context menus are
            // loaded, F-keys are routed through HandleOnKeyDownF and button1 leads home. With it,
            // DIV is 1, a single context menu is loaded, and button1 gets no click handler here.
            if (FindViewById<ViewSwitcher>(Resource.Id.MAIN2) == null)
            {
                DrivingWeeks.DIV = 2;
                LoadMenuContext1(Resource.Layout.driver_menu_context_1);
                LoadMenuContext2(Resource.Layout.driver_menu_context_2);
                OnKeyDownF += HandleOnKeyDownF;
                FindViewById<Button>(Resource.Id.button1).Click += ClickHome;
            }
            else
            {
                DrivingWeeks.DIV = 1;
                LoadMenuContext(Resource.Layout.driver_context_menu);
            }
            // The buttons are new on every Load. ON_DRIVER_SCORE_REP is static, so it is detached
            // before being added, and after a configuration change one reply fires only once.
            FindViewById<Button>(Resource.Id.button2).Click += Click1;
            FindViewById<Button>(Resource.Id.button3).Click += Click2;
            FindViewById<Button>(Resource.Id.driver_last_week).Click += Click3;
            FindViewById<Button>(Resource.Id.driver_last_two_weeks).Click += Click4;
            BO_DRIVER_SCORE.ON_DRIVER_SCORE_REP -= DriverReceive;
            BO_DRIVER_SCORE.ON_DRIVER_SCORE_REP += DriverReceive;
            // The detail block stays hidden until DriverReceive gets a non-empty list.
            FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_ELEMENT).Visibility = ViewStates.Gone;
            FindViewById<TextView>(Resource.Id.HEADER_TXT).SetText(Resource.String.activity_driver_scoring);
            SetCurrentMenu(Resource.Id.driver_main_label);

            // Requests data for the period last chosen. On first creation LDINT is 0, which is
            // labelled as today.
            LoadData(LDINT);

        }

        /// <summary>
        /// Maps function keys to the same buttons a touch would use: F6 home, F7 today, F8 last 24
        /// hours, F9 last week and F10 last two weeks. Any other key is ignored. The handler is
        /// attached only in the layout without MAIN2.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch(keycode)
            {
            case Keycode.F6:
                FindViewById<Button>(Resource.Id.button1).PerformClick();
                    break;

                case Keycode.F7:
                FindViewById<Button>(Resource.Id.button2).PerformClick();
                    break;

                case Keycode.F9:
                FindViewById<Button>(Resource.Id.driver_last_week).PerformClick();
                    break;

                case Keycode.F10:
                FindViewById<Button>(Resource.Id.driver_last_two_weeks).PerformClick();
                    break;

                case Keycode.F8:
                FindViewById<Button>(Resource.Id.button3).PerformClick();
                    break;
            }
        }

        /// <summary>
        /// The power manager is fetched before base.OnStop. If the screen is still on and the
        /// activity is already finishing, Finish is called on it.
        /// </summary>
        protected override void OnStop()
        {
            var pm = PowerManager.FromContext(this);
            base.OnStop();
            if (pm.IsScreenOn && IsFinishing) this.Finish();
        }

        #region Recpetion donne
        /// <summary>
        /// Handles a score reply from the static BO_DRIVER_SCORE event, which may be raised off the
        /// UI thread. All view changes are therefore posted with RunOnUiThread, because Android
        /// views may only be touched from the UI thread. DATA[0] is the overall score, and the
        /// whole list is passed on to PopulateTable.
        /// </summary>
        private void DriverReceive(List<BO_DRIVER_SCORE_ITEM> DATA)
        {
            RunOnUiThread(() =>
                {

                    // The dialog field holds the spinner from the most recent LoadData. It is null
                    // only if no request has been made yet.
                    if (dialog != null)
                        dialog.Cancel();
                    // An empty list hides every score block and shows NO_DATA instead.
                    if (DATA.Count > 0)
                    {
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_ELEMENT).Visibility = ViewStates.Visible;

                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL).Visibility = ViewStates.Visible;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_1).Visibility = ViewStates.Visible;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_2).Visibility = ViewStates.Visible;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_3).Visibility = ViewStates.Visible;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_4).Visibility = ViewStates.Visible;

                        // Eleven items means the fuel consumption at index 10 is present. Any
                        // other count hides its row but keeps its space, as Invisible rather than
                        // Gone.
                        if (DATA.Count == 11)
                            FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_5).Visibility = ViewStates.Visible;
                        else
                            FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_5).Visibility = ViewStates.Invisible;

                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_DRIVING).Visibility = ViewStates.Visible;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_TIMEKEEPING).Visibility = ViewStates.Visible;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_ON_TIME).Visibility = ViewStates.Visible;
                        FindViewById<LinearLayout>(Resource.Id.NO_DATA).Visibility = ViewStates.Gone;


                       

                        BO_DRIVER_SCORE_ITEM OVERALL = DATA[0];
                        // The overall score is parsed with the current culture. Text that does not
                        // parse throws here, outside the try block used by PopulateTable.
                        Double SCD = Double.Parse(OVERALL.ITTEXT);

                        // Colour tag by band: below 3.33 is green, below 6.66 is amber, and
                        // anything else is red. For example, 3.33 falls to amber and 6.66 falls to
                        // red.
                        if (SCD < 3.33)
                            FindViewById<ImageView>(Resource.Id.TAGS).SetImageResource(Resource.Drawable.driver_bad_green);
                        else if (SCD < 6.66)
                            FindViewById<ImageView>(Resource.Id.TAGS).SetImageResource(Resource.Drawable.driver_bad_amber);
                        else
                            FindViewById<ImageView>(Resource.Id.TAGS).SetImageResource(Resource.Drawable.driver_bad_red);

                        // An exact 10 shows "10" with no decimal part. Any other value is split at
                        // '.': 7.25 shows "7" and ".25", while 8 has no '.' and shows "8" with an
                        // empty but visible decimal view.
                        if (SCD == 10)
                        {
                            FindViewById<TextView>(Resource.Id.overall_score).Text = "10";
                            FindViewById<TextView>(Resource.Id.overall_score_decimal).Visibility= ViewStates.Gone;
                        }
                        else
                        {
                            FindViewById<TextView>(Resource.Id.overall_score).Text = SCD.ToString().Split('.')[0];
                            FindViewById<TextView>(Resource.Id.overall_score_decimal).Visibility= ViewStates.Visible;
                            FindViewById<TextView>(Resource.Id.overall_score_decimal).Text = SCD.ToString().Split('.').Length > 1 ? "." + SCD.ToString().Split('.')[1] : "";
                        }

                        // Scores keeps the list for PopulateTable, which reads it by position.
                        Scores = DATA;
                        PopulateTable();
                    }
                    else
                    {
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_ELEMENT).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_1).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_2).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_3).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_4).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_OVERALL_5).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_DRIVING).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_TIMEKEEPING).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.LAYOUT_DRIVER_ON_TIME).Visibility = ViewStates.Gone;
                        FindViewById<LinearLayout>(Resource.Id.NO_DATA).Visibility = ViewStates.Visible;
                    }
                });
        }
        #endregion

        #region Load Data
        /// <summary>
        /// LDINT remembers the last requested period so that a reload after a configuration change
        /// asks for the same one.
        /// </summary>
        int LDINT = 0;
        ProgressDialog dialog;
        protected IList<BO_DRIVER_SCORE_ITEM> Scores;
        /// <summary>
        /// NBDAY is the period in days: 0 today, 1 last 24 hours, 7 last week. Any other value,
        /// such as the 14 sent by Click4, is labelled as two weeks. The header is updated before
        /// the request, and the progress dialog stays up until DriverReceive cancels it.
        /// </summary>
        private void LoadData(int NBDAY)
        {
            // The period is stored before the request, so a reload during the wait repeats this
            // period.
            LDINT = NBDAY;
            switch (NBDAY)
            {
                case 0:
                    FindViewById<TextView>(Resource.Id.HEADER_TXT).Text =
                        this.Resources.GetText(Resource.String.activity_driver_scoring) + " " + this.Resources.GetText(Resource.String.driver_date_range_today);
                    break;

                case 1:
                    FindViewById<TextView>(Resource.Id.HEADER_TXT).Text =
                        this.Resources.GetText(Resource.String.activity_driver_scoring) + " " + this.Resources.GetText(Resource.String.driver_date_range_last_24_hours);
                    break;

                case 7:
                    FindViewById<TextView>(Resource.Id.HEADER_TXT).Text =
                        this.Resources.GetText(Resource.String.activity_driver_scoring) + " " + this.Resources.GetText(Resource.String.driver_date_range_last_week);
                    break;

                default:
                    FindViewById<TextView>(Resource.Id.HEADER_TXT).Text =
                        this.Resources.GetText(Resource.String.activity_driver_scoring) + " " + this.Resources.GetText(Resource.String.driver_date_range_last_two_weeks);
                    break;

            }
            // A new dialog is created on each request. The field then points only to the latest
            // one, and DriverReceive cancels whichever it holds when a reply arrives.
            dialog = new ProgressDialog(this);
            dialog.SetTitle("Please wait..");
            dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            dialog.Show();
            // Passes this activity to GetData. The result comes back through ON_DRIVER_SCORE_REP,
            // which Load subscribed to DriverReceive.
            BO_DRIVER_SCORE.GetData(NBDAY, this);
        }

       
        /// <summary>
        /// Only forwards to the base. Data is not reloaded on resume, so the screen keeps the last
        /// reply until a period is picked again.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// The event is static, so while DriverReceive stays attached the event keeps a reference
        /// to this activity. Detaching before base.OnDestroy stops replies from reaching a
        /// destroyed activity.
        /// </summary>
        protected override void OnDestroy()
        {
            BO_DRIVER_SCORE.ON_DRIVER_SCORE_REP -= DriverReceive;
            base.OnDestroy();
        }


        #endregion

        /// <summary>
        /// Hides the context menu, starts MAIN_APP_SCREEN and finishes this activity so it leaves
        /// the back stack.
        /// </summary>
        private void ClickHome(object sender, EventArgs e)
        {
            HideContextMenu();
            Intent INT = new Intent();
            INT.SetClass(this, typeof(MAIN_APP_SCREEN));
            StartActivity(INT);
            this.Finish();
        }

        #region Itemclick
        /// <summary>
        /// Each period button hides the context menu and then starts a new request: Click1 asks for
        /// today (0), Click2 for the last 24 hours (1), Click3 for the last week (7) and Click4 for
        /// two weeks (14).
        /// </summary>
        private void Click2(object sender, EventArgs e)
        {
            HideContextMenu();
            LoadData(1);
        }

        private void Click3(object sender, EventArgs e)
        {
            HideContextMenu();
            LoadData(7);
        }

        private void Click4(object sender, EventArgs e)
        {
            HideContextMenu();
            LoadData(14);
        }

        private void Click1(object sender, EventArgs e)
        {
            HideContextMenu();
            LoadData(0);
        }
        #endregion

        #region Menu
        /// <summary>
        /// MENU_CLICK forwards to the base MENU's ShowMenu, and MENU_CLICK_CLOSE calls its Toggle.
        /// </summary>
        private void MENU_CLICK(object sender, EventArgs e)
        {
            ShowMenu();
        }

        private void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            Toggle();
        }
        #endregion

        #region Populate
        /// <summary>
        /// Fills the detail rows from fixed positions in Scores: 1 is the rank split at '/', 2 the
        /// group average, 3 speeding, 4 idling, 5 harsh braking, 6 acceleration, 7 cornering, 8
        /// the distance, 10 the fuel consumption. Any parse or index error is swallowed by the
        /// empty catch. The steps after the failure point are then skipped, including Inva and
        /// ShowNext, so the switcher stays on its current child.
        /// </summary>
        private void PopulateTable()
        {
            try
            {
                // Index 2 is parsed and shown in the over_all_response_speed_score views. Exactly
                // 0 or 10 is formatted with N0 as a whole number, and the decimal view is hidden.
                // Any other value is split at '.', so 5 gives "5" and ".0", and 5.4 gives "5" and
                // ".4".
                Double ORSC = Double.Parse(Scores[2].ITTEXT);
                if (ORSC == 0.0 || ORSC == 10)
                {
                    FindViewById<TextView>(Resource.Id.over_all_response_speed_score).Text = ORSC.ToString("N0");
                    FindViewById<TextView>(Resource.Id.over_all_response_speed_score_decimal).Visibility = ViewStates.Gone;
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.over_all_response_speed_score).Text = ORSC.ToString().Split('.')[0];
                    FindViewById<TextView>(Resource.Id.over_all_response_speed_score_decimal).Visibility = ViewStates.Visible;
                    FindViewById<TextView>(Resource.Id.over_all_response_speed_score_decimal).Text = ORSC.ToString().Split('.').Length > 1 ? "." + ORSC.ToString().Split('.')[1] : ".0";
                }



                // Index 1 is split at '/', so "3/12" shows "3" and "/12". Text with no '/' shows
                // the whole text followed by ".0".
                FindViewById<TextView>(Resource.Id.response_speed_class).Text = Scores[1].ITTEXT.Split('/')[0];
                FindViewById<TextView>(Resource.Id.response_speed_class_decimal).Visibility = ViewStates.Visible;
                FindViewById<TextView>(Resource.Id.response_speed_class_decimal).Text = Scores[1].ITTEXT.Split('/').Length > 1 ? "/" + Scores[1].ITTEXT.Split('/')[1] : ".0";

                // Index 8 is used as text without being parsed and is split at '.', so "152.7"
                // shows "152" and ".7".
                FindViewById<TextView>(Resource.Id.response_solid_state_freq).Text = Scores[8].ITTEXT.Split('.')[0];
                FindViewById<TextView>(Resource.Id.response_solid_state_freq_decimal).Visibility = ViewStates.Visible;
                FindViewById<TextView>(Resource.Id.response_solid_state_freq_decimal).Text = Scores[8].ITTEXT.Split('.').Length > 1 ? "." + Scores[8].ITTEXT.Split('.')[1] : ".0";

                // Fuel consumption is only shown when the eleventh item exists. In that case its
                // decimal part is written but kept hidden, and only the whole part is displayed.
                if (Scores.Count == 11)
                {
                    FindViewById<TextView>(Resource.Id.over_all_compliance_score).Visibility = ViewStates.Visible;
                    FindViewById<TextView>(Resource.Id.over_all_compliance_score).Text = Scores[10].ITTEXT.Split('.')[0];
                    FindViewById<TextView>(Resource.Id.over_all_compliance_score_decimal).Visibility = ViewStates.Gone;
                    FindViewById<TextView>(Resource.Id.over_all_compliance_score_decimal).Text = Scores[10].ITTEXT.Split('.').Length > 1 ? "." + Scores[10].ITTEXT.Split('.')[1] : ".0";
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.over_all_compliance_score).Visibility = ViewStates.Gone;
                    FindViewById<TextView>(Resource.Id.over_all_compliance_score_decimal).Visibility = ViewStates.Gone;
                }

                // Index 3 feeds the over_all_time_to_score views and the timekeeping tag. It uses
                // the same whole and decimal split and the same 3.33 and 6.66 bands as the overall
                // score.
                Double OTS = Double.Parse(Scores[3].ITTEXT);

                if (OTS == 0.0 || OTS == 10)
                {
                    FindViewById<TextView>(Resource.Id.over_all_time_to_score).Text = OTS.ToString("N0");
                    FindViewById<TextView>(Resource.Id.over_all_time_to_score_decimal).Visibility = ViewStates.Gone;
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.over_all_time_to_score).Text = OTS.ToString().Split('.')[0];
                    FindViewById<TextView>(Resource.Id.over_all_time_to_score_decimal).Visibility = ViewStates.Visible;
                    FindViewById<TextView>(Resource.Id.over_all_time_to_score_decimal).Text = OTS.ToString().Split('.').Length > 1 ? "." + OTS.ToString().Split('.')[1] : ".0";
                }

                if (OTS < 3.33)
                    FindViewById<ImageView>(Resource.Id.timekeeping).SetImageResource(Resource.Drawable.driver_bad_green);
                else if (OTS < 6.66)
                    FindViewById<ImageView>(Resource.Id.timekeeping).SetImageResource(Resource.Drawable.driver_bad_amber);
                else
                    FindViewById<ImageView>(Resource.Id.timekeeping).SetImageResource(Resource.Drawable.driver_bad_red);

                /// Driving Score
                Double DSC = Double.Parse(Scores[4].ITTEXT);
                if (DSC == 0.0 || DSC == 10)
                {
                    FindViewById<TextView>(Resource.Id.driving_score).Text = DSC.ToString("N0");
                    FindViewById<TextView>(Resource.Id.driving_score_decimal).Visibility = ViewStates.Gone;
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.driving_score).Text = DSC.ToString().Split('.')[0];
                    FindViewById<TextView>(Resource.Id.driving_score_decimal).Visibility = ViewStates.Visible;
                    FindViewById<TextView>(Resource.Id.driving_score_decimal).Text = DSC.ToString().Split('.').Length > 1 ? "." + DSC.ToString().Split('.')[1] : ".0";
                }


                // Index 4 sets the driving tag with the same bands, so 7 gives red and 2 gives
                // green.
                if (DSC < 3.33)
                    FindViewById<ImageView>(Resource.Id.driving).SetImageResource(Resource.Drawable.driver_bad_green);
                else if (DSC < 6.66)
                    FindViewById<ImageView>(Resource.Id.driving).SetImageResource(Resource.Drawable.driver_bad_amber);
                else
                    FindViewById<ImageView>(Resource.Id.driving).SetImageResource(Resource.Drawable.driver_bad_red);

                /// Harsh Score
                Double HSC = Double.Parse(Scores[5].ITTEXT);
                if (HSC == 0.0 || HSC == 10)
                {
                    FindViewById<TextView>(Resource.Id.harsh_braking_score).Text = HSC.ToString("N0");
                    FindViewById<TextView>(Resource.Id.harsh_braking_score_decimal).Visibility = ViewStates.Gone;
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.harsh_braking_score).Text = HSC.ToString().Split('.')[0];
                    FindViewById<TextView>(Resource.Id.harsh_braking_score_decimal).Visibility = ViewStates.Visible;
                    FindViewById<TextView>(Resource.Id.harsh_braking_score_decimal).Text = HSC.ToString().Split('.').Length > 1 ? "." + HSC.ToString().Split('.')[1] : ".0";
                }





                // Index 5 sets the harsh tag with the same bands. A value of exactly 10 selects
                // red, as does anything from 6.66 up.
                if (HSC < 3.33)
                    FindViewById<ImageView>(Resource.Id.harsh).SetImageResource(Resource.Drawable.driver_bad_green);
                else if (HSC < 6.66)
                    FindViewById<ImageView>(Resource.Id.harsh).SetImageResource(Resource.Drawable.driver_bad_amber);
                else
                    FindViewById<ImageView>(Resource.Id.harsh).SetImageResource(Resource.Drawable.driver_bad_red);

                // Index 6 fills the cornering views and tag, and index 7 after it fills the
                // speeding views and tag. Each is handled in the same way as index 3.
                Double CSC = Double.Parse(Scores[6].ITTEXT);

                if (CSC == 0.0 || CSC == 10)
                {
                    FindViewById<TextView>(Resource.Id.cornering_score).Text = CSC.ToString("N0");
                    FindViewById<TextView>(Resource.Id.cornering_score_decimal).Visibility = ViewStates.Gone;
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.cornering_score).Text = CSC.ToString().Split('.')[0];
                    FindViewById<TextView>(Resource.Id.cornering_score_decimal).Visibility = ViewStates.Visible;
                    FindViewById<TextView>(Resource.Id.cornering_score_decimal).Text = CSC.ToString().Split('.').Length > 1 ? "." + CSC.ToString().Split('.')[1] : ".0";
                }




                if (CSC < 3.33)
                    FindViewById<ImageView>(Resource.Id.cornering).SetImageResource(Resource.Drawable.driver_bad_green);
                else if (CSC < 6.66)
                    FindViewById<ImageView>(Resource.Id.cornering).SetImageResource(Resource.Drawable.driver_bad_amber);
                else
                    FindViewById<ImageView>(Resource.Id.cornering).SetImageResource(Resource.Drawable.driver_bad_red);

                Double SSC = Double.Parse(Scores[7].ITTEXT);
                if (SSC == 0.0 || SSC == 10)
                {
                    FindViewById<TextView>(Resource.Id.speeding_score).Text = SSC.ToString("N0");
                    FindViewById<TextView>(Resource.Id.speeding_score_decimal).Visibility = ViewStates.Gone;
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.speeding_score).Text = SSC.ToString().Split('.')[0];
                    FindViewById<TextView>(Resource.Id.speeding_score_decimal).Visibility = ViewStates.Visible;
                    FindViewById<TextView>(Resource.Id.speeding_score_decimal).Text = SSC.ToString().Split('.').Length > 1 ? "." + SSC.ToString().Split('.')[1] : ".0";
                }




                if (SSC < 3.33)
                    FindViewById<ImageView>(Resource.Id.speeding).SetImageResource(Resource.Drawable.driver_bad_green);
                else if (SSC < 6.66)
                    FindViewById<ImageView>(Resource.Id.speeding).SetImageResource(Resource.Drawable.driver_bad_amber);
                else
                    FindViewById<ImageView>(Resource.Id.speeding).SetImageResource(Resource.Drawable.driver_bad_red);

                // Reached only when every parse and lookup above succeeded. Inva is called before
                // MAIN moves on to its next child.
                Inva();
                FindViewById<ViewSwitcher>(Resource.Id.MAIN).ShowNext();
            }
            catch
            { }
        }




        #endregion


    }
}
