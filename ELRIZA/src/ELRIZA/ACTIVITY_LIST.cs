/*
 * Shows the current user's activity entries and lets them choose an activity, start a break, end
 * an activity or sign off, with two context buttons whose action follows the current entry. load
 * builds the view and wires the buttons, and LoadBT stores an action code in each button's Tag and
 * refills the list. Click1 and Click2 read those Tags. When the user may edit times, the choice
 * goes through a date dialog and then a time dialog, and OnTimeSet applies it using the DO,
 * SELITEM and DT1 fields set along the way. Each path that saves a change ends with LoadBT, so the
 * buttons and list are refreshed from the new state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;

using Android.Widget;
using Android.OS;
using ELRIZA.MVC.BO;

using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Media;


namespace ELRIZA
{
     /// <summary>
     /// Orientation and keyboard changes are handled in OnConfigurationChanged, which calls load
     /// again.
     /// </summary>
     [Activity(Label = "ACTIVITY_LIST", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
	public class ACTIVITY_LIST : MENU
    {
        /// <summary>
        /// True when the date and time dialogs were opened from the back button (sign off, break or
        /// end); false when a new activity was picked from the list.
        /// </summary>
        private bool DO = true;

        private ImageButton BT;
        /// <summary>
        /// Date dialog for manual time entry, created again on each Click1 or manual list pick.
        /// </summary>
        DatePickerDialog dialog;
        /// <summary>
        /// Holds the chosen date from OnDateSet; OnTimeSet adds the hour and minute and converts it
        /// to UTC before comparing and saving it.
        /// </summary>
        private DateTime DT1;
        /// <summary>
        /// Set while a time dialog opened from a date choice is pending; cleared on dismissal or
        /// once a time has been applied.
        /// </summary>
        private bool dialset = false;


        /// <summary>
        /// Row picked in the activity dialog, kept until OnTimeSet uses it on the path where DO is
        /// false.
        /// </summary>
        private int SELITEM;

        /// <summary>
        /// Entries shown in the list, reloaded from BO_Activity_User.GetAll by PopulateTable.
        /// </summary>
        protected IList<BO_Activity_User> Activities;
        protected ListView ActivityListView;

        protected ACTIVITY_LIST_ADAPTATOR ActivityListAdapter;




        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            load();
        }

        /// <summary>
        /// Builds the screen. It runs from OnCreate and again on every configuration change, so
        /// each step must be safe to repeat.
        /// </summary>
        private void load()
        {
            // The buttons are unhooked before the layout is inflated again, so a rotation does not
            // leave two Click handlers on them.
            if (FindViewById<Button>(Resource.Id.MENU_CONTEXT3_BACK) != null)
                FindViewById<Button>(Resource.Id.MENU_CONTEXT3_BACK).Click -= Click1;
            if (FindViewById<Button>(Resource.Id.MENU_CONTEXT3_OK) != null)
                FindViewById<Button>(Resource.Id.MENU_CONTEXT3_OK).Click -= Click2;
            if (FindViewById<Button>(Resource.Id.MENU_CONTEXT3_TAB_2) != null)
                FindViewById<Button>(Resource.Id.MENU_CONTEXT3_TAB_2).Click -= ClickHome;

            //-----------------------------------------------------------------------------------
            View v = View.Inflate(this, Resource.Layout.ACTIVITY_LIST, null);

            // The inflated list layout is added to the VS_MAIN switcher before ActivityListView
            // and the other views below are looked up.
            FindViewById<ViewSwitcher>(Resource.Id.VS_MAIN).AddView(v);

            // Removed first so the F-key handler is attached at most once, and only in the branch
            // below that uses it.
            OnKeyDownF -= new KeyDownF(handleOnKeyDownF);


            BT = FindViewById<ImageButton>(Resource.Id.ImageButtonMenu);
            LoadMenu(Resource.Layout.MENU_ALL);

            // A layout without VS_CONTEXT gets the split context menus with F-key support and a
            // home button; otherwise one combined context menu layout is loaded.
            if (FindViewById<ViewSwitcher>(Resource.Id.VS_CONTEXT) == null)
            {
                LoadMenuContext1(Resource.Layout.MENU_CONTEXT1_CONTEXT2_DOUBLE_ARROW);
                LoadMenuContext2(Resource.Layout.MENU_CONTEXT2_ACTIVITY_LIST);
                OnKeyDownF += new KeyDownF(handleOnKeyDownF);
                // ClickHome is attached only in this branch, matching the guarded unhook at the
                // top of load.
                FindViewById<Button>(Resource.Id.MENU_CONTEXT3_TAB_2).Click += ClickHome;
            }
            else
            {
                LoadMenuContext(Resource.Layout.MENU_CONTEXT_ACTIVITY_LIST);
            }
            
            // Both layout branches provide these buttons, so the handlers are attached outside the
            // branch.
            FindViewById<Button>(Resource.Id.MENU_CONTEXT3_BACK).Click += Click1;
            FindViewById<Button>(Resource.Id.MENU_CONTEXT3_OK).Click += Click2;

            ActivityListView = FindViewById<ListView>(Resource.Id.ACTIVITY_LIST);

            SetCurrentMenu(Resource.Id.MENU_ACTIVITY_LIST);
            // LoadBT must run after the buttons and ActivityListView are found, since it sets the
            // buttons and fills the list.
            LoadBT();
            //-----------------------------------------------------------------------------------

        }

        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            // The view is rebuilt, but fields such as DO, DT1 and SELITEM keep their values
            // because the activity is not recreated.
            load();
         }


        void handleOnKeyDownF(Keycode keycode)
        {
            // F1, F7 and F6 act as the back, OK and home buttons; any other key is ignored.
            switch (keycode)
            {
                case Keycode.F1:          FindViewById<Button>(Resource.Id.MENU_CONTEXT3_BACK).PerformClick(); break;
                case Keycode.F7:          FindViewById<Button>(Resource.Id.MENU_CONTEXT3_OK).PerformClick(); break;
                case Keycode.F6:          FindViewById<Button>(Resource.Id.MENU_CONTEXT3_TAB_2).PerformClick(); break;
            }
        }

        protected override void OnStop()
        {
            global::Android.OS.PowerManager pm = global::Android.OS.PowerManager.FromContext(this);

            base.OnStop();

            {

                // Finish is called only when the screen is on and the activity is already
                // finishing; a stop with the screen off does not finish it here.
                if (pm.IsScreenOn && IsFinishing) { this.Finish(); }
            }
        }



        

        protected override void OnResume()
        {
            base.OnResume();
        }



        /// <summary>
        /// Opens the main app screen and finishes this one, so this list is not left behind it.
        /// </summary>
        private void ClickHome(object sender, EventArgs e)
        {
            Intent i = new Intent();
            i.SetClass(this, typeof(MAIN_APP_SCREEN));
            StartActivity(i);
            this.Finish();
        }
        
        private void Click2(object sender, EventArgs e)
        {
            if (FindViewById<Button>(Resource.Id.MENU_CONTEXT3_OK).Tag != null)
            {
                // The context menu is hidden before either action opens a dialog or a new screen.
                HideContextMenu();

                // The Tag is set by LoadBT: 1 opens the activity choice and -1 opens the sign-off
                // screen; a null Tag means the button has no action.
                int OperatorAction = int.Parse(FindViewById<Button>(Resource.Id.MENU_CONTEXT3_OK).Tag.ToString());
                if (OperatorAction==1)
                {
                    AlertDialog.Builder AD = new AlertDialog.Builder(this);
                    AD.SetTitle(Resource.String.What_is_your_current_activity);
                    AD.SetIcon(global::Android.Resource.Drawable.IcInputGet);
                    // Tapping a row calls ListClicked with its position in e.Which.
                    AD.SetItems(BO_Activity.GetAllName(), new EventHandler<DialogClickEventArgs>(ListClicked));
                    AD.Create();
                    AD.Show();
               }

                if (OperatorAction==-1)
                {   
                    Intent i = new Intent();
                    i.SetClass(this, typeof(ACTIVITY_SIGN_OFF));
                    StartActivity(i);
                    // This screen is finished so going back from the sign-off screen does not
                    // return to it.
                    this.Finish(); 
                }
            }
        }
        /// <summary>
        /// Handles a row picked in the activity dialog opened by Click2.
        /// </summary>
        private void ListClicked(object sender, DialogClickEventArgs e)
        {
            // EDITTIME decides whether a start date and time are asked for; without it the picked
            // activity is started at once.
            if (BO_User.GetCurrent().EDITTIME)
            {
                // DO false makes OnTimeSet start the picked activity instead of reading the back
                // button Tag.
                DO = false;
                SELITEM = e.Which;
                // UpdateDate(DateTime.Now) on the next line sets the shown date, so the month
                // given here is replaced.
                dialog = new DatePickerDialog(this, OnDateSet, DateTime.Now.Year, DateTime.Now.AddMonths(-1).Month, DateTime.Now.Day);
                dialog.UpdateDate(DateTime.Now);
                // The dismiss handler clears dialset so the next date selection can open the time
                // dialog again.
                dialog.DismissEvent += HandleDismissEvent;
                dialog.SetTitle(Resource.String.PLEASE_ENTER_ACTIVITY_START_DATE);
                dialog.Show();
            }
            else
            {
                BO_Activity_User M2 = new BO_Activity_User();
                // The Start overload without a time is used here, and e.Which indexes
                // BO_Activity.GetAll directly.
                M2.Start(BO_Activity.GetAll()[e.Which].Bo_Id);
                LoadBT();
            }
        }

        private void HandleDismissEvent(object sender, EventArgs e)
        {
            // Handles dismissal of the date dialog opened from the list and of every time dialog.
            dialset = false;
        }


        /// <summary>
        /// Called by the date dialog from either Click1 or ListClicked; both paths continue in
        /// OnTimeSet.
        /// </summary>
        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // dialset keeps a second date-set callback from opening another time dialog before the
            // first one is dismissed.
            if (dialset == false)
            {
                dialset = true;
                // The picked date is kept for OnTimeSet to complete with the hour and minute.
                DT1 = e.Date ;
                // The time dialog opens at the current hour and minute in 24-hour mode.
                TimePickerDialog dialog1 = new TimePickerDialog(this, OnTimeSet, DateTime.Now.Hour, DateTime.Now.Minute, true);
                dialog1.SetTitle(Resource.String.PLEASE_ENTER_ACTIVITY_START_TIME);
                dialog1.DismissEvent += HandleDismissEvent;
                dialog1.Show();
            }
        }

        /// <summary>
        /// Applies the chosen moment in one of three ways: a warning when it lies in the future,
        /// the back button's action when DO is true, or starting the activity at SELITEM when DO is
        /// false.
        /// </summary>
        void OnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Runs only when the chosen date carries no hour, so the hour and minute picked in the
            // time dialog are added to midnight of that day.
            if (DT1.Hour == 0)
            {
                dialset = false;
                // For example, a picked date at midnight with 14 and 30 chosen becomes 14:30 on
                // that day, still in local time until the conversion below.
                DT1 = DT1.AddHours(e.HourOfDay).AddMinutes(e.Minute);
                // The current entry is read before anything is saved, so every check below
                // compares with the state before this change; E may be null.
                BO_Activity_User E = BO_Activity_User.GetCurrent();
                // Converted to UTC so it can be compared with E's dates, which this class turns
                // into local time only for display.
                DT1 = DT1.ToUniversalTime();
                // A time more than one minute ahead of now is rejected and nothing is saved.
                if (DT1 > DateTime.Now.ToUniversalTime().AddMinutes(1))
                {
                    AlertDialog.Builder AD = new AlertDialog.Builder(this);
                    AD.SetTitle(Resource.String.NOT_YET_PASSED_TITLE);
                    AD.SetIcon(global::Android.Resource.Drawable.IcDialogAlert);
                    AD.SetMessage(Resource.String.NOT_YET_PASSED);
                    // The OK handler does nothing beyond closing the dialog.
                    AD.SetPositiveButton(Resource.String.OK, delegate
                    {
                        return;
                    });
                    AD.Show();
                }
                else if (DO)
                {
                    // The back button Tag comes from LoadBT: -1 signs off, -2 takes a break, 2
                    // ends the current activity.
                    int OperatorAction = int.Parse(FindViewById<Button>(Resource.Id.MENU_CONTEXT3_BACK).Tag.ToString());
                    // Sign-off is saved as a new entry with activity id -1 at the chosen time.
                    if (OperatorAction == -1)
                    {
                        // Without a current entry there is nothing to compare with, so the
                        // sign-off is saved without a check.
                        if(E != null)
                        {
                            // The new entry must start after the current activity ends; otherwise
                            // the message shows that end time.
                            if (DT1 > E.End_Date)
                            {
                                BO_Activity_User M3 = new BO_Activity_User();
                                M3.Start(-1, DT1);
                            }
                            else
                            {
                                AlertDialog.Builder AD = new AlertDialog.Builder(this);
                                AD.SetTitle(Resource.String.NOT_YET_PASSED_TITLE);
                                AD.SetIcon(global::Android.Resource.Drawable.IcDialogAlert);
                                // The message ends with the current entry's end time in local
                                // time, written as dd/MM/yyyy HH:mm.
                                string Message = Resources.GetString(Resource.String.NOT_AUTHORISED_SIGN_OFF) + " " + E.End_Date.ToLocalTime().ToString("dd/MM/yyyy HH:mm");
                                AD.SetMessage(Message);
                                AD.SetPositiveButton(Resource.String.OK, delegate
                                {
                                    return;
                                });
                                AD.Show();
                            }
                        }
                        else
                        {
                            BO_Activity_User M3 = new BO_Activity_User();
                            M3.Start(-1, DT1);
                        }
                    }

                    // A break is checked against the current entry's end time in the same way as a
                    // sign-off.
                    if (OperatorAction == -2)
                    {  
                        if(E != null)
                        {
                            if (DT1 > E.End_Date)
                            {

                                BO_Activity_User M3 = new BO_Activity_User();

                                // A break is saved as an entry with activity id -2 that starts and
                                // ends at the same moment.
                                M3.Start(-2, DT1);
                                M3.End(DT1);
                            }
                            else
                            {
                                AlertDialog.Builder AD = new AlertDialog.Builder(this);
                                AD.SetTitle(Resource.String.NOT_YET_PASSED_TITLE);
                                AD.SetIcon(global::Android.Resource.Drawable.IcDialogAlert);
                                string Message = Resources.GetString(Resource.String.NOT_AUTHORISED_BREAK) + " " + E.End_Date.ToLocalTime().ToString("dd/MM/yyyy HH:mm");
                                AD.SetMessage(Message);
                                AD.SetPositiveButton(Resource.String.OK, delegate
                                {
                                    return;
                                });
                                AD.Show();
                            }

                        }
                        else
                        {
                            BO_Activity_User M3 = new BO_Activity_User();
                            M3.Start(-2, DT1);
                            M3.End(DT1);
                        }

                    }

                    // Ending an activity closes the current entry at DT1 instead of starting a new
                    // one.
                    if (OperatorAction == 2)
                    {
                        if(E != null)
                        {
                            // The end time must be later than the start of the current activity.
                            if (DT1 > E.Start_Date)
                            {
                                BO_Activity_User.GetCurrent().End(DT1);
                            }
                            else
                            {
                                AlertDialog.Builder AD = new AlertDialog.Builder(this);
                                AD.SetTitle(Resource.String.NOT_YET_PASSED_TITLE);
                                AD.SetIcon(global::Android.Resource.Drawable.IcDialogAlert);
                                string Message = Resources.GetString(Resource.String.NOT_AUTHORISED_BREAK) + " " + E.Start_Date.ToLocalTime().ToString("dd/MM/yyyy HH:mm");
                                AD.SetMessage(Message);
                                AD.SetPositiveButton(Resource.String.OK, delegate
                                {
                                    return;
                                });
                                AD.Show();
                            }
                        }
                        else
                        {
                            BO_Activity_User.GetCurrent().End(DT1);
                        }
                    }
                    
                }
                else
                {

                    if(E != null)
                    {
                        // A new activity needs the chosen time to be after the current activity's
                        // end.
                        if (DT1 > E.End_Date)
                        {
                            BO_Activity_User M3 = new BO_Activity_User();
                            // SELITEM is the position picked in the dialog and indexes
                            // BO_Activity.GetAll, the same order as GetAllName gives.
                            M3.Start(BO_Activity.GetAll()[SELITEM].Bo_Id, DT1);
                        }
                        else
                        {
                            AlertDialog.Builder AD = new AlertDialog.Builder(this);
                            AD.SetTitle(Resource.String.NOT_YET_PASSED_TITLE);
                            AD.SetIcon(global::Android.Resource.Drawable.IcDialogAlert);
                            string Message = Resources.GetString(Resource.String.NOT_AUTHORISED_SIGN_OFF) + " " + E.End_Date.ToLocalTime().ToString("dd/MM/yyyy HH:mm");
                            AD.SetMessage(Message);
                            AD.SetPositiveButton(Resource.String.OK, delegate
                            {
                                return;
                            });
                            AD.Show();
                        }
                    }
                    else
                    {
                        BO_Activity_User M3 = new BO_Activity_User();
                        // With no current entry, the picked activity is started without any time
                        // check.
                        M3.Start( BO_Activity.GetAll()[SELITEM].Bo_Id, DT1);
                    }
                }

                // Runs after every path except the future-time warning, so the buttons and list
                // show the saved state.
                LoadBT();
            }
        }

        //Manual
        private void Click1(object sender, EventArgs e)
        {
            // With manual time entry, the back action waits until a date and time are chosen;
            // OnTimeSet then reads the back button Tag because DO is true.
            if (BO_User.GetCurrent().EDITTIME)
            {
                DO = true;
                // No dismiss handler is attached to this date dialog, so dialset is cleared only
                // by the time dialog's dismissal or by OnTimeSet.
                dialog = new DatePickerDialog(this, OnDateSet, DateTime.Now.Year, DateTime.Now.AddMonths(-1).Month, DateTime.Now.Day);
                dialog.UpdateDate(DateTime.Now);
                dialog.SetTitle("Select date"); 
                dialog.Show();
            }
            else
            {
                // Without manual time entry, the Tag action is applied at once with the current
                // time.
                int OperatorAction = int.Parse(FindViewById<Button>(Resource.Id.MENU_CONTEXT3_BACK).Tag.ToString());
                if (OperatorAction == -1)
                {
                    BO_Activity_User M3 = new BO_Activity_User();
                    // Sign-off uses the Start overload without a time.
                    M3.Start(-1);
                }

                if (OperatorAction == -2)
                {
                    BO_Activity_User M3 = new BO_Activity_User();
                    // The UTC moment is taken once so Start and End receive exactly the same
                    // value.
                    DateTime DT2 = System.DateTime.Now.ToUniversalTime();
                    M3.Start(-2, DT2);
                    M3.End(DT2);
                }

                if (OperatorAction == 2)
                {
                    // End without a time closes the current entry.
                    BO_Activity_User.GetCurrent().End();
                }
                LoadBT();

            }

        }

        /// <summary>
        /// Sets the button labels and Tags from the current activity. Button 2 is cleared first, so
        /// states that do not set it leave it blank with a null Tag.
        /// </summary>
        private void LoadBT()
        {
            Button B1 = FindViewById<Button>(Resource.Id.MENU_CONTEXT3_BACK);//--TYPE A
            Button B2 = FindViewById<Button>(Resource.Id.MENU_CONTEXT3_OK);//--TYPE B

            B2.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
            B2.Text = "";
            B2.Tag = null;


            // The current entry picks the buttons: none gives sign-off only; id -1 gives break
            // plus activity choice; id -2 gives sign-off plus the sign-off screen; equal start and
            // end give end activity only; any other entry gives break plus activity choice.
            BO_Activity_User Act = BO_Activity_User.GetCurrent();
            if (Act == null)
            {
                B1.SetText(Resource.String.Sign_off);
                B1.SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.icon_sqr_user), null, null);
                B1.Tag = -1;
            }
            else if(Act.Activity_ID == -1)
            {
                B1.SetText(Resource.String.Start_Break);
                B1.SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.icon_sqr_user), null, null);
                B1.Tag = -2;


                B2.SetText(Resource.String.End_Break);
                B2.SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.icon_sqr_tick), null, null);
                B2.Tag = 1;
            }
            else if (Act.Activity_ID == -2)
            {
                B1.SetText(Resource.String.Sign_off);
                B1.SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.icon_sqr_user), null, null);
                B1.Tag = -1;

                B2.SetText(Resource.String.End_Activity);
                B2.SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.icon_sqr_break), null, null);
                // Tag -1 on button 2 makes Click2 open the sign-off screen rather than sign off at
                // once.
                B2.Tag = -1;
            }
            else if (Act.Start_Date == Act.End_Date)
            {
                // Only reached for ids other than -1 and -2 whose Start_Date equals End_Date; Tag
                // 2 makes the back button end the entry.
                B1.SetText(Resource.String.End_Activity);
                B1.SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.icon_sqr_user), null, null);
                B1.Tag = 2;
            }
            else
            {

                B1.SetText(Resource.String.Start_Break);
                B1.SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.icon_sqr_user), null, null);
                B1.Tag = -2;

                B2.SetText(Resource.String.End_Break);
                B2.SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.icon_sqr_tick), null, null);
                B2.Tag = 1;
            }

            // The list is refilled on every button update, so each state change also refreshes the
            // entries and the count.
            PopulateTable();

        }

        void MENU_CLICK(object sender, EventArgs e)
        {
            // Opens the menu provided by the MENU base class.
            ShowMenu();
        }

        void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            // Calls Toggle from the MENU base class.
            Toggle();
        }



        //*********************************************List
        private void PopulateTable()
        {

            // Any failure while filling the list is ignored and the list and title are left
            // unchanged.
            try
            {
                // The adapter is rebuilt from a new query on each call rather than updated in
                // place.
                Activities = BO_Activity_User.GetAll();
                ActivityListAdapter = new ACTIVITY_LIST_ADAPTATOR(this, Activities);
                ActivityListView.Adapter = ActivityListAdapter;
                // The title is reset from the resource first, so repeated calls do not append the
                // count more than once.
                FindViewById<TextView>(Resource.Id.TextViewTM1).SetText(Resource.String.ACTIVITY_LIST);
                TextView TM1 = FindViewById<TextView>(Resource.Id.TextViewTM1);
                // The title shows the entry count, for example "(5)" when there are five entries.
                TM1.Text += "(" + (Activities.Count).ToString() + ")";
            }

            catch (Exception)
            {
            }
        }
    }


    /// <summary>
    /// Dialog fragment that returns the base DialogFragment dialog and takes no action when a time
    /// is set.
    /// </summary>
    public class TimePickerFragment : DialogFragment, TimePickerDialog.IOnTimeSetListener
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return base.OnCreateDialog(savedInstanceState);
        }

        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {

        }
    }
}
