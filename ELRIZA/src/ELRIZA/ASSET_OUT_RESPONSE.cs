/*
 * Activity that shows one open-defect record, identified by the "RESPONSE" intent extra, and lets
 * the user action it with a comment. Load puts the screen into the MENU container and wires either
 * the function-key/button variant or the main-menu variant, depending on whether a viewswitcher
 * view exists. LoadData then fetches the record into R and fills the text views. Confirming,
 * through the delivered button, F7 or the pressed-menu handler, passes the comment to R.Actioned
 * and returns to ASSET_OUT_LIST for the record's asset. Going back returns to the same list
 * without actioning. Each route re-reads the record by ID to get its asset ID.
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

namespace ELRIZA
{
    [Activity(Label = "ASSET_OUT_RESPONSE", ConfigurationChanges = (ConfigChanges.KeyboardHidden | ConfigChanges.Orientation))]
    public class ASSET_OUT_RESPONSE : MENU
    {

        /// <summary>
        /// The record ID is 0 when the intent has no "RESPONSE" extra.
        /// </summary>
        private int RESPONSE_ID;
        private ImageButton BT;
        /// <summary>
        /// R is set by LoadData on every Load, before any handler is wired to run. The actioning
        /// paths call Actioned on this cached instance.
        /// </summary>
        private MVC.BO.BO_Asset_Open_Defect R;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            RESPONSE_ID = Intent.GetIntExtra("RESPONSE", 0);
            this.Load();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            this.Load();
        }

        private void Load()
        {
            // Handlers are detached before being reattached, so a Load repeated after a
            // configuration change does not register them twice.
            OnKeyDownF -= HandleOnKeyDownF;
            OnMenuBtClick -= HandleOnMenuBtClick;
            OnBtPressedMenu -= HandleOnBtPressedMenu;
            var myView = Android.Views.View.Inflate(this, Resource.Layout.ASSET_OUT_RESPONSE, null) as ViewGroup;
            (FindViewById<ViewSwitcher>(Resource.Id.view)).AddView(myView);

            BT = FindViewById<ImageButton>(Resource.Id.imageButton3);
            LoadMenu(Resource.Layout.menu);

            if (FindViewById<ViewSwitcher>(Resource.Id.viewswitcher) == null)
            {
                LoadMenuContext1(Resource.Layout.menu_context_empty);
                LoadMenuContext2(Resource.Layout.menu_context_ressoucerow);

                OnKeyDownF += HandleOnKeyDownF;
                FindViewById<Button>(Resource.Id.btHome).Click += Back;
                FindViewById<Button>(Resource.Id.btDelivered).Click += Ok;
            }
            else
            {
                SetMainButtonImage(Resource.Drawable.TOP_BT_RESSOURCE);
                SetMainMenuButtonImage(Resource.Drawable.TOP_BT_ACTION);
                OnMenuBtClick += HandleOnMenuBtClick;
                OnBtPressedMenu += HandleOnBtPressedMenu;
                LoadMenuContext(Resource.Layout.menu_ressorce_response_context);
            }

            this.LoadData();
            
            this.FindViewById<TextView>(Resource.Id.textView1).SetText(Resource.String.asset_ressources_uper);
        }

        private void HandleOnKeyDownF(Android.Views.Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    this.FindViewById<Button>(Resource.Id.btHome).PerformClick();
                    break;
                // F7 clicks the delivered button, so the keypad and touch paths run the same Ok
                // handler.
                case Keycode.F7:
                    this.FindViewById<Button>(Resource.Id.btDelivered).PerformClick();
                    break;
                default:
                    break;
            }
        }
        
        void HandleOnBtPressedMenu()
        {
            // The asset ID is read before Actioned runs, so the list to return to comes from the
            // record as it stood before the action.
            Int32 Asset = MVC.BO.BO_Asset_Open_Defect.GetByID(RESPONSE_ID).Asset_Id;
            R.Actioned(this.FindViewById<TextView>(Resource.Id.tBCommentInput).Text);
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(ASSET_OUT_LIST));
            U.PutExtra("ASSET",Asset);
            StartActivity(U);
            this.Finish();
        }
        
        void HandleOnMenuBtClick()
        {
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(ASSET_OUT_LIST));
            U.PutExtra("ASSET", MVC.BO.BO_Asset_Open_Defect.GetByID(RESPONSE_ID).Asset_Id);
            StartActivity(U);
            this.Finish();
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
                    this.Finish();
                }
            }
        }
        
        /// <summary>
        /// This leaves without calling Actioned, so any typed comment is discarded.
        /// </summary>
        private void Back(Object sender, EventArgs e)
        {
            HideContextMenu();
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(ASSET_OUT_LIST));
            U.PutExtra("ASSET", MVC.BO.BO_Asset_Open_Defect.GetByID(RESPONSE_ID).Asset_Id);
            StartActivity(U);
            this.Finish();
        }

        /// <summary>
        /// This runs the same steps as HandleOnBtPressedMenu but hides the context menu first. It
        /// is reached from btDelivered or from F7.
        /// </summary>
        private void Ok(Object sender, EventArgs e)
        {
            HideContextMenu();
            Int32 Asset = MVC.BO.BO_Asset_Open_Defect.GetByID(RESPONSE_ID).Asset_Id;
            R.Actioned(this.FindViewById<TextView>(Resource.Id.tBCommentInput).Text);
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(ASSET_OUT_LIST));
            U.PutExtra("ASSET", Asset);
            StartActivity(U);
            this.Finish();
        }

        private void LoadData()
        {
            R = MVC.BO.BO_Asset_Open_Defect.GetByID(RESPONSE_ID);
            this.FindViewById<TextView>(Resource.Id.textView2).Text = R.Name;
            // Unlike the list rows, this shows the full month name (MMMM) rather than the
            // abbreviation.
            this.FindViewById<TextView>(Resource.Id.textView3).Text = R.Date.ToLocalTime().ToString("ddd dd MMMM yyyy HH:mm");
            this.FindViewById<TextView>(Resource.Id.textView4).Text = R.Ressource;
            this.FindViewById<TextView>(Resource.Id.textView5).Text = R.Notes;
            // The comment box is cleared on every Load, including the one after a configuration
            // change, so typed text does not survive a rotation.
            this.FindViewById<TextView>(Resource.Id.tBCommentInput).Text = "";
        }
        
        private void MENU_CLICK(object sender, EventArgs e)
        {
            this.ShowMenu();
        }

        private void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            this.Toggle();
        }

    }
}
