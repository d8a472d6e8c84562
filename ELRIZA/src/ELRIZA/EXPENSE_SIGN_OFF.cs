/*
 * Shows the expense sign-off screen: a Signature drawing view sits in the signature area, and the
 * two totals from BO_Expense_Item.GetTotal are displayed above it. Load builds the screen on
 * creation and again on every orientation or screen-size change. Confirming with a non-empty
 * signature passes its data to the current BO_Expense_Main through End and returns to
 * Expense_LIST. Clearing resets the drawing.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SlidingMenuSharp;
using SlidingMenuSharp.App;
using Java.Lang;


using ELRIZA.MVC.BO;
using Android.Graphics;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Content.PM;

using Micronet.Hardware;

namespace ELRIZA
{
    /// <summary>
    /// Declaring these changes keeps the activity alive on rotation, so OnConfigurationChanged
    /// rebuilds the screen instead of Android recreating the activity.
    /// </summary>
    [Activity(Label = "Expense_SIGN_OFF", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class EXPENSE_SIGN_OFF : MENU
    {
        ImageButton BT;
        Signature mSignature;

        protected override void OnCreate(Bundle bundle)
        {
            
            base.OnCreate(bundle);
            Load();
        }

       
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }

        private void Load()
        {

            // Both handlers are detached first so repeated Load calls leave at most one
            // subscription each; only one is reattached below, depending on the layout found.
            OnKeyDownF -= this.HandleOnKeyDownF;
            OnMenuBtClick -= this.HandleOnMenuBtClick;

            
            // Add main context
            ViewGroup main_app_screen = (ViewGroup)View.Inflate(this,
                                                                Resource.Layout.Expense_SIGN_OFF, null);
            FindViewById<ViewSwitcher>(Resource.Id.main_content_view_switcher).AddView(main_app_screen);

            BT = FindViewById<ImageButton>(Resource.Id.BT);

            this.LoadMenu(Resource.Layout.Expense_LIST_MENU);

            //Landscape or portrait layout
            if (FindViewById<ViewSwitcher>(Resource.Id.Expense_LIST_CONTEXT_VIEW_SWITCHER) == null)
            {
                // Without the context view switcher, the layout gets two context menus and
                // function-key handling, and the create button acts as Back.
                LoadMenuContext1(Resource.Layout.Expense_SIGN_OFF_CONTEXT_MENU);
                LoadMenuContext2(Resource.Layout.Expense_SIGN_OFF_SECONDARY_CONTEXT_MENU);
                OnKeyDownF += this.HandleOnKeyDownF;
                FindViewById<Button>(Resource.Id.Expense_LIST_CREATE_BUTTON).Click += this.Back; 

                // STROKE_WIDTH is static on Signature and set only in this branch, so it affects
                // every Signature created afterwards.
                Signature.STROKE_WIDTH = 5F;
            }
            else
            {
                // With the context view switcher, only the softkey menu is used, and the main menu
                // button becomes a Back button.
                LoadMenuContext(Resource.Layout.Expense_SIGN_OFF_SOFTKEY_MENU);
                SetMainButtonImage(Resource.Drawable.ImageBack);
                OnMenuBtClick += this.HandleOnMenuBtClick;
            }

            LinearLayout Signature_linearLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout_Sign);
            mSignature = new Signature(this);
            mSignature.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.submitorderformborder));
            mSignature.V = FindViewById(Resource.Id.M2dScrollView) as ScrollView;
            Signature_linearLayout.AddView(mSignature, ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);

            // Index 0 fills the balance field and index 1 the currency field, each in N2 format,
            // so 1234.5 shows as 1,234.50 under an en-US culture.
            double[] Exp_TOTAL = BO_Expense_Item.GetTotal();
            
            FindViewById<TextView>(Resource.Id.Expense_LIST_BALANCE).Text = Exp_TOTAL[0].ToString("N2");
            FindViewById<TextView>(Resource.Id.Expense_LIST_CURRENCY).Text = Exp_TOTAL[1].ToString("N2");

            //Load button
            FindViewById<Button>(Resource.Id.Expense_LIST_DONE_BUTTON).Click += Ok;
            FindViewById<Button>(Resource.Id.Expense_LIST_CLEAR_BUTTON).Click += ClearSign;

            FindViewById<TextView>(Resource.Id.CurrentMenuName).SetText( Resource.String.ApproveExp );
            // Keeps the soft keyboard hidden on entry, and pans rather than resizes the window if
            // the keyboard appears.
            this.Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateAlwaysHidden);
        }

        void Back(object sender, EventArgs e)
        {
            HandleOnMenuBtClick();
        }

        /// <summary>
        /// F1 goes back, F7 confirms and F8 clears. Each key clicks the matching button, so the
        /// same handlers run as for a touch.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    FindViewById<Button>(Resource.Id.Expense_LIST_CREATE_BUTTON).PerformClick();
                    break;
                case Keycode.F7:
                    FindViewById<Button>(Resource.Id.Expense_LIST_DONE_BUTTON).PerformClick();
                    break;
                case Keycode.F8:
                    FindViewById<Button>(Resource.Id.Expense_LIST_CLEAR_BUTTON).PerformClick();
                    break;
            }
        }

        private void HandleOnMenuBtClick()
        {
            var extras = new Intent();
            extras.SetClass(this, typeof(Expense_LIST));
            this.StartActivity(extras);
            Finish();
        }
        protected override void OnStop()
        {
            try
            {
                // Signature mode on the hardware is switched off whenever the activity stops; any
                // exception is ignored so the rest of OnStop still runs.
                MicronetHardware.Instance.SetSignatureMode(false);
            }
            catch
            {

            }
            // The power manager is taken before base.OnStop. Finish is called again only while the
            // screen is on and the activity is already finishing.
            PowerManager pm = PowerManager.FromContext(this);
            base.OnStop();


            if (pm.IsScreenOn && IsFinishing) {
                Finish();
            }
        }

        private void ClearSign(object sender, EventArgs e)
        {
            this.HideContextMenu();
            mSignature.ClearSignature();
        }

        private void Ok(object sender, EventArgs e)
        {
            this.HideContextMenu();
            // An empty DataBO string means nothing was signed. An information dialog then asks for
            // a signature, and the screen stays open.
            if (mSignature.DataBO != "")
            {
                BO_Expense_Main.GetCurrent().End(mSignature.DataBO);

                var extras = new Intent();
                extras.SetClass(this, typeof(Expense_LIST));
                this.StartActivity(extras);
                Finish();
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(ELRIZA.Resource.String.Information);
                alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                alert.SetMessage(ELRIZA.Resource.String.SignRequired);
                alert.SetPositiveButton(ELRIZA.Resource.String.Ok, (Bsender, Be) => { return; });
                alert.Show();
            }          
        }

        //Controls visibility of the sliding menu
        void MENU_CLICK(object sender, EventArgs e)
        {
            this.ShowMenu();
        }
        void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            this.Toggle();
        }
    }
}
