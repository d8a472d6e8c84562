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
    /// Shows the job history that BO_JOBHISTORY.GetAll loaded before this screen opened, then
    /// goes back to the screen that opened it: the job details (the job's local ID comes as
    /// CONTACT) or the stock item details (STOCK, JOB, POSITION and POSITIONTOTAL).
    /// </summary>
    [Activity(Label = "JOB_HISTORY", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class JOB_HISTORY : MENU
    {
        int JOB_ID = 0;
        int STOCK_ID = 0;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            STOCK_ID = Intent.GetIntExtra("STOCK", 0);
            // From the stock item details the job comes as JOB; from the job details as CONTACT.
            JOB_ID = STOCK_ID != 0 ? Intent.GetIntExtra("JOB", 0) : Intent.GetIntExtra("CONTACT", 0);
            Load();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }

        private void Load()
        {
            // Removed first because Load runs again on rotation and would otherwise add a
            // duplicate.
            OnMenuBtClick -= HandleOnMenuBtClick;
            OnKeyDownF -= HandleOnKeyDownF;

            View CONTENT = View.Inflate(this, Resource.Layout.Job_History, null);
            FindViewById<ViewSwitcher>(Resource.Id.CONTENT).AddView(CONTENT);

            LoadMenu(Resource.Layout.MENU);

            SetMainButtonImage(Resource.Drawable.back);
            OnMenuBtClick += HandleOnMenuBtClick;
            OnKeyDownF += HandleOnKeyDownF;

            FindViewById<Button>(Resource.Id.JOB_HISTORY_BACK_BT).Click += HandleClick;

            var webview = FindViewById<Android.Webkit.WebView>(Resource.Id.wv_JOB_HISTORY);
            // JavaScript is turned off for the generated HTML of the history.
            webview.Settings.JavaScriptEnabled = false;
            webview.LoadData(BO_JOBHISTORY.GetHtml(), "text/html; charset=utf-8", "UTF-8");
        }

        private void HandleClick(object sender, EventArgs e)
        {
            HandleOnMenuBtClick();
        }

        /// <summary>
        /// F1 goes back, like the back button.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    HandleOnMenuBtClick();
                    break;
            }
        }

        /// <summary>
        /// Back to the stock item details when a stock item opened this screen, otherwise to the
        /// job details.
        /// </summary>
        private void HandleOnMenuBtClick()
        {
            HideContextMenu();
            var intent = new Intent();
            if (STOCK_ID != 0)
            {
                intent.SetClass(this, typeof(STOCK_DETAILS));
                intent.PutExtra("STOCK", STOCK_ID);
                intent.PutExtra("JOB", JOB_ID);
                intent.PutExtra("POSITION", Intent.GetIntExtra("POSITION", 0));
                intent.PutExtra("POSITIONTOTAL", Intent.GetIntExtra("POSITIONTOTAL", 0));
            }
            else
            {
                intent.SetClass(this, typeof(JOB_DETAILSL));
                intent.PutExtra("JOB", JOB_ID);
            }
            StartActivity(intent);
            Finish();
        }
    }
}
