/*
 * Lists stock items for the job in the "JOB" extra, with a type filter and a barcode scanner that
 * finds an item by Ref, Name or Type. Load builds the screen inside the MENU base layout, and
 * PopulateTable fills the list. The scan button swaps the filter header for the scanner view in
 * the same ViewSwitcher and back again. Picking an item opens its details or the van stock screen.
 * Every screen change started here finishes this activity.
 */
using System.Collections.Generic;
using Android.Graphics;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.IO;
using ELRIZA.MVC.BO;
using System;
using System.Linq;
using TextView = Android.Widget.TextView;
using Button = Android.Widget.Button;
using ListView = Android.Widget.ListView;
using View = Android.Views.View;
using Scandit.Interfaces;
using Scandit;
using Android.Locations;
using Uri = Android.Net.Uri;

namespace ELRIZA
{
    [Activity(Label = "STOCK_LIST", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class STOCK_LIST : MENU, IScanditSDKListener
    {
        private int JOB_ID;
        private ImageButton BT;

        /// <summary>
        /// Created once in OnCreate with this activity as its overlay listener; it is added to and
        /// removed from multi_switch as scanning opens and closes.
        /// </summary>
        ScanditSDKBarcodePicker picker;

        protected IList<BO_STOCK_ITEM2> Question;
        protected ListView QuestionView;
        protected STOCK_LIST_ADAPTATER JobListAdapter;
        private int CurrentWID;
        /// <summary>
        /// Current filter text, taken from the "FILTER" extra. It is updated by the search box and
        /// when a scan starts, put back into the box by each Load, and passed on to the detail
        /// screen.
        /// </summary>
        string FI = "";
        public static String appKey = "YOUR_SCANDIT_APP_KEY";

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            JOB_ID = Intent.GetIntExtra("JOB", 0);
            FI = Intent.GetStringExtra("FILTER") == null ? "" : Intent.GetStringExtra("FILTER");
            picker = new ScanditSDKBarcodePicker(this, appKey);
            picker.OverlayView.AddListener(this);
            Load();
            

        }

        /// <summary>
        /// A match is any item whose Ref, Name or Type contains the code, ignoring case. Found
        /// means no match: it starts true and is cleared on a hit. The first hit opens that item's
        /// detail and reloads the screen; later matches are not handled.
        /// </summary>
        public void DidScanBarcode(string barcode, string symbology)
        {
            // Scanning restarts only if the user answers Yes to the not-found dialog.
            picker.StopScanning();
            bool Found = true;
            foreach (BO_STOCK_ITEM2 S in Question.ToList())
            {


                // The single | evaluates all three comparisons for each item checked.
                if (S.Ref.ToUpper().Contains(barcode.ToUpper()) | S.Name.ToUpper().Contains(barcode.ToUpper())| S.Type.ToUpper().Contains(barcode.ToUpper())){
                    
                    Found = false;
                    // Position 0 here means the detail screen receives POSITION 1 for a scanned
                    // item.
                    HandleOnCLickWorkItem(S.ID, 0);
                    FindViewById<ViewSwitcher>(Resource.Id.multi_switch).RemoveAllViews();
                    // Load runs even when HandleOnCLickWorkItem has already started another screen
                    // and finished this one.
                    Load();
                    FindViewById<Button>(Resource.Id.scan).Text = this.Resources.GetString(Resource.String.scan);
                    break;
                }
            }
            if (Found)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.job_problems);
                alert.SetIcon(Android.Resource.Drawable.IcMenuMore);
                alert.SetMessage(Resource.String.stock_not_found__try_again);
                // Yes keeps the scanner in place and scans again; No swaps the filter header back
                // in and resets the button label.
                alert.SetPositiveButton(Resource.String.yes, delegate
                {
                    picker.StartScanning();


                });
                alert.SetNegativeButton(Resource.String.no, delegate
                {
                    FindViewById<ViewSwitcher>(Resource.Id.multi_switch).RemoveAllViews();
                    Load();
                    FindViewById<Button>(Resource.Id.scan).Text = this.Resources.GetString(Resource.String.scan);
                });
                alert.Show();
            }

        }

        public void DidCancel()
        {
            
        }

        public void DidManualSearch(string text)
        {
           
        }


        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            Load();
        }



        private void Load()
        {
            // The MENU event handlers are removed before one of them is added again below, so
            // repeated Loads after rotation or scanning keep a single subscription each.
            OnKeyDownF -= HandleOnKeyDownF;
            OnMenuBtClick -= HandleOnMenuBtClick;
            View view = View.Inflate(this, Resource.Layout.layout_filter_header, null);
            FindViewById<ViewSwitcher>(Resource.Id.multi_switch).AddView(view);
            BT = FindViewById<ImageButton>(Resource.Id.imageButtonVoice);
            SlidingMenu.IsSlidingEnabled = false;



            // Without a BUTTONLAYER view, two context menus are loaded and the F-key and
            // menu-button handlers are attached. With it, a third context menu and a back image
            // are used, and the base class's menu-button event goes to HandleOnMenuBtClick.
            if (FindViewById<ViewSwitcher>(Resource.Id.BUTTONLAYER) == null)
            {
                LoadMenuContext1(Resource.Layout.layout_top_context);
                LoadMenuContext2(Resource.Layout.layout_top_context2);
                OnKeyDownF += HandleOnKeyDownF;
                FindViewById<Button>(Resource.Id.menu).Click += HandleClick1;
            }
            else
            {
                LoadMenuContext(Resource.Layout.layout_top_context3);
                SetMainButtonImage(Resource.Drawable.back);

                OnMenuBtClick += HandleOnMenuBtClick;
            }




            QuestionView = FindViewById<ListView>(Resource.Id.listView);

            FindViewById<Button>(Resource.Id.vanstock).Click += ADDVAN;
            FindViewById<Button>(Resource.Id.jobstock).Click += ADDJOBLOCATION;
            FindViewById<Button>(Resource.Id.locationstock).Click += ADDCONTACTLOCATION;
            FindViewById<Button>(Resource.Id.scan).Click += SCAN;


            // The saved filter is written back and the list built from it before TextChanged is
            // attached, so this assignment does not run a handler added by this Load.
            FindViewById<EditText>(Resource.Id.jobserach).Text = FI;

            PopulateTable(JOB_ID, FI);

            FindViewById<EditText>(Resource.Id.jobserach).TextChanged += HandleTextChanged;


            Window.SetSoftInputMode(Android.Views.SoftInput.StateAlwaysHidden | Android.Views.SoftInput.AdjustPan);





        }
        private void HandleTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            FI= FindViewById<EditText>(Resource.Id.jobserach).Text;
            PopulateTable(JOB_ID, e.Text.ToString());
        }

        private void ADDCONTACTLOCATION(object sender, System.EventArgs e)
        {
            // Each stock-adding screen receives the id under "JOB_ID", not "JOB".
            Intent job = new Intent();
            job.SetClass(this, typeof(CONTACT_FIND_STOCK));
            job.PutExtra("JOB_ID", JOB_ID);
            StartActivity(job);
            Finish();
        }

        private void SCAN(object sender, System.EventArgs e)
        {

            // The button's label is the state: showing the scan label means the scanner is closed.
            // Opening saves the filter, starts scanning and puts the picker in place of the
            // header. Closing removes the picker and rebuilds the screen with Load.
            if (FindViewById<Button>(Resource.Id.scan).Text == this.Resources.GetString(Resource.String.scan))
            {
                FI = FindViewById<EditText>(Resource.Id.jobserach).Text;
                picker.StartScanning();
                FindViewById<ViewSwitcher>(Resource.Id.multi_switch).RemoveAllViews();
                FindViewById<ViewSwitcher>(Resource.Id.multi_switch).AddView(picker);
                FindViewById<Button>(Resource.Id.scan).SetText(Resource.String.close);
               
            }
            else
            {
              
                FindViewById<Button>(Resource.Id.scan).SetText(Resource.String.scan);
                FindViewById<ViewSwitcher>(Resource.Id.multi_switch).RemoveAllViews();
                Load();
            }

        }

        private void ADDJOBLOCATION(object sender, System.EventArgs e)
        {
            Intent job = new Intent();
            job.SetClass(this, typeof(CONTACT_STOCK));
            job.PutExtra("JOB_ID", JOB_ID);
            StartActivity(job);
            Finish();
        }

        private void HandleOnBtPressedMenu()
        {
            HandleOnMenuBtClick();
        }
   


        private void ADDVAN(object sender, System.EventArgs e)
        {
            Intent job = new Intent();
            job.SetClass(this, typeof(VAN_STOCK));
            job.PutExtra("JOB_ID", JOB_ID);
            StartActivity(job);
            Finish();
        }

        private void HandleClick1(object sender, System.EventArgs e)
        {
            HandleOnMenuBtClick();
        }

        private void HandleOnKeyDownF(Android.Views.Keycode keycode)
        {
            // F1 acts like the menu/back button, and F7 like the van stock button.
            if (keycode == Keycode.F1)
            {
                HandleOnMenuBtClick();
            }
            if (keycode == Keycode.F7)
            {
                FindViewById<Button>(Resource.Id.vanstock).PerformClick();
            }
        }


        private void HandleOnMenuBtClick()
        {
            // With no job, this goes to the job list, carrying the incoming "FILTER" extra read as
            // an int; otherwise it goes to that job's details.
            if (JOB_ID == 0)
            {
                Intent job = new Intent();
                job.SetClass(this, typeof(JOB_LISTL));
                job.PutExtra("FILTER", Intent.GetIntExtra("FILTER",0));

                StartActivity(job);
            }
            else
            {
                Intent job = new Intent();
                job.PutExtra("JOB", JOB_ID);
                job.SetClass(this, typeof(JOB_DETAILSL));

                

                StartActivity(job);
            }
            Finish();
        }

        private void HandleClick(object sender, System.EventArgs e)
        {
            HideContextMenu();
        }



        protected override void OnStop()
        {

            PowerManager pm = PowerManager.FromContext(this);


            base.OnStop();

            if (pm.IsScreenOn && IsFinishing)
            {
                Finish();
            }

        }

        private void PopulateTable(int WID,string filter)
        {
            // CurrentWID keeps the id as passed, while WID is replaced by the job's JobId for the
            // stock lookup and the adapter.
            CurrentWID = WID;
            // Any exception in lookup or list building is swallowed, leaving the screen with
            // whatever was set before the failing step.
            try
            {
                if (WID > 0)
                {
                    WID = BO_Job.GetByID(WID).JobId;
                }
                Question = BO_STOCK.GetList(WID, 0);

                // An empty filter shows everything. Otherwise only items whose Type contains the
                // filter, ignoring case, are kept, so "cab" keeps "Cable"; unlike scanning, Ref
                // and Name are not checked.
                if (filter != "")
                {
                    Question = Question.Where(x => x.Type.ToUpper().Contains(filter.ToUpper())).ToList();
                }

                Question= Question.OrderBy(x => x.Drop_DoneDT).ToList();

                JobListAdapter = new STOCK_LIST_ADAPTATER(this, Question, WID, 0);



                FindViewById<TextView>(Resource.Id.textView2).SetText(Resource.String.stock);
                // The header becomes the stock string followed by the filtered count, such as "
                // (12)".
                FindViewById<TextView>(Resource.Id.textView2).Text = FindViewById<TextView>(Resource.Id.textView2).Text + " (" + Question.Count().ToString() + ")";
                QuestionView.Adapter = JobListAdapter;



                JobListAdapter.OnCLickWorkItem += HandleOnCLickWorkItem;
            }
            catch { }

        }



        private void HandleOnCLickWorkItem(int ID, int Position)
        {
            BO_STOCK Stock = BO_STOCK.GetByID(ID);
            // An item opens its details when it is consumable or has a nonzero JST_ID; the single
            // | evaluates both. Otherwise a not_have_stock dialog appears, and OK opens the van
            // stock screen for that item.
            if (Stock.JST_Consumable | Stock.JST_ID != 0)
            {
                Intent stock_details = new Intent();

                stock_details.SetClass(this, typeof(STOCK_DETAILS));
                stock_details.PutExtra("STOCK", ID);
                stock_details.PutExtra("JOB", JOB_ID);
                // POSITION is Position plus one, and POSITIONTOTAL is the size of the current
                // filtered list.
                stock_details.PutExtra("POSITION", Position+1);
                stock_details.PutExtra("POSITIONTOTAL", Question.Count());
                stock_details.PutExtra("FILTER", FI);

                this.StartActivity(stock_details);
                this.Finish();
            }
            else
            {
               
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.job_problems);
                alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                alert.SetMessage(Resource.String.not_have_stock);
                alert.SetPositiveButton(Resource.String.ok, delegate
                {
                    Intent van_stock = new Intent();
                    van_stock.SetClass(this, typeof(VAN_STOCK));
                    van_stock.PutExtra("STOCK", ID);
                    this.StartActivity(van_stock);
                    this.Finish();

                });
                alert.Show();

               
            } 
           
        }






    }
}
