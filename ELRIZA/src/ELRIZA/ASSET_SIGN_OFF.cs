/*
 * Collects a signature for an asset check and records the sign-off. OnCreate reads the asset id
 * from the intent, and Load builds the layout, the signature pad and the button handlers.
 * OnConfigurationChanged calls Load again instead of the activity being recreated. Ok checks the
 * pad's DataBO, asks for confirmation on type 2 assets, calls BO_ASSET_DEFECT_HEADER.SignOFF and
 * opens the main screen, while Back and the menu button return to the response list for the same
 * asset.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Micronet.Hardware;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
    /// <summary>
    /// Handled config changes keep the drawn signature object and ASSET_ID across rotation.
    /// </summary>
    [Activity (Label = "ASSET_SIGN_OFF", ConfigurationChanges = (Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize ))]
    public class ASSET_SIGN_OFF : MENU
    {        
        ImageButton BT;
        private Signature mSignature;
        private int ASSET_ID;
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            // ASSET_ID is 0 when the intent carries no "ASSET" extra; every handler below passes
            // this value on unchanged.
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
            // Both handlers are unsubscribed first because Load runs again on each rotation, and
            // each run would otherwise add another subscription.
            OnKeyDownF -= HandleOnKeyDownF;
            OnMenuBtClick -= HandleOnMenuBtClick;

            // Every Load adds a fresh copy of the content into the full_view switcher.
            var CONTENT = View.Inflate(this, Resource.Layout.ASSET_SIGN_OFF, null);
            ViewSwitcher LL = FindViewById<ViewSwitcher>(Resource.Id.full_view);
            LL.AddView(CONTENT);

            BT = FindViewById<ImageButton>(Resource.Id.MenuBT);
            LoadMenu(Resource.Layout.MENU);

            // The setup depends on whether the inflated layout contains a MENU switcher; without
            // one, the two context menus and function-key handling are wired up.
            if (FindViewById<ViewSwitcher>(Resource.Id.MENU) == null)
            {
                LoadMenuContext1(Resource.Layout.MENU_CONTEXT_1);
                LoadMenuContext2(Resource.Layout.MENU_CONTEXT_3);

                OnKeyDownF += HandleOnKeyDownF;
                // The wider stroke is used only in the key-driven layout.
                Signature.STROKE_WIDTH = 5;
                FindViewById<Button>(Resource.Id.rej_BT).Click+=Back;
            }
            else
            {
                LoadMenuContext(Resource.Layout.MENU_CONTEXT_2);
            }

            LinearLayout linearLayout = FindViewById<LinearLayout>(Resource.Id.canvLayout);
            // Each Load replaces mSignature with a new pad, and Ok and Clear always act on the pad
            // created most recently.
            mSignature = new Signature(BaseContext);
            
            mSignature.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.canvasrtate));
            // The scroll view is passed to the signature pad, which receives touch input inside
            // it.
            mSignature.V = FindViewById<ScrollView>(Resource.Id.SC);
            
            linearLayout.AddView(mSignature, ViewGroup.LayoutParams.MatchParent, 
                ViewGroup.LayoutParams.MatchParent);

            FindViewById<Button>(Resource.Id.up_BT).Click+=Ok;
            FindViewById<Button>(Resource.Id.dw_BT).Click+=Clear;
            
            SetMainButtonImage(Resource.Drawable.menubt);

            // The soft keyboard stays hidden and the window pans instead of resizing, so the
            // signature area keeps its size.
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);
            OnMenuBtClick += HandleOnMenuBtClick;

            FindViewById<TextView>(Resource.Id.titleTV).SetText(Resource.String.sign_AAA);
        }
        /// <summary>
        /// F1 goes back, F7 signs off through Ok, F8 clears the pad; any other key does nothing.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1: FindViewById<Button>(Resource.Id.rej_BT).PerformClick();
                    break;
                case Keycode.F7: FindViewById<Button>(Resource.Id.up_BT).PerformClick();
                    break;
                case Keycode.F8: FindViewById<Button>(Resource.Id.dw_BT).PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Leaves without signing: the response list reopens for this asset and nothing is saved.
        /// </summary>
        private void HandleOnMenuBtClick()
        {
            HideContextMenu();
            var intent = new Intent();
            intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            intent.PutExtra("ASSET", ASSET_ID);
            StartActivity(intent);

            Finish();
        }

        protected override void OnStop()
        {
            try
            {
                // Signature mode is reset on every stop; any error from the hardware call is
                // ignored, so devices without it still close normally.
                MicronetHardware.Instance.SetSignatureMode(false);
            }
            catch
            {
            }
            // The power manager is fetched before base.OnStop runs; Finish is called only when the
            // screen is on and the activity is already finishing.
            Android.OS.PowerManager powerManager = (Android.OS.PowerManager)Android.OS.PowerManager.FromContext(this);
            base.OnStop();
            if (powerManager.IsScreenOn && IsFinishing) { Finish(); }
        }
        private void MENU_CLICK(object sender, EventArgs e)
        {
            ShowMenu();
        }
        private void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            Toggle();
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

        void Clear(object sender, EventArgs e)
        {
            HideContextMenu();
            // Only the drawing on the pad is cleared; nothing stored for the asset changes.
            mSignature.ClearSignature();
        }

        void Ok(object sender, EventArgs e)
        {
            HideContextMenu();
            // An empty DataBO means nothing was drawn, so sign-off is blocked.
            if (mSignature.DataBO == "")
            {

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.alertWarning);
                alert.SetIcon(17301659);
                alert.SetMessage(Resource.String.nosignature);

                // The Yes button only closes the warning, so the user stays on this screen to
                // sign.
                alert.SetPositiveButton(Resource.String.alertYES, (Bsender1, Be1) => { return; });
                alert.Show();
                return;
            }

            BO_Asset asset = BO_Asset.GetByID(ASSET_ID);
            
            // Asset type 2 asks for confirmation. Yes signs off with the current user's
            // RFixedAssetID; No signs off without it.
            if (asset.ASSET_TYPE == 2)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.confirmTitle);
                alert.SetIcon(17301659);
                alert.SetMessage(Resource.String.confirmasset);

                // Both buttons sign off and then open the main screen; they differ only in whether
                // the current user's RFixedAssetID is passed.
                alert.SetPositiveButton(Resource.String.alertYES, (Bsender1, Be1) => 
                {
                    BO_ASSET_DEFECT_HEADER.SignOFF(ASSET_ID, mSignature.DataBO, BO_User.GetCurrent().RFixedAssetID);

                    var intent = new Intent();
                    intent.SetClass(this, typeof(MAIN_APP_SCREEN));
                    StartActivity(intent);

                    Finish();
                    return;
                });
                alert.SetNegativeButton(Resource.String.alertNO, (Bsender2, Be2) => 
                {
                    BO_ASSET_DEFECT_HEADER.SignOFF(ASSET_ID, mSignature.DataBO);

                    var intent = new Intent();
                    intent.SetClass(this, typeof(MAIN_APP_SCREEN));
                    StartActivity(intent);

                    Finish();
                    return;
                });
                alert.Show();
                return;
            }

            // Reached only for asset types other than 2; the type 2 dialog paths return earlier,
            // so they also skip the -100 reset below.
            BO_ASSET_DEFECT_HEADER.SignOFF(ASSET_ID, mSignature.DataBO);

            // Asset -100 is the new-trailer entry; its REG is reset after sign-off so the next
            // check starts from the same label.
            if (ASSET_ID == -100)
            {
                BO_Asset assetN = BO_Asset.GetByID(-100);
                assetN.REG = "- New Trailer -";
                assetN.Save();
            }

            // After sign-off the main screen opens and this activity finishes, so it no longer
            // sits on the back stack.
            var intentCH = new Intent();
            intentCH.SetClass(this, typeof(MAIN_APP_SCREEN));
            StartActivity(intentCH);

            Finish();
        }
    }
}
