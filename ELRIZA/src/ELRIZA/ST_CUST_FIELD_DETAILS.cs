/*
 * Shows one stored custom-field answer for a stock item and lets the user edit and save it.
 * OnCreate reads the record and navigation ids from the launching intent, then Load builds the
 * screen and LoadData fills it from the STOCKCUSTANSWER record, choosing the input widget by the
 * record's TYPE. Date answers go through a date dialog and then a time dialog, which share the DT
 * and dialset fields. Saving rereads the record, copies the widget values into it, saves it, and
 * starts STOCK_DETAILS with the same stock and job ids before finishing. Going back does the same
 * without saving.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using ELRIZA.MVC.BO;
using Android.Graphics;
using Java.IO;
using Android.Net;
using Android.Provider;
using Android.Util;
using Android.Text;


namespace ELRIZA
{
    /// <summary>
    /// With ConfigChanges.ScreenSize, a screen-size change calls OnConfigurationChanged on this
    /// instance instead of recreating the activity.
    /// </summary>
    [Activity(Label = "JOB_WORKSHEET_DETAILS", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ST_CUST_FIELD_DETAILS : MENU
    {
        /// <summary>
        /// Id of the STOCKCUSTANSWER record shown and saved here, read from the WORKSHEET extra, or
        /// 0 when that extra is absent.
        /// </summary>
        private int WORK_ID = 0;
        private int JOB_ID = 0;
        private int WID = 0;
        private int STOCK = 0;
        private ImageButton BT;
        private bool Pic = false;
        private DatePickerDialog dialog;
        /// <summary>
        /// Stays default(DateTime) until a date is picked, and the save step uses that to decide
        /// whether to overwrite a date answer.
        /// </summary>
        private DateTime DT;
        /// <summary>
        /// True while a time dialog opened by a date pick is still pending.
        /// </summary>
        private bool dialset = false;
        private STOCKCUSTANSWER WK;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            WORK_ID = this.Intent.GetIntExtra("WORKSHEET", 0);
            WID = this.Intent.GetIntExtra("WID", 0);
            JOB_ID = this.Intent.GetIntExtra("JOB_ID", 0);
            STOCK = this.Intent.GetIntExtra("STOCK", 0);
            Load();

        }
        /// <summary>
        /// Load runs again here, which reinflates the layout and refills it from the stored record.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            this.Load();

        }
        private void Load()
        {
            // Removing the handlers first keeps them from being attached twice when Load runs
            // again after a configuration change, and removing one that is not attached does
            // nothing.
            this.OnMenuBtClick -= HandleOnBtPressed;
            this.OnBtPressedMenu -= HandleOnBtPressedMenu;

            View view = View.Inflate(this, Resource.Layout.WC_DETAILS, null);
            this.FindViewById<ViewSwitcher>(Resource.WCDetails.ViewSwitcher01).AddView(view);
            BT = FindViewById<ImageButton>(Resource.WCDetails.bt_bigbt);
            // The branch depends on the layout variant. Without ViewSwitcher02, the MENU2 buttons
            // carry back (menubt) and save (settbt). With it, the base class's main button goes
            // back and its menu button saves.
            if (this.FindViewById<ViewSwitcher>(Resource.WCDetails.ViewSwitcher02) == null)
            {
                this.LoadMenuContext1(Resource.Layout.BUTT);
                this.LoadMenuContext2(Resource.Layout.MENU2);
                FindViewById<Button>(Resource.MENU2.menubt).Click += HandleClick2;
                FindViewById<Button>(Resource.MENU2.settbt).Click += HandleClick3;
            }
            else
            {
                this.SetMainButtonImage(Resource.Drawable.bt_jw53_backarrow);
                this.SetMainMenuButtonImage(Resource.Drawable.bt_jw53_back_add);
                this.OnMenuBtClick += HandleOnBtPressed;
                this.OnBtPressedMenu += HandleOnBtPressedMenu;
                this.LoadMenuContext(Resource.Layout.Caption);
            }
            SlidingMenu.IsSlidingEnabled = false;
            LoadData();
            FindViewById<TextView>(Resource.WCDetails.lblCapt).SetText(Resource.String.Time_taken);
            // Appends the position, so POSITION 3 and POSITIONTOTAL 10 give "(3\10)", because the
            // "\\" literal is a single backslash.
            FindViewById<TextView>(Resource.WCDetails.lblCapt).Text += "(" + this.Intent.GetIntExtra("POSITION", 0).ToString() + "\\" + this.Intent.GetIntExtra("POSITIONTOTAL", 0).ToString() + ")";
            this.FindViewById<TextView>(Resource.WCDetails.lblWS_DATE).Click += HandleClick1;
        }

        void HandleClick3(object sender, EventArgs e)
        {
            HandleOnBtPressedMenu();
        }

        void HandleClick2(object sender, EventArgs e)
        {
            HandleOnBtPressed();
        }

        private void HandleClick1(object sender, EventArgs e)
        {
            // DatePickerDialog takes a zero-based month, hence Month - 1, and the dialog opens on
            // today.
            dialog = new DatePickerDialog(this, OnDateSet, DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
            dialog.SetTitle("Select date");
            dialog.Show();
        }

        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // The flag lets only one time dialog open per date pick, and cancelling that dialog
            // clears it so that a later pick works again.
            if (dialset == false)
            {
                dialset = true;
                // The picked day arrives at midnight, so DT.Hour stays 0 until the time is added.
                DT = e.Date;
                TimePickerDialog timepickerDiag = new TimePickerDialog(this, OnTimeSet, 12, 0, true);
                timepickerDiag.CancelEvent += (s, a) => dialset = false;
                timepickerDiag.SetTitle("Select time");
                timepickerDiag.Show();
            }
        }
        private void OnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // The hour check keeps the time from being added twice: picking 14:30 turns midnight
            // into 14:30, and a repeated call then sees hour 14 and changes nothing.
            if (DT.Hour == 0)
            {
                dialset = false;
                DT = DT.AddHours(e.HourOfDay).AddMinutes(e.Minute);
                FindViewById<TextView>(Resource.WCDetails.lblWS_DATE).Text = DT.ToString("dd/MM/yyyy HH:mm");

            }
        }

        private void HandleOnBtPressedMenu()
        {
            // Rereads the record rather than reusing the one from LoadData. ANSWER first takes the
            // text box value, and for the date type that hidden box still holds the stored answer,
            // so the old value survives unless DT was set.
            WK = STOCKCUSTANSWER.GetByID(WORK_ID);
            WK.ANSWER = FindViewById<EditText>(Resource.WCDetails.edtWCQ).Text;
            WK.NOTES = FindViewById<EditText>(Resource.WCDetails.edtNotes).Text;
            // Cleared so the edited record reads as not sent.
            WK.IS_SEND = false;
            switch ((BO_WorksheetQuestionType)WK.TYPE)
            {
                case BO_WorksheetQuestionType.WORKCODE_LIST:
                case BO_WorksheetQuestionType.CUST_LIST_CHECK:
                        // For list types, the spinner's selected-items string replaces whatever
                        // the hidden text box held.
                        WK.ANSWER = FindViewById<MultiSelectSpinnerExample.MultiSelectSpinner>(Resource.WCDetails.spnlist).BuildSelectedItemString();
                    break;
                case BO_WorksheetQuestionType.INIT_INSPECTION_DUE_DATE:
                        // If no date was picked, DT is still default(DateTime) and the existing
                        // answer is kept.
                        if (DT != default(DateTime))
                            WK.ANSWER = DT.ToString("dd/MM/yyyy HH:mm");
                    break;
            }
            WK.Save();
           
            Intent i = new Intent();
            i.SetClass(this, typeof(STOCK_DETAILS));
            i.PutExtra("STOCK", STOCK);
            i.PutExtra("JOB", JOB_ID);
            // RELOAD 1 goes to STOCK_DETAILS along with the same stock and job ids.
            i.PutExtra("RELOAD", 1);
            StartActivity(i);
            this.Finish();
        }

        /// <summary>
        /// Returns to STOCK_DETAILS without saving, so any edits on screen are dropped.
        /// </summary>
        private void HandleOnBtPressed()
        {
            Intent i = new Intent();
            i.SetClass(this, typeof(STOCK_DETAILS));
            i.PutExtra("STOCK", STOCK);
            i.PutExtra("JOB", JOB_ID);
            i.PutExtra("RELOAD", 1);
            StartActivity(i);
            this.Finish();
        }

        /// <summary>
        /// Saves like the menu handler, but writes the text box value for every type and sends no
        /// RELOAD extra.
        /// </summary>
        private void HandleClick(object sender, EventArgs e)
        {
            WK = STOCKCUSTANSWER.GetByID(WORK_ID);
            WK.ANSWER = FindViewById<EditText>(Resource.WCDetails.edtWCQ).Text;
            WK.NOTES = FindViewById<EditText>(Resource.WCDetails.edtNotes).Text;
            WK.IS_SEND = false;
            WK.Save();

            Intent i = new Intent();
            i.SetClass(this, typeof(STOCK_DETAILS));
            i.PutExtra("STOCK", STOCK);
            i.PutExtra("JOB", JOB_ID);
            StartActivity(i);
            this.Finish();
        }
        protected override void OnStop()
        {
            PowerManager power = PowerManager.FromContext(this);
            base.OnStop();
            // Calls Finish only when the activity is already finishing, the screen is on and Pic
            // is false. Pic is reset after every stop.
            if ((!Pic && power.IsScreenOn) && this.IsFinishing)
            {
                this.Finish();
            }
            Pic = false;
        }
        void MENU_CLICK(object sender, EventArgs e)
        {
            this.ShowMenu();
        }
        void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            this.Toggle();
        }
        private void LoadData()
        {
            // Every optional widget is hidden first, and then the TYPE switch shows only what that
            // type needs. Types not listed keep the plain text box with the layout's own input
            // type.
            WK = STOCKCUSTANSWER.GetByID(WORK_ID);
            this.FindViewById<TextView>(Resource.WCDetails.lbl_Desc).Text = WK.LABEL;
            FindViewById<EditText>(Resource.WCDetails.edtWCQ).Enabled = true;

            FindViewById<LinearLayout>(Resource.WCDetails.Ynbuttonrow).Visibility = Android.Views.ViewStates.Gone;
            FindViewById<LinearLayout>(Resource.WCDetails.QR_txt).Visibility = Android.Views.ViewStates.Gone;
            FindViewById<LinearLayout>(Resource.WCDetails.Photo).Visibility = Android.Views.ViewStates.Gone;
            FindViewById<LinearLayout>(Resource.WCDetails.PhotoPic).Visibility = Android.Views.ViewStates.Gone;


            FindViewById<LinearLayout>(Resource.WCDetails.NotesView).Visibility = Android.Views.ViewStates.Gone;
            FindViewById<LinearLayout>(Resource.WCDetails.NotesEdt).Visibility = Android.Views.ViewStates.Gone;
            FindViewById<LinearLayout>(Resource.WCDetails.signaturebut).Visibility = Android.Views.ViewStates.Gone;
            FindViewById<MultiSelectSpinnerExample.MultiSelectSpinner>(Resource.WCDetails.spnlist).Visibility = Android.Views.ViewStates.Gone;
            this.FindViewById<TextView>(Resource.WCDetails.lblWS_DATE).Visibility = Android.Views.ViewStates.Gone;
            FindViewById<EditText>(Resource.WCDetails.edtNotes).Text = WK.NOTES;
            FindViewById<EditText>(Resource.WCDetails.edtNotes).Visibility = Android.Views.ViewStates.Gone;
            this.FindViewById<TextView>(Resource.WCDetails.edtNotesTxt).Visibility = Android.Views.ViewStates.Gone;
            // Every type gets the stored answer in the text box, which the save step reads back
            // even for types that hide the box.
            FindViewById<EditText>(Resource.WCDetails.edtWCQ).Text = WK.ANSWER;
            switch ((ELRIZA.MVC.BO.BO_WorksheetQuestionType)WK.TYPE)
            {
                case BO_WorksheetQuestionType.TEXT:
                    FindViewById<EditText>(Resource.WCDetails.edtWCQ).InputType = Android.Text.InputTypes.ClassText;
                    FindViewById<EditText>(Resource.WCDetails.edtWCQ).Text = WK.ANSWER;
                    break;
                case BO_WorksheetQuestionType.INIT_INSPECTION_DUE_DATE:
                    
                    this.FindViewById<TextView>(Resource.WCDetails.lblWS_DATE).Visibility = Android.Views.ViewStates.Visible;
                    this.FindViewById<EditText>(Resource.WCDetails.edtWCQ).Visibility = Android.Views.ViewStates.Gone;
                    break;
                case BO_WorksheetQuestionType.NUMBER:
                    FindViewById<EditText>(Resource.WCDetails.edtWCQ).InputType = Android.Text.InputTypes.ClassNumber;
                    FindViewById<EditText>(Resource.WCDetails.edtWCQ).Text = WK.ANSWER;
                    break;
                case BO_WorksheetQuestionType.DECIMAL:
                    FindViewById<EditText>(Resource.WCDetails.edtWCQ).InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
                    FindViewById<EditText>(Resource.WCDetails.edtWCQ).Text = WK.ANSWER;
                    break;
                case BO_WorksheetQuestionType.HEADER:
                    FindViewById<EditText>(Resource.WCDetails.edtWCQ).Enabled = false;
                    FindViewById<EditText>(Resource.WCDetails.edtWCQ).Text = WK.ANSWER;
                    break;
                case BO_WorksheetQuestionType.CUST_LIST_CHECK:
                case BO_WorksheetQuestionType.WORKCODE_LIST:
                    FindViewById<MultiSelectSpinnerExample.MultiSelectSpinner>(Resource.WCDetails.spnlist).Visibility = Android.Views.ViewStates.Visible;
                    FindViewById<EditText>(Resource.WCDetails.edtWCQ).Visibility = Android.Views.ViewStates.Gone;
                    // EXTRA and ANSWER must both be non-null here, because Split is called on
                    // each.
                    ArrayAdapter<string> aa = new ArrayAdapter<string>(this, Resource.Layout.simple_spinner_item1, WK.EXTRA.Split(','));
                    List<string> li = new List<string>();
                    List<string> lir = new List<string>();
                    // Options from EXTRA are kept untrimmed while answer parts are trimmed, so
                    // ANSWER "A, C" selects "A" and "C" from EXTRA "A,B,C".
                    foreach (string x in WK.EXTRA.Split(','))
                    {
                        li.Add(x);
                    }
                    foreach (string x in WK.ANSWER.Split(','))
                    {
                        lir.Add(x.Trim());
                    } 

                    FindViewById<MultiSelectSpinnerExample.MultiSelectSpinner>(Resource.WCDetails.spnlist).SetItems(li);
                    this.FindViewById<MultiSelectSpinnerExample.MultiSelectSpinner>(Resource.WCDetails.spnlist).SetSelection(lir);

                    this.FindViewById<MultiSelectSpinnerExample.MultiSelectSpinner>(Resource.WCDetails.spnlist)._isSimple = (WK.TYPE == 12);
                    break;
            }
        }
        public void Fin(object sender, EventArgs e)
        {

        }
        public void FinSave(object sender, EventArgs e)
        {

        }
    }
}
