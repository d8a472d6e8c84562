/*
 * Shows the previous defect check headers of one asset, taken from the "ASSET" int extra, in a
 * spinner, and renders the selected header's HTML string in a web view with JavaScript off. Load
 * builds the screen, picks the first header, and runs again after each rotation because the
 * activity handles that change itself. The inflated layout decides the controls: without a MENU
 * view switcher it loads the context menus and wires the F1 key and reject button; with one, the
 * main menu button is used. Every way out opens ASSET_RESPONSE_LIST with the same asset id and
 * finishes this activity.
 */
using System;
using System.Collections.Generic;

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
    /// Orientation and screen size changes do not recreate the activity; OnConfigurationChanged
    /// calls Load to rebuild the view instead.
    /// </summary>
    [Activity (Label = "ASSET_PREVIOUS_CHECK", ConfigurationChanges = (Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize ))]
    public class ASSET_PREVIOUS_CHECK : MENU, AdapterView.IOnItemSelectedListener
    {        
        ImageButton BT;
        /// <summary>
        /// Read once in OnCreate, 0 when the extra is absent, and forwarded unchanged to the
        /// response list on every exit.
        /// </summary>
        private int ASSET_ID;

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            ASSET_ID = Intent.GetIntExtra("ASSET", 0);
            Load();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }

        private void Load()
        {
            // Unsubscribed on every load, and subscribed again only in the branch whose layout has
            // a MENU switcher, so the handler is attached at most once.
            OnMenuBtClick -= HandleOnMenuBtClick;

            var CONTENT = View.Inflate(this, Resource.Layout.ASSET_PREVIOUS_CHECK, null);
            ViewSwitcher LL = FindViewById<ViewSwitcher>(Resource.Id.full_view);
            LL.AddView(CONTENT);

            BT = FindViewById<ImageButton>(Resource.Id.MenuBT);
            LoadMenu(Resource.Layout.MENU);

            // Reloaded on every Load; the adapter is built from this same list, so spinner
            // positions index straight into LI.
            LI = BO_ASSET_DEFECT_HEADER.GetAll(ASSET_ID);

            ArrayAdapter adapter = new ArrayAdapter(this, Resource.Layout.support_simple_spinner_dropdown_item, LI);
            FindViewById<Spinner>(Resource.Id.sP).Adapter = adapter;
            FindViewById<Spinner>(Resource.Id.sP).OnItemSelectedListener = this;

            // With no headers the web view is left empty and nothing is selected.
            if (LI.Count > 0) { LoadData(LI[0]); }


            // The branch depends on which layout variant was inflated, not on any stored flag.
            if (FindViewById<ViewSwitcher>(Resource.Id.MENU) == null)
            {
                LoadMenuContext1(Resource.Layout.MENU_CONTEXT_1);
                LoadMenuContext2(Resource.Layout.MENU_CONTEXT_2);

                // This handler is removed first, so each reload in this layout keeps a single
                // subscription.
                OnKeyDownF -= HandleOnKeyDownF;
                OnKeyDownF += HandleOnKeyDownF;
                FindViewById<Button>(Resource.Id.rej_BT).Click+=Back;
            }
            else
            {
                SetMainButtonImage(Resource.Drawable.menubt);
                OnMenuBtClick += HandleOnMenuBtClick;
            }

            FindViewById<TextView>(Resource.Id.titleTV).SetText(Resource.String.previousCheckTitle);
        }

        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1: FindViewById<Button>(Resource.Id.rej_BT).PerformClick();
                    break;
            }
        }

        private void HandleOnMenuBtClick()
        {
            var intent = new Intent();
            intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            intent.PutExtra("ASSET", ASSET_ID);
            StartActivity(intent);

            Finish();
        }

        protected override void OnStop()
        {
            Android.OS.PowerManager powerManager = (Android.OS.PowerManager)Android.OS.PowerManager.FromContext(this);
            base.OnStop();
            if (powerManager.IsScreenOn && IsFinishing) { Finish(); }
        }

        void Back(object sender, EventArgs e)
        {
            HideContextMenu();
            var intent = new Intent();
            intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            intent.PutExtra("ASSET", ASSET_ID);
            StartActivity(intent);

            Finish();
        }

        void Ok(object sender, EventArgs e)
        {
            HideContextMenu();
            
            var intent = new Intent();
            intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            intent.PutExtra("ASSET", ASSET_ID);
            StartActivity(intent);

            Finish();
        }

        public void OnItemSelected(AdapterView parent, View view, int position, long id)
        {
            // Position p of the spinner is element p of LI, e.g. the third entry shown loads
            // LI[2].
            LoadData(LI[position]);
        }

        public void OnNothingSelected(AdapterView parent)
        {
        }

        private void LoadData(BO_ASSET_DEFECT_HEADER Header)
        {
            var webview = FindViewById<Android.Webkit.WebView>(Resource.Id.MAIN);
            webview.Settings.JavaScriptEnabled = false;

            webview.SetWebChromeClient(new Android.Webkit.WebChromeClient());
            
            // Any key pressed in the web view leaves to the response list. Each LoadData call keeps
            // a single subscription of this handler.
            webview.KeyPress-= HandleKeyPress;
            webview.KeyPress+= HandleKeyPress;

            // The header's HTML is passed as a string with UTF-8 declared both in the MIME type
            // and in the encoding argument.
            webview.LoadData(Header.Get_String(), "text/html; charset=utf-8", "UTF-8");
        }



        /// <summary>
        /// Null until the first Load; replaced as a whole each time Load runs.
        /// </summary>
        private List<BO_ASSET_DEFECT_HEADER> LI;


        private void MENU_CLICK(object sender, EventArgs e)
        {
            ShowMenu();
        }

        /// <summary>
        /// Same exit as Back: hides the context menu, opens the response list for ASSET_ID and
        /// finishes.
        /// </summary>
        void HandleKeyPress(object sender, View.KeyEventArgs e)
        {
            HideContextMenu();
            var intent = new Intent();
            intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            intent.PutExtra("ASSET", ASSET_ID);
            StartActivity(intent);

            Finish();
        }
        private void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            Toggle();
        }

    }
}
