/*
 * Two Android activities are defined here. CONTACT_NEW_JOB shows a contact's address and names,
 * lets the user pick a job type, a note and a date then time, and stores the entry as a
 * BO_JOBNEWBO. When a job is created through BO_Job.CreateJob, it opens that job's details;
 * otherwise it returns to JOB_LISTL. DT and dialset tie the date picker, the time picker and the
 * create button together. WORKSHEET_SIGN loads a worksheet response, lets the user draw a
 * signature on it, saves it and returns to the worksheet details, passing on the extras it
 * received.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ELRIZA.MVC.BO;
using Java.IO;
using Java.Lang;
using Java.Text;
using Java.Util.Zip;
using Java.Util;
using Newtonsoft.Json;
using SlidingMenuSharp;
using Android.Locations;

namespace ELRIZA
{
    /// <summary>
    /// Orientation and screen-size changes call OnConfigurationChanged instead of recreating the
    /// activity, and OnConfigurationChanged builds the screen again through Load.
    /// </summary>
    [Activity(Label = "CONTACT_NEW_JOB", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class CONTACT_NEW_JOB : MENU
    {
        #region "Variables"
        ImageButton BT;
        /// <summary>
        /// Job types in the same order as the spinner adapter, so the spinner's
        /// SelectedItemPosition indexes straight into this list. If the list is empty the position
        /// is -1 and indexing throws.
        /// </summary>
        List<BO_JobTYpe> LIA = new List<BO_JobTYpe>();
        /// <summary>
        /// Filled from the "CONTACT" intent extra and used only as the key for BO_CONTACT.GetByID.
        /// </summary>
        int JOB_ID=0;
        DatePickerDialog dialog;
        /// <summary>
        /// Stays at default(DateTime), year 1, until a date is picked; HandleClick1 treats a year
        /// of 2000 or later as a chosen date.
        /// </summary>
        DateTime DT;
        /// <summary>
        /// Set once a date is accepted so OnDateSet opens no more than one time picker until it is
        /// cleared again.
        /// </summary>
        bool dialset = false;
        #endregion
        #region "Functions"
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Load();
        }
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }
        private void Load()
        {

            // Handlers are removed before one of them is added back below, so a second Load after
            // a configuration change leaves each attached once; removing a handler that was never
            // attached does nothing.
            OnMenuBtClick -= HandleOnMenuBtClick;
            OnKeyDownF -=HandleOnKeyDownF;

            View vw = View.Inflate(this, Resource.Layout.CONTACT_NEW_JOB, null);
            ViewSwitcher vs = FindViewById<ViewSwitcher>(Resource.Id.viewSwitcher);
            vs.AddView(vw);
            BT = FindViewById<ImageButton>(Resource.Id.CONTACT_NEW_JOB_BackBi);

            SlidingMenu.IsSlidingEnabled = false;

            LoadMenu(Resource.Layout.MENUMAIN);

            // When the layout has no VSCM view (the horizontal case), two context menus and
            // function-key handling are used; otherwise one context menu and a close button that
            // leads back to the list.
            if (FindViewById<ViewSwitcher>(Resource.Id.VSCM)==null)
            {
                //HORIZONTAL
                LoadMenuContext1(Resource.Layout.CONTACT_NEW_JOB_MENU1);
                LoadMenuContext2(Resource.Layout.CONTACT_NEW_JOB_MENU3);
                OnKeyDownF +=HandleOnKeyDownF;
            }
            else
            {
                //VERTICAL
                LoadMenuContext(Resource.Layout.CONTACT_NEW_JOB_MENU2);
                SetMainButtonImage(Resource.Drawable.CloseButton);
                OnMenuBtClick +=HandleOnMenuBtClick;
            }

            FindViewById<Button>(Resource.Id.CONTACT_NEW_JOB_DraftBu).Click += HandleClick;
            FindViewById<Button>(Resource.Id.CONTACT_NEW_JOB_AddBu).Click += HandleClick1;
            FindViewById<Button>(Resource.Id.CONTACT_NEW_JOB_Bu).Click += HandleClick3;
            FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_DateTV).Click += HandleClick2;
            // With no input type the soft keyboard does not open, so the date can only be entered
            // through the pickers.
            FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_DateTV).InputType = Android.Text.InputTypes.Null;

            // Must be set before LoadData, which reads the contact with this value.
            JOB_ID = Intent.GetIntExtra("CONTACT", 0);
            LoadData();

            FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_Label).SetText(Resource.String.CONTACT_NEW_JOB_Label);

            Window.SetSoftInputMode(Android.Views.SoftInput.AdjustPan | Android.Views.SoftInput.StateAlwaysHidden);

        }
        /// <summary>
        /// F1, F7 and F8 click the same buttons a tap would; this is only subscribed in the
        /// horizontal layout.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    FindViewById<Button>(Resource.Id.CONTACT_NEW_JOB_DraftBu).PerformClick();
                    break;
                case Keycode.F7:
                    FindViewById<Button>(Resource.Id.CONTACT_NEW_JOB_AddBu).PerformClick();
                    break;
                case Keycode.F8:
                    FindViewById<Button>(Resource.Id.CONTACT_NEW_JOB_Bu).PerformClick();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Goes back to JOB_LISTL, passing on the FILTER extra this screen got (0 if absent), and
        /// finishes so this screen is not left behind.
        /// </summary>
        private void HandleOnMenuBtClick()
        {
            Intent intent = new Intent();
            intent.SetClass(this, typeof(JOB_LISTL));
            intent.PutExtra("FILTER", this.Intent.GetIntExtra("FILTER", 0));
            this.StartActivity(intent);
            this.Finish();
        }

        /// <summary>
        /// Saves the entry with a null date and no UID, then goes back to the list without calling
        /// CreateJob.
        /// </summary>
        private void HandleClick3(object sender, EventArgs e)
        {
            new BO_JOBNEWBO()
            {
                _DATE = null,
                _CONTACT_ID = BO_CONTACT.GetByID(JOB_ID).ContactId,
                _NOTE = FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_NoteET).Text,
                _TYPE_ID = LIA[FindViewById<Spinner>(Resource.Id.CONTACT_NEW_JOB_BoxSpin).SelectedItemPosition].BO_ID
            }.Save();
            HideContextMenu();

            Intent intent = new Intent();
            intent.SetClass(this, typeof(JOB_LISTL));
            intent.PutExtra("FILTER", this.Intent.GetIntExtra("FILTER", 0));
            this.StartActivity(intent);
            this.Finish();
        }

        private void HandleClick2(object sender, EventArgs e)
        {
            // Cleared so that choosing a new date can open the time picker again.
            dialset = false;
          
                dialog = new DatePickerDialog(this, OnDateSet, DateTime.Now.Year, DateTime.Now.AddMonths(-1).Month, DateTime.Now.Day);
                // Resets the picker to today, replacing the initial year, month and day arguments.
                dialog.UpdateDate(DateTime.Now);
                dialog.DismissEvent += HandleDismissEvent;
                dialog.SetTitle("Select date");
                dialog.Show();
          
        }

        /// <summary>
        /// Shared by both pickers: dismissing either one lets the next date choice open a time
        /// picker.
        /// </summary>
        private void HandleDismissEvent(object sender, EventArgs e)
        {
            dialset = false;
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            if (!dialset)
            {
                dialset = true;
                // e.Date holds the chosen day at midnight; OnTimeSet adds the hours and minutes to
                // it.
                DT = e.Date;
                // The time picker opens at 12:00 in 24-hour mode.
                TimePickerDialog dialog2 = new TimePickerDialog(this, OnTimeSet, 12, 0, true);
                dialog2.SetTitle("Select time");
                dialog2.DismissEvent += HandleDismissEvent;
                dialog2.Show();
            }
        }

        void OnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Time is added only while DT is still at midnight, so a second time callback cannot
            // add hours twice. For example, choosing 14:30 turns midnight of the picked day into
            // 14:30, shown as dd/MM/yyyy HH:mm.
            if (DT.Hour == 0)
            {
                dialset = false;
                DT = DT.AddHours(e.HourOfDay).AddMinutes(e.Minute);
                FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_DateTV).Text = DT.ToString("dd/MM/yyyy HH:mm");
            }
        }
        private void HandleClick1(object sender, EventArgs e)
        {
            // If a date was chosen, it saves the entry with the date in UTC and a new GUID. It
            // then calls CreateJob with the same UID, the contact id, the type and the local DT. A
            // positive result opens JOB_DETAILSL for that job; otherwise it opens JOB_LISTL
            // without a FILTER.
            if (DT.Year >= 2000)
            {
                BO_JOBNEWBO bo = new BO_JOBNEWBO();
                bo._DATE = DT.ToUniversalTime();
                bo._CONTACT_ID = BO_CONTACT.GetByID(JOB_ID).ContactId;
                bo._NOTE = FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_NoteET).Text;
                bo._TYPE_ID = LIA[FindViewById<Spinner>(Resource.Id.CONTACT_NEW_JOB_BoxSpin).SelectedItemPosition].BO_ID;
                // The same UID is passed to CreateJob below, linking the saved entry to the
                // created job.
                bo._UID = Guid.NewGuid().ToString();
                bo.Save();

                BO_Job BJ = new BO_Job();
                HideContextMenu();

                int JB = BJ.CreateJob(bo._UID, BO_CONTACT.GetByID(JOB_ID).ContactId, LIA[FindViewById<Spinner>(Resource.Id.CONTACT_NEW_JOB_BoxSpin).SelectedItemPosition].BO_ID, DT);

                if (JB > 0)
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(JOB_DETAILSL));
                    intent.PutExtra("JOB", JB);
                    intent.PutExtra("POSITION", 0);
                    intent.PutExtra("POSITIONTOTAL", 0);
                    intent.PutExtra("FILTER", 0);
                    this.StartActivity(intent);
                    this.Finish();
                }
                else
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(JOB_LISTL));
                    this.StartActivity(intent);
                }
                this.Finish();
            }
            else
            {
                // Without a date, the user is asked via ENO_DTG. YES saves the entry with the
                // current time in UTC and _NOW false, then calls CreateJob without a date. NO only
                // closes the dialog and the screen stays open.
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Android.Resource.String.DialogAlert);
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(Resource.String.ENO_DTG);
                alert.SetPositiveButton(Resource.String.YES, (senderrr, er) =>
                {
                    HideContextMenu();

                    BO_JOBNEWBO bo = new BO_JOBNEWBO();
                    bo._DATE = DateTime.Now.ToUniversalTime();
                    bo._NOW = false;
                    bo._CONTACT_ID = BO_CONTACT.GetByID(JOB_ID).ContactId;
                    bo._NOTE = FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_NoteET).Text;
                    bo._TYPE_ID = LIA[FindViewById<Spinner>(Resource.Id.CONTACT_NEW_JOB_BoxSpin).SelectedItemPosition].BO_ID;
                    bo._UID = Guid.NewGuid().ToString();
                    bo.Save();

                    BO_Job BJ = new BO_Job();
                    HideContextMenu();

                    int JB = BJ.CreateJob(bo._UID, BO_CONTACT.GetByID(JOB_ID).ContactId, LIA[FindViewById<Spinner>(Resource.Id.CONTACT_NEW_JOB_BoxSpin).SelectedItemPosition].BO_ID);

                    if (JB > 0)
                    {
                        Intent intent = new Intent();
                        intent.SetClass(this, typeof(JOB_DETAILSL));
                        intent.PutExtra("JOB", JB);
                        intent.PutExtra("POSITION", 0);
                        intent.PutExtra("POSITIONTOTAL", 0);
                        intent.PutExtra("FILTER", 0);
                        this.StartActivity(intent);
                        this.Finish();
                    }
                    else
                    {
                        Intent intent = new Intent();
                        intent.SetClass(this, typeof(JOB_LISTL));
                        this.StartActivity(intent);
                    }
                    this.Finish();

                });
                alert.SetNegativeButton(Resource.String.NO, (senderrr, er) =>
                {
                    // User cancelled the dialog
                });

                alert.Show();
            }         
        }
        /// <summary>
        /// Returns to the list with the received FILTER, saving nothing.
        /// </summary>
        private void HandleClick(object sender, EventArgs e)
        {
            HideContextMenu();
            Intent intent = new Intent();
            intent.SetClass(this, typeof(JOB_LISTL));
            intent.PutExtra("FILTER", this.Intent.GetIntExtra("FILTER", 0));
            this.StartActivity(intent);
            this.Finish();
        }
        protected override void OnStop()
        {
            // PowerManager is taken before base.OnStop. Finish is called again only when the
            // screen is on and the activity is already finishing.
            PowerManager PW = PowerManager.FromContext(this);
            base.OnStop();
            if (PW.IsScreenOn && this.IsFinishing)
            {
                this.Finish();
            }
        }
        #endregion
        #region "Data"
        private void LoadData()
        {
            BO_CONTACT BO = BO_CONTACT.GetByID(JOB_ID);
            // Null contact fields are shown as empty text rather than left unset.
            FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_AddTV).Text = BO.ContactStreet == null ? "" : BO.ContactStreet;
            // The town is added with a leading space only when present, so a post code "1000" with
            // no town shows "1000".
            FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_AddTV2).Text = (BO.ContactPostCode == null ? "" : BO.ContactPostCode) + (BO.ContactTown == null ? "" : " " + BO.ContactTown);
            FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_CustomerTV).Text = BO.ContactPerson == null ? "" : BO.ContactPerson;
            FindViewById<TextView>(Resource.Id.CONTACT_NEW_JOB_QuoteTV).Text = BO.ContactName == null ? "" : BO.ContactName;
            
            LIA = BO_JobTYpe.GetAll();

            // ArrayAdapter shows each job type with its ToString in the SPIN1 layout, in the same
            // order as LIA.
            ArrayAdapter AA = new ArrayAdapter(this, Resource.Layout.SPIN1, LIA);
            FindViewById<Spinner>(Resource.Id.CONTACT_NEW_JOB_BoxSpin).Adapter = AA;
        }
        #endregion

    }

    /// <summary>
    /// Reads the worksheet response whose id comes in the "WORKQ" extra and puts a Signature view
    /// in linearLayout12 over the apple drawable.
    /// </summary>
    [Activity(Label = "JOB_SIGN", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class WORKSHEET_SIGN : Activity
    {
        #region "Variable"
        Signature mSignature;
        int JOB_ID;
        BO_WorkSheetReponse WK;
        #endregion
        #region "Functions"
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            SetContentView(Resource.Layout.WORKSHEET_SIGN);

            JOB_ID = this.Intent.GetIntExtra("WORKQ", 0);

            WK = BO_WorkSheetReponse.GetByID(JOB_ID);


            LinearLayout mContent = FindViewById<LinearLayout>(Resource.Id.linearLayout12);
            mSignature = new Signature(this);
            Drawable DW = Resources.GetDrawable(Resource.Drawable.apple);
            mSignature.SetBackgroundDrawable(DW);
            mSignature.V = FindViewById<ScrollView>(Resource.Id.scrollView_digitalSignature);
            mContent.AddView(mSignature, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // The stored POD and PODBO strings are preloaded into the view, with null passed as an
            // empty string.
            mSignature.LoadData(WK.WORKSHEET_REPONSE_POD == null ? "" : WK.WORKSHEET_REPONSE_POD, WK.WORKSHEET_REPONSE_PODBO == null ? "" : WK.WORKSHEET_REPONSE_PODBO);


            // Only clears the drawing; nothing is saved and the screen stays open.
            FindViewById<Button>(Resource.Id.customer_signature_cancel).Click += delegate
            {
                mSignature.ClearSignature();
            };

            FindViewById<Button>(Resource.Id.customer_signature_ok).Click += delegate
            {
                // Copies the view's Data and DataBO back onto the response before Save(true).
                WK.WORKSHEET_REPONSE_POD = mSignature.Data;
                WK.WORKSHEET_REPONSE_PODBO = mSignature.DataBO;
                WK.Save(true);

                // Returns to JOB_WORKSHEET_DETAILS, forwarding WORKQ and the WID, WORKSHEET,
                // POSITION, POSITIONTOTAL, SCROLLY and PAGE extras this screen got (0 when
                // absent), then finishes.
                Intent intent = new Intent();
                intent.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
                intent.PutExtra("WORKQ", JOB_ID);
                intent.PutExtra("WID", this.Intent.GetIntExtra("WID", 0));
                intent.PutExtra("WORKSHEET", this.Intent.GetIntExtra("WORKSHEET", 0));
                intent.PutExtra("POSITION", Intent.GetIntExtra("POSITION", 0));
                intent.PutExtra("POSITIONTOTAL", Intent.GetIntExtra("POSITIONTOTAL", 0));
                intent.PutExtra("SCROLLY", Intent.GetIntExtra("SCROLLY", 0));
                intent.PutExtra("PAGE", Intent.GetIntExtra("PAGE", 0));
                this.StartActivity(intent);
                this.Finish();
            };

            Window.SetSoftInputMode(Android.Views.SoftInput.AdjustPan | Android.Views.SoftInput.StateAlwaysHidden);
        }

        #endregion
    }
}
