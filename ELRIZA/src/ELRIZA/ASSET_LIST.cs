/*
 * Lets the user pick an asset by its registration text from a filterable list and a spinner, then
 * records the choice on the current user and moves on to another screen. ASSET_LIST builds its UI
 * in Load, which runs from OnCreate and again after every orientation or screen-size change.
 * Typing in the search box narrows LIA into LIA1, and tapping a row sets CURASSETID. The confirm
 * paths (CANCEL button, F7, menu press) go through HandleOnBtPressedMenu, whose result depends on
 * the FROMASSET intent extra: zero queues an association message and opens the main screen, while
 * any other value shows a progress dialog and calls OnAssetRep, which sends driver data and opens
 * ASSET_RESPONSE_LIST. ASSET_RESPONSE_ADAPTATOR shows defect-check responses with a three-state
 * button per row and updates a sign button on its host activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ELRIZA.MVC;
using ELRIZA.MVC.BO;
using Newtonsoft.Json;

namespace ELRIZA
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled here, so the activity is not
    /// recreated for them; OnConfigurationChanged reruns Load instead.
    /// </summary>
    [Activity(
        Label = "ASSET_LIST",
        ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize)
        )]
    public class ASSET_LIST : MENU
    {
        ImageButton BT;


        /// <summary>
        /// Every asset read by Load; the filter in HandleTextChanged always starts again from this
        /// full list.
        /// </summary>
        List<BO_Asset> LIA = new List<BO_Asset>();
        /// <summary>
        /// Rows currently shown in the list view. HandleItemClick indexes into it, so it must match
        /// the adapter on Assetlistview1; after Load it is the same list object as LIA.
        /// </summary>
        List<BO_Asset> LIA1 = new List<BO_Asset>();

        protected ASSET_LIST_ADAPTATOR BookListAdapter;

        /// <summary>
        /// Asset chosen by a row tap or prefilled from BO_Asset.GetLast; while it is null,
        /// HandleOnBtPressedMenu does nothing.
        /// </summary>
        BO_Asset CURASSETID;

        /// <summary>
        /// Progress dialog shown while an assignment completes; OnAssetRep cancels it when it is
        /// not null.
        /// </summary>
        ProgressDialog dialog;
        /// <summary>
        /// Spinner position saved across configuration changes; -1 means none is saved, so Load
        /// selects the last used asset instead.
        /// </summary>
        int POS = -1;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // All view wiring lives in Load so the same setup can run again after a configuration
            // change.
            Load();

        }

        private void Load()
        {
            // Load can run several times on one activity, so the handlers it attaches are detached
            // first to keep them from firing twice; the buttons exist only once the menu layouts
            // are loaded.
            if (base.FindViewById<Button>(Resource.Id.BT_OK) != null)
            {
                base.FindViewById<Button>(Resource.Id.BT_OK).Click -= HandleClick;
            }
            if (base.FindViewById<Button>(Resource.Id.BT_CANCEL) != null)
            {
                base.FindViewById<Button>(Resource.Id.BT_CANCEL).Click -= HandleClick1;
            }
            // Any exception from unsubscribing is ignored so setup always continues.
            try
            {
                OnMenuBtClick -= HandleOnMenuBtClick;
            }
            catch (Exception ex)
            {

            }

            try
            {
                OnBtPressedMenu -= HandleOnBtPressedMenu;
            }
            catch (Exception ex)
            {

            }
            // The response layout is inflated and added to the VS1 switcher on each run of Load.
            var FASTCHECK_RESP = View.Inflate(this, Resource.Layout.FASTCHECK_RESP, null);
            base.FindViewById<ViewSwitcher>(Resource.Id.VS1).AddView(FASTCHECK_RESP);

            BT = base.FindViewById<ImageButton>(Resource.Id.imageButton1);
            base.SlidingMenu.IsSlidingEnabled = false;


            // Without VS2 the two-part menu with OK and CANCEL buttons and F-key handling is used;
            // with VS2 the back-style menu is wired to the menu-button events.
            if (base.FindViewById<ViewSwitcher>(Resource.Id.VS2) == null)
            {
                base.LoadMenuContext1(Resource.Layout.MENU_FASTCHECK);
                base.LoadMenuContext2(Resource.Layout.SLIDINGMENU_6);

                // Removing before adding keeps exactly one HandleOnKeyDownF subscription however
                // many times Load runs.
                OnKeyDownF -= HandleOnKeyDownF;
                OnKeyDownF += HandleOnKeyDownF;

                base.FindViewById<Button>(Resource.Id.BT_OK).Click += HandleClick;
                base.FindViewById<Button>(Resource.Id.BT_CANCEL).Click += HandleClick1; 
            }
            else
            {
                base.LoadMenuContext(Resource.Layout.MENU_FASTCHECK_BACK);
                base.SetMainButtonImage(Resource.Drawable.TOPACTION_BACKN_S);
                base.SetMainMenuButtonImage(Resource.Drawable.TOPBAR_CONNECTED);
                OnMenuBtClick += HandleOnMenuBtClick;
                OnBtPressedMenu += HandleOnBtPressedMenu; 
            }
            // If the first read returns no assets, the UI thread waits one second and reads once
            // more; a second empty result is kept as it is.
            LIA = BO_Asset.GetAll(this.Resources.GetString(Resource.String.L_GROUP_NA));
            if (LIA.Count == 0)
            {
                Thread.Sleep(1000);
                LIA = BO_Asset.GetAll(this.Resources.GetString(Resource.String.L_GROUP_NA));
            }

            foreach (var g in LIA)
            {
                // Entries with BO_ID -100 get the localized L_NOREG text as REG, so the list shows
                // that label and the text filter matches against it.
                if (g.BO_ID == -100)
                {
                    g.REG = this.Resources.GetString(Resource.String.L_NOREG);
                }
            }
            var adapter = new ArrayAdapter(this, Resource.Layout.AssetListTexts, LIA);

            base.FindViewById<ListView>(Resource.Id.Assetlistview1).ItemClick += HandleItemClick;

            base.FindViewById<TextView>(Resource.Id.TextView1).SetText(Resource.String.L_ASSETHEADER);
            // This second SetText replaces the header set just before, so TextView1 ends up
            // showing L_CHOSEASSET.
            base.FindViewById<TextView>(Resource.Id.TextView1).SetText(Resource.String.L_CHOSEASSET);

            base.SetCurrentMenu(Resource.Id.imageButton1);



            // The last used asset prefills the search box and becomes the current choice. On the
            // first run the text is set before HandleTextChanged is attached, so the list still
            // starts with every asset.
            var curass = BO_Asset.GetLast();
            if (curass != null)
            {
                base.FindViewById<EditText>(Resource.Id.EditText1).Text = curass.REG;
                CURASSETID = curass;
            }

            // p1 tracks the index in LIA, and the spinner moves to the index whose BO_ID matches
            // the last asset. For example, last asset BO_ID 42 sitting at index 3 selects position
            // 3. A saved POS is used instead when present.
            int p1 = 0;
            if (POS == -1)
            {
                if (curass != null)
                {

                    foreach (var g in LIA)
                    {
                        if (g.BO_ID == curass.BO_ID)
                        {
                            base.FindViewById<Spinner>(Resource.Id.Assetspinner).SetSelection(p1);
                        }
                        p1 += 1;
                    }
                }
            }
            else
            {
                base.FindViewById<Spinner>(Resource.Id.Assetspinner).SetSelection(POS);
            }

            base.FindViewById<EditText>(Resource.Id.EditText1).TextChanged += HandleTextChanged;
            base.FindViewById<Spinner>(Resource.Id.Assetspinner).Adapter = adapter;
            base.FindViewById<EditText>(Resource.Id.EditText1).Click += HandleClick2;

            BookListAdapter = new ASSET_LIST_ADAPTATOR(this, LIA);

            // Resets the visible rows to the full list so row taps index the same data the new
            // adapter shows.
            LIA1 = LIA;

            base.FindViewById<ListView>(Resource.Id.Assetlistview1).Adapter = BookListAdapter;

        }

        /// <summary>
        /// Tapping the search box clears it, which through HandleTextChanged shows every asset
        /// again.
        /// </summary>
        void HandleClick2(object sender, EventArgs e)
        {
            base.FindViewById<EditText>(Resource.Id.EditText1).Text = "";
        }

        /// <summary>
        /// Case-insensitive substring filter: both the typed text and each REG are upper-cased. For
        /// example, typing "ab" keeps REG "xab12", since "XAB12" contains "AB", and an empty box
        /// keeps every entry. A new adapter is built on each change.
        /// </summary>
        void HandleTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            string TT = base.FindViewById<EditText>(Resource.Id.EditText1).Text.ToUpper();
            LIA1 = LIA.FindAll(x => x.REG.ToUpper().Contains(TT)).ToList();
            BookListAdapter = new ASSET_LIST_ADAPTATOR(this, LIA1);
            base.FindViewById<ListView>(Resource.Id.Assetlistview1).Adapter = BookListAdapter;
        }

        void HandleItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            base.FindViewById<EditText>(Resource.Id.EditText1).Text.ToUpper();
            // The position refers to the filtered list, so LIA1 is used rather than LIA. Writing
            // REG into the box then refilters the list to the entries containing that text.
            var g = LIA1[e.Position];

            base.FindViewById<EditText>(Resource.Id.EditText1).Text = g.REG;
            CURASSETID = g;
        }


        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            // The spinner position is captured before Load rebuilds the views, so Load can restore
            // it through POS.
            POS = base.FindViewById<Spinner>(Resource.Id.Assetspinner).SelectedItemPosition;

            base.OnConfigurationChanged(newConfig);
            Load();
        }

        /// <summary>
        /// A FROMASSET value of 0, or no such extra, just closes the screen; any other value opens
        /// ASSET_RESPONSE_LIST for the user's stored FixedAssetID.
        /// </summary>
        void HandleOnMenuBtClick()
        {
            var v = this.Intent.GetIntExtra("FROMASSET", 0);

            if (v == 0)
            {
                this.Finish();
                return;
            }
            Intent rt = new Intent();
            rt.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            rt.PutExtra("ASSET", BO_User.GetCurrent().FixedAssetID);
            this.StartActivity(rt);
            this.Finish();
        }

        /// <summary>
        /// The CANCEL button runs the same confirmation as F7 and the menu press.
        /// </summary>
        void HandleClick1(object sender, EventArgs e)
        {
            HandleOnBtPressedMenu();
        }

        /// <summary>
        /// Same close-or-open logic as HandleOnMenuBtClick, bound to BT_OK.
        /// </summary>
        void HandleClick(object sender, EventArgs e)
        {
            var v = this.Intent.GetIntExtra("FROMASSET", 0);

            if (v == 0)
            {
                this.Finish();
                return;
            }

            Intent rt = new Intent();
            rt.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            rt.PutExtra("ASSET", BO_User.GetCurrent().FixedAssetID);
            this.StartActivity(rt);

            this.Finish();
        }

        /// <summary>
        /// F1 and F6 both run the close-or-open logic of the OK button, and F7 confirms the
        /// selection; other keys are ignored.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    var v = this.Intent.GetIntExtra("FROMASSET", 0);

                    if (v == 0)
                    {
                        this.Finish();
                        return;
                    }

                    Intent rt = new Intent();
                    rt.SetClass(this, typeof(ASSET_RESPONSE_LIST));
                    rt.PutExtra("ASSET", BO_User.GetCurrent().FixedAssetID);
                    this.StartActivity(rt);

                    this.Finish();
                    break;
                case Keycode.F6:

                    var v1 = this.Intent.GetIntExtra("FROMASSET", 0);

                    if (v1 == 0)
                    {
                        this.Finish();
                        return;
                    }
                    Intent rt1 = new Intent();
                    rt1.SetClass(this, typeof(ASSET_RESPONSE_LIST));
                    rt1.PutExtra("ASSET", BO_User.GetCurrent().FixedAssetID);
                    this.StartActivity(rt1);

                    this.Finish();
                    break;
                case Keycode.F7:
                    HandleOnBtPressedMenu();
                    break;
            }

        }

        /// <summary>
        /// Commits CURASSETID. BO_ID -99 marks the user as having no asset instead of storing an
        /// ID. With FROMASSET 0 the ID is also kept in RFixedAssetID, an ASSETASSOCIATE message is
        /// queued, and the main screen opens. Otherwise a progress dialog appears and OnAssetRep
        /// finishes the assignment.
        /// </summary>
        void HandleOnBtPressedMenu()
        {
            if (CURASSETID != null)
            {
                var v = this.Intent.GetIntExtra("FROMASSET", 0);

                var t1 = CURASSETID;
                if (t1.BO_ID == -99)
                {
                    BO_User.GetCurrent().NOASSET = true;
                    BO_User.GetCurrent().Save();
                }
                else
                {
                    var ZA = BO_ASSET_DEFECT_HEADER.GetCurrent(t1.BO_ID);
                    if (v == 0)
                    {
                        BO_User.GetCurrent().RFixedAssetID = t1.BO_ID;
                    }

                    BO_User.GetCurrent().FixedAssetID = t1.BO_ID;
                    BO_User.GetCurrent().Save();

                }


                // The association, holding the asset ID and the current UTC time, is saved to the
                // outbox as JSON before the screen changes; the -99 choice is queued the same way.
                if (v == 0)
                {
                    var y = new BO_ASSETASSOCIATE();
                    y._ASSET_ID = t1.BO_ID;
                    y._DATE = DateTime.UtcNow;

                    var o = new BO_Outbox()
                    {
                        MessageType = "ASSETASSOCIATE",
                        JSON = Newtonsoft.Json.JsonConvert.SerializeObject(y),
                    };
                    o.Save();

                    Intent rt = new Intent();
                    rt.SetClass(this, typeof(MAIN_APP_SCREEN));
                    this.StartActivity(rt);

                    this.Finish();
                    return;
                }


                dialog = new ProgressDialog(this);
                dialog.SetIconAttribute(Android.Resource.Attribute.AlertDialogIcon);
                dialog.SetTitle(Resource.String.L_ASSIGNASSET);
                dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                dialog.Show();
                // The selected asset ID is passed on directly, so the -99 choice is passed as -99,
                // as in Ok.
                OnAssetRep(true, t1.BO_ID);
            }
        }

        /// <summary>
        /// The screen is finished when it stops while the display is on and it is already
        /// finishing; a stop caused by the display turning off leaves it alive.
        /// </summary>
        protected override void OnStop()
        {
            var pm = PowerManager.FromContext(this);

            base.OnStop();

            if ((pm.IsScreenOn) && (this.IsFinishing))
            {
                base.Finish();
            }
        }
        protected override void OnResume()
        {
            base.OnResume();


        }

        /// <summary>
        /// Completes an assignment and also fits the BO_Asset.ON_ASSET_REP signature. It first
        /// detaches itself from that event, so one subscription handles one report. The work runs
        /// on the UI thread because it closes dialogs and starts activities.
        /// </summary>
        public void OnAssetRep(bool OK, int AssetID)
        {
            BO_Asset.ON_ASSET_REP -= this.OnAssetRep;

            RunOnUiThread(() =>
            {

                // On success the defect header for the asset is fetched, and driver data is sent
                // with the device's customer ID, the user ID and the asset ID as strings. The ID
                // is then stored as FixedAssetID and ASSET_RESPONSE_LIST opens for it.
                if (OK == true)
                {
                    BO_ASSET_DEFECT_HEADER.GetCurrent(AssetID);
                    IxsaRiaCom.SendDriverData(BO_Device.GetCurrent().CustomerID, BO_User.GetCurrent().User_ID.ToString(), AssetID.ToString());
                    if (dialog != null)
                    {
                        dialog.Cancel();
                    }

                    BO_User.GetCurrent().FixedAssetID = AssetID;
                    BO_User.GetCurrent().Save();
                    var rt = new Intent();
                    rt.SetClass(this, typeof(ASSET_RESPONSE_LIST));
                    rt.PutExtra("ASSET", BO_User.GetCurrent().FixedAssetID);
                    this.StartActivity(rt);

                    Finish();
                }
                else
                {
                    // On failure the dialog closes and an alert shows L_OPERATIONFAILED0; its
                    // button only dismisses it, so the user stays here to choose again.
                    if (dialog != null)
                    {
                        dialog.Cancel();
                    }

                    AlertDialog.Builder builder = new AlertDialog.Builder(this);

                    builder.SetTitle(Android.Resource.String.Dialog);
                    builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    builder.SetMessage(Resource.String.L_OPERATIONFAILED0);
                    builder.SetPositiveButton(Resource.String.L_OKB1, (sender, e) =>
                    {
                        return;
                    });

                    builder.Show();
                }
            });
        }
        /// <summary>
        /// Hides the context menu, shows a progress dialog and reports success for CURASSETID
        /// directly, so CURASSETID must be set before this runs.
        /// </summary>
        void Ok(object sender, EventArgs e)
        {
            HideContextMenu();

            dialog = new ProgressDialog(this);
            dialog.SetTitle(Resource.String.L_ASSIGNASSET);
            dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            dialog.Show();
            var t = CURASSETID;
            OnAssetRep(true, t.BO_ID);
        }

        /// <summary>
        /// Leaves without changing the user's asset.
        /// </summary>
        void Back(object sender, EventArgs e)
        {
            HideContextMenu();
            this.Finish();
        }


        void MENU_CLICK(object sender, EventArgs e)
        {
            this.ShowMenu();
        }

        void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            this.Toggle();
        }
    }

    /// <summary>
    /// List adapter for an asset's defect-check responses. Each row shows the response type, a
    /// status button cycling through three states and, for status 2, the first line of the notes.
    /// It also edits the host activity's BT_SIGN button, so the host layout needs one.
    /// </summary>
    public class ASSET_RESPONSE_ADAPTATOR : BaseAdapter<Bo_Asset_Defect_Response>, ISectionIndexer
    {
        protected Activity context = null;
        protected IList<Bo_Asset_Defect_Response> Responses = new List<Bo_Asset_Defect_Response>();

        private string[] sections = null;
        private Java.Lang.Object[] sectionsO = null;
        /// <summary>
        /// Nothing fills alphaIndexer, so sections and sectionsO have length zero.
        /// </summary>
        private Dictionary<string, int> alphaIndexer = null;

        /// <summary>
        /// Raised with the tapped response's ID and its row position.
        /// </summary>
        public  delegate void CLickWorkItem(int ID, int Position);
        public event CLickWorkItem OnCLickWorkItem;
        public ASSET_RESPONSE_ADAPTATOR(Activity context, IList<Bo_Asset_Defect_Response> exhibitors)
        {
            this.context = context;
            Responses = exhibitors;

            alphaIndexer = new Dictionary<string, int>();

            sections = new string[alphaIndexer.Keys.Count];
            alphaIndexer.Keys.CopyTo(sections, 0);

            // for tha sectionindexer
            sectionsO = new Java.Lang.Object[sections.Length];
            for (int i = 0; i < sections.Length; ++i)
            {
                sectionsO[i] = new Java.Lang.String(sections[i]);
            }


        }

        public override Bo_Asset_Defect_Response this[int position]
        {
            get
            {
                return Responses[position];
            }
        }

        /// <summary>
        /// Row IDs are list positions, not response IDs.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get
            {
                return Responses.Count;
            }
        }

        /// <summary>
        /// Cycles the tapped row's status 0 → 1 → 2 → 0, and any other value also goes to 0. It
        /// saves after each change and swaps the button image to NOTCHECKED, YES or NO to match.
        /// The row index comes from the button Tag set in GetView.
        /// </summary>
        void CLICKYENO(object sender, EventArgs e)
        {
            if (Responses[(int)((ImageButton)sender).Tag].Status == 0)
            {
                Responses[(int)((ImageButton)sender).Tag].Status = 1;
                Responses[(int)((ImageButton)sender).Tag].Save();
                ((ImageButton)sender).SetBackgroundResource(Resource.Drawable.YES);
            }
            else
            if (Responses[(int)((ImageButton)sender).Tag].Status == 1)
            {
                Responses[(int)((ImageButton)sender).Tag].Status = 2;
                Responses[(int)((ImageButton)sender).Tag].Save();
                ((ImageButton)sender).SetBackgroundResource(Resource.Drawable.NO);
            }
            else
            {
                Responses[(int)((ImageButton)sender).Tag].Status = 0;
                Responses[(int)((ImageButton)sender).Tag].Save();
                ((ImageButton)sender).SetBackgroundResource(Resource.Drawable.NOTCHECKED);
            }
            // After each change the header for the response's asset is checked. When every
            // response is checked, BT_SIGN shows the OK text with a tick and Tag 1; otherwise it
            // is blank with no image and Tag 0.
            if (!Bo_Asset_Defect_Response.IsAllCheck(BO_ASSET_DEFECT_HEADER.GetCurrent(Responses[(int)((ImageButton)sender).Tag].ASSET_ID).ID))
            {
                context.FindViewById<Button>(Resource.Id.BT_SIGN).Text = "";
                context.FindViewById<Button>(Resource.Id.BT_SIGN).SetCompoundDrawables(null, null, null, null);
                context.FindViewById<Button>(Resource.Id.BT_SIGN).Tag = 0;
                
            }
            else
            {
                context.FindViewById<Button>(Resource.Id.BT_SIGN).Text = context.Resources.GetText(Resource.String.L_OK);
                context.FindViewById<Button>(Resource.Id.BT_SIGN).SetCompoundDrawablesWithIntrinsicBounds(null, context.Resources.GetDrawable(Resource.Drawable.TICK), null, null);
                context.FindViewById<Button>(Resource.Id.BT_SIGN).Tag = 1;

            }
        }

        /// <summary>
        /// A new row is inflated on every call and convertView is not used, so the handlers
        /// attached here never pile up on a reused view. Both the row and its button carry the
        /// position in Tag for the click handlers.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Bo_Asset_Defect_Response item = Responses[position];
             var view = context.LayoutInflater.Inflate(Resource.Layout.ASSET_RESPONSE_ITEM, parent, false) as LinearLayout;

            view.Tag = position;
            view.Clickable = true;
            view.Click += CLICKITEM;
            // Child views cannot take focus, so focus goes to the row itself.
            view.DescendantFocusability = DescendantFocusability.BlockDescendants;

            (view.FindViewById<ImageButton>(Resource.Id.Button1) as ImageButton).Tag = position;
            (view.FindViewById<ImageButton>(Resource.Id.Button1) as ImageButton).Click += CLICKYENO;
            if (item.Status == 0)
            {
                (view.FindViewById<ImageButton>(Resource.Id.Button1) as ImageButton).SetBackgroundResource(Resource.Drawable.NOTCHECKED);
            }
            else
                if (item.Status == 1)
                {
                    (view.FindViewById<ImageButton>(Resource.Id.Button1) as ImageButton).SetBackgroundResource(Resource.Drawable.YES);
                }
                else
                {
                    (view.FindViewById<ImageButton>(Resource.Id.Button1) as ImageButton).SetBackgroundResource(Resource.Drawable.NO);
                }
            view.FindViewById<TextView>(Resource.Id.TextView1).SetText(item.TYPE_NAME, TextView.BufferType.Normal);

            // Only status 2 rows show notes, cut at the first newline; for example "Scratch\nRear
            // door" shows "Scratch".
            if (item.Status == 2)
            {
                view.FindViewById<TextView>(Resource.Id.TextView3).SetText(item.NOTES.Split('\n')[0], TextView.BufferType.Normal);
                (view.FindViewById<TextView>(Resource.Id.TextView3) as TextView).Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                (view.FindViewById<TextView>(Resource.Id.TextView3) as TextView).Visibility = Android.Views.ViewStates.Gone;

            }
            return view;
        }

        /// <summary>
        /// OnCLickWorkItem is raised without a null check, so a handler must be attached before any
        /// row is tapped.
        /// </summary>
        private void CLICKITEM(object sender, EventArgs e)
        {
                OnCLickWorkItem(this.Responses[(int)((View)sender).Tag].ID, (int)((View)sender).Tag);
        }


        /// <summary>
        /// Any lookup failure, which includes every index into the empty section array, gives
        /// position 0.
        /// </summary>
        public int GetPositionForSection(int section)
        {
            try
            {
                return alphaIndexer[sections[section]];
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Every position reports section 1.
        /// </summary>
        public int GetSectionForPosition(int position)
        {
            return 1;
        }

        public Java.Lang.Object[] GetSections()
        {
            return sectionsO;
        }
    }
}
