using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using ELRIZA.MVC.BO;

namespace ELRIZA
{
    /// <summary>
    /// Declines a pending job with a reason. Refusing sets the job to JobRefused and queues the
    /// JOBSTATUS message with the reason as its comment, then returns to the job list, where a
    /// refused job no longer shows among the open jobs. Going back returns to the job details
    /// with the list position extras.
    /// </summary>
    [Activity(Label = "JOB_REFUSE", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class JOB_REFUSE : MENU
    {
        int JOB_ID = 0;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            JOB_ID = Intent.GetIntExtra("JOB", 0);
            Load();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            // The typed reason is kept across the rebuild of the layout.
            string REASON = FindViewById<EditText>(Resource.Id.et_JOB_REFUSE_REASON).Text;
            base.OnConfigurationChanged(newConfig);
            Load();
            FindViewById<EditText>(Resource.Id.et_JOB_REFUSE_REASON).Text = REASON;
        }

        private void Load()
        {
            // Removed first because Load runs again on rotation and would otherwise add a
            // duplicate.
            OnMenuBtClick -= HandleOnMenuBtClick;
            OnKeyDownF -= HandleOnKeyDownF;

            View CONTENT = View.Inflate(this, Resource.Layout.Job_Refuse, null);
            FindViewById<ViewSwitcher>(Resource.Id.CONTENT).AddView(CONTENT);

            LoadMenu(Resource.Layout.MENU);

            SetMainButtonImage(Resource.Drawable.back);
            OnMenuBtClick += HandleOnMenuBtClick;
            OnKeyDownF += HandleOnKeyDownF;

            FindViewById<Button>(Resource.Id.JOB_REFUSE_BACK_BT).Click += HandleClick;
            FindViewById<Button>(Resource.Id.JOB_REFUSE_OK_BT).Click += HandleClick1;

            Window.SetSoftInputMode(SoftInput.AdjustResize | SoftInput.StateAlwaysHidden);
        }

        private void HandleClick(object sender, EventArgs e)
        {
            HandleOnMenuBtClick();
        }

        private void HandleClick1(object sender, EventArgs e)
        {
            Refuse();
        }

        /// <summary>
        /// F1 goes back to the job details, F7 refuses the job.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    HandleOnMenuBtClick();
                    break;
                case Keycode.F7:
                    Refuse();
                    break;
            }
        }

        private void Refuse()
        {
            HideContextMenu();
            BO_Job J = BO_Job.GetByID(JOB_ID);
            J.SetStatus(BO_JOB_JobStatus.JobRefused, FindViewById<EditText>(Resource.Id.et_JOB_REFUSE_REASON).Text);

            var intent = new Intent();
            intent.SetClass(this, typeof(JOB_LISTL));
            intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
            StartActivity(intent);
            Finish();
        }

        private void HandleOnMenuBtClick()
        {
            HideContextMenu();
            var intent = new Intent();
            intent.SetClass(this, typeof(JOB_DETAILSL));
            intent.PutExtra("JOB", JOB_ID);
            intent.PutExtra("POSITION", Intent.GetIntExtra("POSITION", 0));
            intent.PutExtra("POSITIONTOTAL", Intent.GetIntExtra("POSITIONTOTAL", 0));
            intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
            StartActivity(intent);
            Finish();
        }
    }
}
