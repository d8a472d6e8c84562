/*
 * Shows a job's result form and saves it back to the job record: a result spinner, a result note,
 * a signer name, a customer note and a signature pad. OnCreate reads the job id from the intent,
 * and Load builds the layout, wires the buttons and keys, then calls LoadData to fill the form
 * from BO_Job. SaveJob writes the form back through BO_Job.SetResult and runs before most
 * navigation away from the screen. The screen leaves either to job details or, when the job type
 * ends on result, through FinishJob's checks and confirmation to the job list.
 */
using System;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Lang;
using ELRIZA.MVC.BO;
using static Android.Views.ViewGroup;

namespace ELRIZA
{
    /// <summary>
    /// Declaring Orientation and ScreenSize here stops Android from recreating the activity on
    /// rotation, so OnConfigurationChanged receives those changes instead.
    /// </summary>
    [Activity(Label = "JOB_RESULT",ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation|Android.Content.PM.ConfigChanges.ScreenSize)]
    public class JOB_RESULT : MENU
    {
       

        /// <summary>
        /// Comes from the "JOB" intent extra and falls back to 0 when the extra is absent.
        /// </summary>
        int JOB_ID=0;


        ImageButton BT;
        /// <summary>
        /// Rebuilt on every Load, so it always refers to the pad in the current layout.
        /// </summary>
        Signature mSignature;

        /// <summary>
        /// Reloaded from storage by LoadData, SaveJob and FinishJob's confirm handler, so it may
        /// not match what the form currently shows.
        /// </summary>
        ELRIZA.MVC.BO.BO_Job J;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            JOB_ID = Intent.GetIntExtra("JOB", 0);

            Load();

        }

        /// <summary>
        /// The form is saved before the layout is rebuilt because Load creates a new signature pad
        /// and LoadData refills every field from the stored job, which would otherwise drop unsaved
        /// edits and strokes.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {

            SaveJob();
            base.OnConfigurationChanged(newConfig);


            Load();

        }

        void Load()
        {


            // Removing the handlers first keeps repeated Load calls, one per configuration change,
            // from subscribing them twice; removing a handler that is not attached does nothing.
            OnMenuBtClick -= HandleOnMenuBtClick;
            OnKeyDownF -= HandleOnKeyDownF;


            var v = View.Inflate(this, Resource.Layout.JOB_RESULT_V, null);
            var vs = FindViewById<ViewSwitcher>(Resource.Id.vs_JOB_RESULT);
            vs.AddView(v);


            BT = FindViewById<ImageButton>(Resource.Id.JOB_RESULT_BT);

            LoadMenu(Resource.Layout.JOB_RESULT_MENU);


            // Which menu set is wired depends on whether the inflated layout contains the
            // js_JOB_PODSIGN view.
            if (FindViewById<ViewSwitcher>(Resource.Id.js_JOB_PODSIGN) == null)
            {
                LoadMenuContext1(Resource.Layout.JOB_RESULT_CONTEXTMENU);


                // The POD button goes straight to job details through HandleOnMenuBtClick.
                FindViewById<Button>(Resource.Id.JOB_RESULT_POD_BT).Click += HandleClick;

                LoadMenuContext2(Resource.Layout.JOB_RESULT_CONTEXTMENU2);
                OnKeyDownF += HandleOnKeyDownF;


            }
            else
            {

                LoadMenuContext(Resource.Layout.JOB_PODSIGN_CONTEXTMENU);

                SetMainButtonImage(Resource.Drawable.IMAGE_JOB_RESULT);
                OnMenuBtClick += HandleOnMenuBtClick;


            }
            //  ADD signature


            var ll_signature = FindViewById<LinearLayout>(Resource.Id.LL_JOB_RESULT_POD);
            // The new pad starts blank; LoadData below puts back any signature stored on the job.
            mSignature = new Signature(this);
            mSignature.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.SIGNATURE));
            mSignature.V = FindViewById<ScrollView>(Resource.Id.sc_JOB_RESULT);
            ll_signature.AddView(mSignature, LayoutParams.MatchParent, LayoutParams.MatchParent);
            // Must run after the pad is created, because LoadData loads the stored signature into
            // mSignature.
            LoadData();

            FindViewById<Button>(Resource.Id.JOB_RESULT_BACK_BT).Click += HandleClick1;
            // BACK_BT3 clears the signature in the same way as the F8 key.
            FindViewById<Button>(Resource.Id.JOB_RESULT_BACK_BT3).Click += clearpod;
            Window.SetSoftInputMode(SoftInput.AdjustResize | SoftInput.StateAlwaysHidden);

            // Both note fields share the same length warning.
            FindViewById<TextView>(Resource.Id.et_JOB_RESULT_NOTE).TextChanged += MEMOCHANGED;
            FindViewById<TextView>(Resource.Id.et_JOB_RESULT_CUSTNOTE).TextChanged += MEMOCHANGED;
        }
        private void HandleViewAttachedToWindow(object sender, View.ViewAttachedToWindowEventArgs e)
        {

        }

        private void MEMOCHANGED(object sender, Android.Text.TextChangedEventArgs e)
        {

        
            // e.Text holds the field's whole text, so the warning fires on every change while the
            // length is 2000 or more. For example, typing a 2001st character shows it again. The
            // text itself is not cut.
            if (e.Text.Count()>= 2000)
            {



                var alert = new AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.TITLE_INFO);
                alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                var REP = Resources.GetString(Resource.String.ERROR_MAXCHAR) + " 2000";
                alert.SetMessage(REP);

                alert.SetPositiveButton(Resource.String.ALERT_OK, (Bsender, Be) => { return; });
                alert.Show();
            }


        }

        private void clearpod(object sender, EventArgs e)
        {
            HideContextMenu();
            mSignature.ClearSignature();
        }

        private void HandleClick1(object sender, EventArgs e)
        {
            HandleOnBtPressedMenu();

        }
        private void HandleClick(object sender, EventArgs e)
        {
            HandleOnMenuBtClick();

        }



        /// <summary>
        /// Hardware key shortcuts: F1 opens job details, F7 runs the save-and-leave path, and F8
        /// clears the signature pad.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {


                case Keycode.F1:
                    HandleOnMenuBtClick();
                    break;
                case Keycode.F7:
                    HandleOnBtPressedMenu();
                    break;
                case Keycode.F8:
                    HideContextMenu();
                    mSignature.ClearSignature();
                    break;

            }

        }

        /// <summary>
        /// There are two checks before asking for confirmation. A non-empty ISWORKSHEETOK string is
        /// added to the worksheet error message, and a positive drop count blocks finishing. Either
        /// one returns early, before the Yes/No dialog.
        /// </summary>
        private void FinishJob()
        {

            var STROK = J.ISWORKSHEETOK();
            if (STROK != "")
            {



                var alert = new AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.TITLE_INFO);
                alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                var MSG = Resources.GetString(Resource.String.ERROR_WORKORDER2) + STROK;
                alert.SetMessage(MSG);
            
                alert.SetPositiveButton(Resource.String.ALERT_OK, (Bsender, Be) => { return; });
                alert.Show();
                return;

            }


            if (J.GetDropCount() > 0)
            {



                var alert = new AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.TITLE_INFO);
                alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                alert.SetMessage(Resource.String.ERROR_CANTISFINISH);
                alert.SetPositiveButton(Resource.String.ALERT_OK, (Bsender, Be) => { return; });
                alert.Show();
                return;





            }


           
            // Assigned only inside the Yes handler; the dialog is not modal, so nothing after Show
            // sees the result.
            int REP = -1;

            var alert2 = new AlertDialog.Builder(this);
            alert2.SetTitle(Resource.String.TITLE_INFO);
            alert2.SetIcon(Android.Resource.Drawable.IcDialogInfo);
            alert2.SetMessage(Resource.String.ERROR_ISFINISH);
            alert2.SetNegativeButton(Resource.String.ALERT_NO, (Bsender, Be) => { return; });
            alert2.SetPositiveButton(Resource.String.ALERT_YES, (Bsender1, Be1) => {



                // Reloading picks up what SaveJob just stored before FinishJob runs on the record.
                J = BO_Job.GetByID(J.ID);
                REP = J.FinishJob();
                // FinishJob's code selects the outcome. 0 means the job finished (after a
                // worksheet re-check), 1 and 2 show their error messages, and any other value does
                // nothing.
                switch (REP.ToString())
                {

                    case "0":

                        {
                            var S = J.ISWORKSHEETOK();
                            if (S != "")
                            {



                                var alert4 = new AlertDialog.Builder(this);
                                alert4.SetTitle(Resource.String.TITLE_INFO);
                                alert4.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                                var REP1 = Resources.GetString(Resource.String.ERROR_WORKORDER2) + S;
                                alert4.SetMessage(REP1);

                                alert4.SetPositiveButton(Resource.String.ALERT_OK, (Bsender, Be) => { return; });
                                alert4.Show();
                                // After this failure the form is refilled from the record that
                                // FinishJob just updated.
                                LoadData();
                                return;

                            }



                            // Tracking is switched off only for users whose TrackProfile is 2.
                            if(BO_User.GetCurrent().TrackProfile == 2)
                            {
                                Util.IsTrack = false;
                            }

                            var OperIDIntent = new Intent();
                            OperIDIntent.SetClass(this, typeof(JOB_LISTL));
                            // The list filter is passed on from this activity's own intent,
                            // defaulting to 0.
                            OperIDIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                            StartActivity(OperIDIntent);
                            this.Finish();


                            return;



                        }


                    case "1":

                        var alert1 = new AlertDialog.Builder(this);
                        alert1.SetTitle(Resource.String.TITLE_INFO);
                        alert1.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                        alert1.SetMessage(Resource.String.ERROR_WORKORDER1);

                        alert1.SetPositiveButton(Resource.String.ALERT_OK, (Bsender3, Be3) => { return; });
                        alert1.Show();
                        return;

                    case "2":

                        var alert3 = new AlertDialog.Builder(this);
                        alert3.SetTitle(Resource.String.TITLE_INFO);
                        alert3.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                        alert3.SetMessage(Resource.String.ERROR_WORKORDER2);

                        alert3.SetPositiveButton(Resource.String.ALERT_OK, (Bsender3, Be3) => { return; });
                        alert3.Show();
                        break;

                }




            });
            alert2.Show();
        }

        /// <summary>
        /// Always saves first. The job type, looked up by its label, then decides the path: with
        /// EndOnRes the job goes through FinishJob; otherwise the screen returns to job details.
        /// </summary>
        void HandleOnBtPressedMenu()
        {

            SaveJob();



            var ty = BO_JobTYpe.GetByLabel(J.JobType);

            if (ty.EndOnRes==true)
            {

                FinishJob();


            }
            else
            {

                var OperIDIntent = new Intent();
                OperIDIntent.SetClass(this, typeof(JOB_DETAILSL));
                OperIDIntent.PutExtra("JOB", JOB_ID);
                OperIDIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                StartActivity(OperIDIntent);
                this.Finish();


            }






        }


        /// <summary>
        /// Returns to job details for the same job and filter. Unlike HandleOnBtPressedMenu, it
        /// does not call SaveJob first.
        /// </summary>
        void HandleOnMenuBtClick()
        {



            var OperIDIntent = new Intent();
            OperIDIntent.SetClass(this, typeof(JOB_DETAILSL));
            OperIDIntent.PutExtra("JOB", JOB_ID);
            OperIDIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER",0));
            StartActivity(OperIDIntent);
            this.Finish();


        }

        protected override void OnStop()
        {



            // Fetched before base.OnStop so the screen state can be checked afterwards.
            PowerManager DISP1 = (PowerManager)PowerManager.FromContext(this);
            try
            {
                // Signature mode is turned off on the hardware, and any exception from that call
                // is ignored.
                Micronet.Hardware.MicronetHardware.Instance.SetSignatureMode(false);
            }
            catch { }
            base.OnStop();


            // Finish is called again only when the screen is on and the activity is already
            // finishing.
            if (DISP1.IsScreenOn && this.IsFinishing)
            {
                base.Finish();
            }


        }

        private void Sign(object sender, EventArgs e)
        {


            // Saving before the activity closes lets JOB_SIGN load the current form values from
            // the record.
            SaveJob();
            var OperIDIntent = new Intent();
            OperIDIntent.SetClass(this, typeof(JOB_SIGN));
            OperIDIntent.PutExtra("JOB", JOB_ID);

            StartActivity(OperIDIntent);
            this.Finish();
        }

        private void Back(object sender, EventArgs e)
        {

            HideContextMenu();

        }


        private void Ok(object sender, EventArgs e)
        {
            HideContextMenu();
        }
        private void WorkSheet(object sender, EventArgs e)
        {

            SaveJob();
            // Nothing happens when the job has no worksheet. When it has one, the worksheet list
            // opens only if JobStatus is 4 or higher, but this screen closes in both cases.
            if (J.JobWorksheet != "")
            {

                if (J.JobStatus >= 4)
                {


                    HideContextMenu();
                    var OperIDIntent = new Intent();
                    OperIDIntent.SetClass(this, typeof(JOB_WORKSHEET_LIST));
                    OperIDIntent.PutExtra("JOB", J.ID);
                    StartActivity(OperIDIntent);




                }




                this.Finish();
            }

        }



        /// <summary>
        /// The result spinner's choices come from JobResults split on '|'. The selection is the
        /// index of the last entry that equals J.Result, or -1 when none does. For example,
        /// "OK|Failed|Partial" with Result "Failed" selects 1.
        /// </summary>
        private void LoadData()
        {



            J = BO_Job.GetByID(JOB_ID);


            ArrayAdapter adapter = new ArrayAdapter(this, Resource.Layout.JOB_RESULT_SPINNER_ITEM, J.JobResults.Split('|'));
            var Select = -1;
            int counter = 0;
            foreach (var s in J.JobResults.Split('|'))
            {
                if (s == J.Result)
                {
                    Select = counter;
                }
                counter++;
            }
            FindViewById<Spinner>(Resource.Id.sp_JOB_RESULT_RES).Adapter = adapter;
            FindViewById<Spinner>(Resource.Id.sp_JOB_RESULT_RES).SetSelection(Select);
            FindViewById<EditText>(Resource.Id.et_JOB_RESULT_NOTE).Text = (J.ResultNotes == null) ? ("") : (J.ResultNotes);
            // When the current user has PrintName set and no signer name is stored, the job's
            // contact person is shown instead. This changes only the in-memory job until SaveJob
            // stores the field's text.
            if (BO_User.GetCurrent().PrintName == true && ((J.ResultSignatureName == "")|(J.ResultSignatureName == null)))
            {
                J.ResultSignatureName = J.JobContact_ContactPerson;
            }
            FindViewById<EditText>(Resource.Id.et_JOB_RESULT_SIGNNAME).Text = (J.ResultSignatureName == null) ? ("") : (J.ResultSignatureName);
            FindViewById<EditText>(Resource.Id.et_JOB_RESULT_CUSTNOTE).Text = (J.ResultCustNotes == null) ? ("") : (J.ResultCustNotes);
            // A stored signature is loaded into the pad together with its ResultSignatureBO data.
            if (J.ResultSignature != null)
            {
                mSignature.LoadData(J.ResultSignature,J.ResultSignatureBO);
            }

        }

        private void HandleTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            var B = (EditText)sender;




        }

        private void SaveJob()
        {
            // The job is reloaded by ID, so the record is rebuilt from storage plus the current
            // form values rather than from any in-memory changes.
            J = BO_Job.GetByID(J.ID);

            var result = ((Spinner)FindViewById<Spinner>(Resource.Id.sp_JOB_RESULT_RES)).SelectedItem.ToString();

            var RESULNOTE = FindViewById<EditText>(Resource.Id.et_JOB_RESULT_NOTE).Text;
            var Name = FindViewById<EditText>(Resource.Id.et_JOB_RESULT_SIGNNAME).Text;
            var CUSTNOTE = FindViewById<EditText>(Resource.Id.et_JOB_RESULT_CUSTNOTE).Text;
            // The pad's current data replaces the stored signature, so a cleared pad overwrites
            // the earlier signature when saved.
            J.ResultSignature = mSignature.Data;
            J.ResultSignatureBO = mSignature.DataBO;



            J.SetResult(J.ResultSignature, J.ResultSignatureBO, Name, RESULNOTE, result, CUSTNOTE);

        }
    }
}
