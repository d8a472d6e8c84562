/*
 * Activity that lists the open defects of one asset, whose ID arrives in the "ASSET" intent extra
 * (0 when absent). Load puts the screen into the MENU base's container, wires keys, buttons and
 * the list's item click, then calls PopulateTable. PopulateTable fetches the records, binds them
 * through ASSET_OUT_ADAPTATOR and adds the count to the title. Tapping a row opens
 * ASSET_OUT_RESPONSE for that record. The home button, F1 and the main menu button all return to
 * ASSET_RESPONSE_LIST for the same asset, and every navigation finishes this activity.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;

namespace ELRIZA
{
    /// <summary>
    /// Orientation and keyboard changes are declared as handled, so Android does not recreate the
    /// activity. OnConfigurationChanged calls Load again to rebuild the view instead.
    /// </summary>
    [Activity(Label = "ASSET_OUT_LIST", ConfigurationChanges = (ConfigChanges.KeyboardHidden | ConfigChanges.Orientation))]
    public class ASSET_OUT_LIST : MENU
    {
        private ImageButton BT;

        private Int32 ASSET_ID;
        
        protected IList<MVC.BO.BO_Asset_Open_Defect> Responses;
        protected ListView ResponseListView;
        protected ASSET_OUT_ADAPTATOR ResponseListAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The asset ID is read only here, so it survives the extra Load calls made on
            // configuration changes.
            ASSET_ID = Intent.GetIntExtra("ASSET", 0);
            this.Load();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            this.Load();
        }

        private void Load()
        {
            // Handlers are detached first so that a repeated Load does not leave them registered
            // twice.
            OnKeyDownF -= HandleOnKeyDownF;
            OnMenuBtClick -= HandleOnMenuBtClick1;
            var myView = Android.Views.View.Inflate(this, Resource.Layout.ASSET_OUT_LIST, null) as ViewGroup;
            (FindViewById<ViewSwitcher>(Resource.Id.view)).AddView(myView);

            BT = FindViewById<ImageButton>(Resource.Id.imageButton3);
            LoadMenu(Resource.Layout.menu);

            // Whether a viewswitcher view exists picks the layout variant. Without it, the context
            // menus, the F1 key and the home button are wired. With it, the main button image and
            // the menu button handler are used.
            if (FindViewById<ViewSwitcher>(Resource.Id.viewswitcher) == null)
            {
                LoadMenuContext1(Resource.Layout.menu_context_empty);
                LoadMenuContext2(Resource.Layout.menu_context_expense);

                OnKeyDownF += HandleOnKeyDownF;
                FindViewById<Button>(Resource.Id.btHome).Click += Back;
            }
            else
            {
                SetMainButtonImage(Resource.Drawable.TOP_BT_RESSOURCE);
                OnMenuBtClick += HandleOnMenuBtClick1;
            }

            this.ResponseListView = FindViewById<ListView>(Resource.Id.lvitems);
            this.ResponseListView.ItemClick += ItemClick;
            
            this.PopulateTable();

            this.SetMainButtonImage(Resource.Drawable.TOP_BT_RESSOURCE);
        }

        private void HandleOnKeyDownF(Android.Views.Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    this.FindViewById<Button>(Resource.Id.btHome).PerformClick();
                    break;
                default:
                    break;
            }
        }

        void HandleOnMenuBtClick1()
        {
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            U.PutExtra("ASSET", ASSET_ID);
            StartActivity(U);
            this.Finish();
        }
        
        void HandleOnMenuBtClick()
        {
        }

        /// <summary>
        /// Finish is called only when the screen is on and the activity is already finishing. A
        /// stop that happens with the screen off leaves the activity as it is.
        /// </summary>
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

        private void ItemClick(Object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes Responses directly. That matches the rows because the adapter was
            // built from this same list instance in PopulateTable.
            MVC.BO.BO_Asset_Open_Defect Response = Responses[e.Position];
            Intent U;
            U = new Intent();
            U.SetClass(this, typeof(ASSET_OUT_RESPONSE));
            U.PutExtra("RESPONSE", Response.ID);
            StartActivity(U);
            this.Finish();
        }

        private void Back(Object sender, EventArgs e)
        {
            HideContextMenu();
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            U.PutExtra("ASSET", ASSET_ID);
            StartActivity(U);
            this.Finish();
        }

        private void MENU_CLICK(object sender, EventArgs e)
        {
            this.ShowMenu();
        }

        private void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            this.Toggle();
        }

        private void PopulateTable()
        {
            // Any exception while fetching or binding is swallowed, which leaves the previous list
            // and title in place.
            try
            {
                this.Responses = MVC.BO.BO_Asset_Open_Defect.GetAll(ASSET_ID);
                this.ResponseListAdapter = new ASSET_OUT_ADAPTATOR(this, Responses);
                this.ResponseListView.Adapter = this.ResponseListAdapter;

                // The title is reset from the resource before the count is appended, so reloads do
                // not stack counts. For example, 3 records give the label followed by "(3)" with
                // no space.
                this.FindViewById<TextView>(Resource.Id.textView1).SetText(Resource.String.asset_ressources_lower);
                FindViewById<TextView>(Resource.Id.textView1).Text = FindViewById<TextView>(Resource.Id.textView1).Text + "(" + Responses.Count.ToString() + ")";
            }
            catch { }
        }
    }
}
