/*
 * Lists stock items from BO_STOCK.GetList(0, STOCK), filters them by type text, and moves them
 * onto a job either by a tap or by a barcode scanned with the Scandit picker. The CONTACT_ID,
 * JOB_ID and STOCK intent extras decide the behaviour. A nonzero JOB_ID makes buttonC a scanner
 * toggle and makes taps move items to that job. A positive STOCK makes taps transfer an item's
 * JST_ID to the STOCK record. With no job, the buttons open contact search or consignment screens
 * instead. A completed move updates local stock records and restarts STOCK_LIST, and a consumable
 * move also queues a STOCKMOVE outbox message.
 */
namespace ELRIZA
{

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using Android.Text;
    using Scandit.Interfaces;
    using ELRIZA.MVC;
    using BO = ELRIZA.MVC.BO;


    [Android.App.Activity(Label = "STOCK_LIST", ConfigurationChanges = Android.Content.PM.ConfigChanges.Locale | Android.Content.PM.ConfigChanges.Orientation)]
    public class VAN_STOCK : MENU, IScanditSDKListener
    {
        /// <summary>
        /// Passed to the ScanditSDKBarcodePicker constructor in ScanStock.
        /// </summary>
        public static string appKey = "YOUR_SCANDIT_APP_KEY";

        private ImageButton BT;

        /// <summary>
        /// CONTACT_ID, JOB_ID and STOCK come from intent extras read in OnCreate, and each defaults
        /// to 0 when the extra is absent.
        /// </summary>
        private int CONTACT_ID;

        private int JOB_ID;
        private int STOCK;

        private Scandit.ScanditSDKBarcodePicker picker;

        /// <summary>
        /// Holds the list currently shown after filtering; PopulateTable rebuilds it on every call.
        /// </summary>
        protected IList<BO.BO_STOCK_ITEM2> Question;

        protected ListView QuestionView;

        protected STOCK_LIST_ADAPTATER JobListAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The extras must be read before Load, because PopulateTable and the button handlers
            // depend on JOB_ID, STOCK and CONTACT_ID.
            this.CONTACT_ID = this.Intent.GetIntExtra("CONTACT_ID", 0);

            this.JOB_ID = this.Intent.GetIntExtra("JOB_ID", 0);
            this.STOCK = this.Intent.GetIntExtra("STOCK", 0);
            this.Load();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            this.Load();
        }

        private void Load()
        {
            // Handlers are removed first so a repeated Load, after a configuration change or a
            // scanner cancel, does not subscribe them twice.
            this.OnMenuBtClick -= this.HandleOnMenuBtClick;
            this.OnKeyDownF -= this.HandleOnKeyDownF;
            View viewvs = View.Inflate(this, Resource.Layout.VAN_STOCK_LIST, null);
            this.FindViewById<ViewSwitcher>(Resource.Id.flipper).AddView(viewvs);
            this.BT = this.FindViewById<ImageButton>(Resource.Id.BT);

            base.SlidingMenu.IsSlidingEnabled = false;
            // Whether the MenuAll view exists chooses the menu setup. Without it, context menus,
            // function keys and buttonA are used. With it, a context menu and the main button
            // image are set, and the menu button navigates back.
            if (this.FindViewById<ViewSwitcher>(Resource.Id.MenuAll) == null)
            {
                this.LoadMenuContext1(Resource.Layout.ment_menu_layout);
                this.LoadMenuContext2(Resource.Layout.main_menu_WITHOUT_JOB_layout);
                this.OnKeyDownF += this.HandleOnKeyDownF;
                this.FindViewById<Button>(Resource.Id.buttonA).Click += this.HandleClick1;
            }
            else
            {
                this.LoadMenuContext(Resource.Layout.main_menu_NO_JOB_Context);
                this.SetMainButtonImage(Resource.Drawable.reactive_menu);
                this.OnMenuBtClick += this.HandleOnMenuBtClick;
            }

            this.FindViewById<Button>(Resource.Id.b2).Click += this.HandleClick2;

            this.FindViewById<Button>(Resource.Id.buttonC).Click += this.ScanStock;
            // On devices that are not Micronet, the label becomes AddNew. ScanStock compares the
            // label with AddNew to decide whether to open or close the scanner, so the label also
            // serves as its state.
            if (!Util.IsMicronet)
            {
                this.FindViewById<Button>(Resource.Id.buttonC).SetText(Resource.String.AddNew);
            }

            this.QuestionView = this.FindViewById<ListView>(Resource.Id.View1);
            // Fills the list with an empty filter, so every item is shown.
            PopulateTable(this.JOB_ID, "");

            this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);

            this.FindViewById<EditText>(Resource.Id.ET_Template_Filter).TextChanged += this.HandleTextChanged;
        }

        private void HandleTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Each text change rebuilds the whole list using the full text as the filter.
            this.PopulateTable(this.JOB_ID, e.Text.ToString());
        }

        public void DidCancel()
        {
        }

        public void DidManualSearch(string text)
        {
        }

        public void DidScanBarcode(string barcode, string symbology)
        {
            // Matches against the unfiltered stock list, not the filtered Question. Scanning is
            // stopped before any dialog opens.
            List<BO.BO_STOCK_ITEM2> mm = BO.BO_STOCK.GetList(0, this.STOCK);
            this.picker.StopScanning();
            bool check = true;
            foreach (var ssm in mm)
            {
                // Case-insensitive substring match on Name, Ref or Type. The non-short-circuit |
                // evaluates all three checks. Every matching item is handed to
                // HandleOnCLickWorkItem, so a code found in several items starts several moves.
                if (ssm.Name.ToUpper().Contains(barcode.ToUpper()) | ssm.Ref.ToUpper().Contains(barcode.ToUpper()) | ssm.Type.ToUpper().Contains(barcode.ToUpper()))
                {
                    // A match clears check, so the warning below is not shown. A consumable match
                    // opens the quantity dialog and sets fromscan for that dialog.
                    check = false;
                    if (ssm.JST_Consumable)
                    {
                        this.fromscan = true;
                    }

                    this.HandleOnCLickWorkItem(ssm.ID, 1);
                }
            }

            // The warning appears only when no item matched the code.
            if (check)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.Warning);
                alert.SetIcon(17301573);
                alert.SetMessage(Resource.String.NoItemInStock);
                // Resume restarts the picker. Cancel empties the flipper and runs Load to rebuild
                // the list page.
                alert.SetPositiveButton(Resource.String.Resume, (Bsender, Be) =>
                {
                    this.picker.StartScanning();
                });

                alert.SetNegativeButton(Resource.String.Cancel, (Bsender, Be) =>
                {
                    this.FindViewById<ViewSwitcher>(Resource.Id.flipper).RemoveAllViews();
                    this.Load();
                });
                alert.Show();
            }
        }

        private void ScanStock(object sender, EventArgs e)
        {
            // With a job, the button toggles the scanner. Without a job, it opens contact search
            // when no contact is set, or else a consignment screen chosen by device type and given
            // CONTACT_ID.
            if (this.JOB_ID != 0)
            {
                if (this.FindViewById<Button>(Resource.Id.buttonC).Text == this.Resources.GetString(Resource.String.AddNew))
                {
                    this.picker = new Scandit.ScanditSDKBarcodePicker(this, VAN_STOCK.appKey);
                    // Registers this activity as the listener, so scan results arrive in
                    // DidScanBarcode.
                    this.picker.OverlayView.AddListener(this);
                    this.picker.StartScanning();
                    // The picker replaces the list page in the flipper, and the label switches to
                    // Cancel. The next press restores AddNew and rebuilds the page through Load.
                    this.FindViewById<ViewSwitcher>(Resource.Id.flipper).RemoveAllViews();
                    this.FindViewById<ViewSwitcher>(Resource.Id.flipper).AddView(this.picker);
                    this.FindViewById<Button>(Resource.Id.buttonC).SetText(Resource.String.Cancel);
                }
                else
                {
                    this.FindViewById<Button>(Resource.Id.buttonC).SetText(Resource.String.AddNew);
                    this.FindViewById<ViewSwitcher>(Resource.Id.flipper).RemoveAllViews();
                    this.Load();
                }
            }
            else
            {
                if (this.CONTACT_ID == 0)
                {
                    Intent intentt = new Intent();
                    intentt.SetClass(this, typeof(CONTACT_FIND));

                    // VANSTOCK 2 tells CONTACT_FIND to create a new consignment; HandleClick2
                    // sends 1 to add to an existing one.
                    intentt.PutExtra("VANSTOCK", 2); // Create new consing
                    this.StartActivity(intentt);
                    this.Finish();
                    return;
                }

                Intent intent = new Intent();
                if (Util.IsMicronet)
                {
                    intent.SetClass(this, typeof(VAN_STOCK_CONS_SERIAL));
                }
                else
                {
                    intent.SetClass(this, typeof(VAN_SCAN));
                }

                intent.PutExtra("CONTACT_ID", this.CONTACT_ID);
                this.StartActivity(intent);
                this.Finish();
            }
        }

        private void HandleClick2(object sender, EventArgs e)
        {
            // Without a contact, contact search opens with VANSTOCK 1 and the job. Otherwise
            // VAN_STOCK_CONS_CREATE opens with the extras CONTACT and JOB, which are different
            // keys from the CONTACT_ID and JOB_ID this activity reads.
            if (this.CONTACT_ID == 0)
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(CONTACT_FIND));
                intent.PutExtra("VANSTOCK", 1); // add to existing consing
                intent.PutExtra("JOB", this.JOB_ID);

                this.StartActivity(intent);
                this.Finish();
                return;
            }

            Intent intentl = new Intent();
            intentl.SetClass(this, typeof(VAN_STOCK_CONS_CREATE));
            intentl.PutExtra("CONTACT", this.CONTACT_ID);
            intentl.PutExtra("JOB", this.JOB_ID);
            intentl.PutExtra("VANSTOCK", 1);
            this.StartActivity(intentl);
            this.Finish();
        }

        private void HandleOnBtPressedMenu()
        {
            this.HandleOnMenuBtClick();
        }

        private void HandleClick1(object sender, EventArgs e)
        {
            this.HandleOnMenuBtClick();
        }

        /// <summary>
        /// F1 navigates back, F7 presses b2, and F8 presses buttonC, the scan or add button.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            if (keycode == Keycode.F1)
            {
                this.HandleOnMenuBtClick();
            }

            if (keycode == Keycode.F7)
            {
                this.FindViewById<Button>(Resource.Id.b2).PerformClick();
            }

            if (keycode == Keycode.F8)
            {
                this.FindViewById<Button>(Resource.Id.buttonC).PerformClick();
            }
        }

        private void HandleOnMenuBtClick()
        {
            // With no job, JOB_LISTL opens and receives the FILTER extra this activity was started
            // with. With a job, STOCK_LIST opens for that job.
            if (this.JOB_ID == 0)
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(JOB_LISTL));
                intent.PutExtra("FILTER", this.Intent.GetIntExtra("FILTER", 0));
                this.StartActivity(intent);
                this.Finish();
            }
            else
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(STOCK_LIST));
                intent.PutExtra("JOB", this.JOB_ID);
                this.StartActivity(intent);
                this.Finish();
            }
        }

        private void HandleClick(object sender, EventArgs e)
        {
            this.HideContextMenu();
        }

        protected override void OnStop()
        {
            // Get the Screen on status
            PowerManager pwMngr = PowerManager.FromContext(this);
            base.OnStop();

            // Finish runs only when the screen is on and the activity is already finishing.
            if ((pwMngr.IsScreenOn & this.IsFinishing))
            {
                this.Finish();
            }
        }

        private void PopulateTable(int WID, string filter)
        {
            // CurrentWID keeps the ID as passed in. A positive WID is then replaced by that job's
            // JobId, while the list itself comes from GetList(0, STOCK).
            this.CurrentWID = WID;
            try
            {
                if (WID > 0)
                {
                    WID = BO.BO_Job.GetByID(WID).JobId;
                }

                this.Question = BO.BO_STOCK.GetList(0, this.STOCK);
                // The filter is a case-insensitive substring test on Type only, unlike the barcode
                // match, which also checks Name and Ref.
                if (filter != string.Empty)
                {
                    this.Question = this.Question.Where(x => x.Type.ToUpper().Contains(filter.ToUpper())).ToList();
                }

                // A new adapter is built on every call. STOCK > 0 attaches the transfer handler
                // and JOB_ID > 0 attaches the move handler, so both run on a tap when both values
                // are set.
                this.JobListAdapter = new STOCK_LIST_ADAPTATER(this, this.Question, 0, this.STOCK);
                if (this.STOCK > 0)
                {
                    this.JobListAdapter.OnCLickWorkItem += this.HandleOnCLickWorkItem1;
                }

                this.FindViewById<TextView>(Resource.Id.Setting_Required).Text = this.Resources.GetString(Resource.String.StockItems);
                // The header shows the StockItems text followed by the count, for example "(12)"
                // when twelve items remain after filtering.
                this.FindViewById<TextView>(Resource.Id.Setting_Required).Text += "(" + this.Question.Count.ToString() + ")";
                this.QuestionView.Adapter = this.JobListAdapter;
                if (this.JOB_ID > 0)
                {
                    this.JobListAdapter.OnCLickWorkItem += this.HandleOnCLickWorkItem;
                }
            }
            catch
            {
            }
        }

        private void HandleOnCLickWorkItem1(int ID, int Position)
        {
            BO.BO_STOCK STI = BO.BO_STOCK.GetByID(ID);
            BO.BO_STOCK STI2 = BO.BO_STOCK.GetByID(this.STOCK);
            // JST_ID is copied from the tapped record to the STOCK record before the tapped record
            // is deleted. STOCK_LIST then opens for the job whose BOID equals STI2.JOB_ID.
            STI2.JST_ID = STI.JST_ID;
            STI.Delete();
            STI2.Save();
            Intent intent = new Intent();
            intent.SetClass(this, typeof(STOCK_LIST));
            intent.PutExtra("JOB", BO.BO_Job.GetByBOID(STI2.JOB_ID).ID);
            this.StartActivity(intent);
            this.Finish();
        }

        private int CurrentWID;
        /// <summary>
        /// Set by DidScanBarcode when a consumable matches; the quantity dialog's accept handler
        /// reads it and clears it.
        /// </summary>
        private bool fromscan = false;

        private void HandleOnCLickWorkItem(int ID, int Position)
        {
            BO.BO_STOCK STI = BO.BO_STOCK.GetByID(ID);
            int QTY = 1;

            // A consumable asks for a quantity and moves only that part. Any other item is moved
            // whole: its JOB_ID is set to the job's JobId, Move is set to 2, it is saved, SetDrop
            // is called and STOCK_LIST restarts.
            if (STI.JST_Consumable)
            {
                Dialog dialog = new Dialog(this);
                dialog.SetTitle("Select Quantity");
                dialog.SetContentView(Resource.Layout.NUMBER_PICKER);
                Button Accept = dialog.FindViewById<Button>(Resource.Id.Msure_BT);
                NumberPicker np = dialog.FindViewById<NumberPicker>(Resource.Id.NUMBER_PICKER);
                // The picker allows 1 up to the item's JST_QTY, with no wrapping.
                np.WrapSelectorWheel = false;
                np.MaxValue = STI.JST_QTY;
                np.MinValue = 1;
                Accept.Click += delegate
                {
                    np.ClearFocus();
                    // The quantity is captured into the enclosing QTY only when Accept is pressed;
                    // until then QTY stays at 1.
                    QTY = np.Value;
                    dialog.Cancel();
                    if (STI.JST_Consumable)
                    {
                        // BO_STOCK2 is the job's existing record for the same stock, found through
                        // GetByJSID; null means the job has none yet.
                        BO.BO_STOCK BO_STOCK2 = BO.BO_STOCK.GetByJSID(BO.BO_Job.GetByID(this.JOB_ID).JobId, STI.STOCK_ID);
                        BO.BO_Outbox outbox = new BO.BO_Outbox();
                        outbox.MessageType = "STOCKMOVE";
                        BO.STOCKMOVE out_ = new BO.STOCKMOVE();
                        // A JST_ID of 0 is sent as a null item ID.
                        out_._ITEM_ID = STI.JST_ID == 0 ? null : (int?)STI.JST_ID;
                        out_._JOB_ID = BO.BO_Job.GetByID(this.JOB_ID).JobId;
                        out_._STOCK_ID = STI.STOCK_ID;
                        // Dates are the current UTC time when the job has no record, or else that
                        // record's pickup and drop-off times. Quantities are cumulative: an
                        // existing 3 plus a picked 2 sends 5 for both pickup and drop-off.
                        out_._PICKUP_DATE = BO_STOCK2 == null ? System.DateTime.Now.ToUniversalTime() : BO_STOCK2.PickupDoneDT;
                        out_._PICKUP_LATITUDE = GpsHelper.CurLatitude;
                        out_._PICKUP_LONGITUDE = GpsHelper.CurLongitude;
                        out_._PICKUP_QUANTITY = BO_STOCK2 == null ? QTY : QTY + BO_STOCK2.JST_QTY;
                        out_._PICKUP_ASSET_ID = BO.BO_User.GetCurrent().FixedAssetID;
                        out_._DROPOFF_CONTACT_ID = BO.BO_Job.GetByID(this.JOB_ID).JobContactId;
                        out_._DROPOFF_DATE = BO_STOCK2 == null ? System.DateTime.Now.ToUniversalTime() : BO_STOCK2.Drop_DoneDT;
                        out_._DROPOFF_LATITUDE = GpsHelper.CurLatitude;
                        out_._DROPOFF_LONGITUDE = GpsHelper.CurLongitude;
                        out_._DROPOFF_QUANTITY = BO_STOCK2 == null ? QTY : QTY + BO_STOCK2.JST_QTY;
                        outbox.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(out_);
                        // The outbox UID is copied only when the job is found and has a non-null
                        // uid.
                        if (BO.BO_Job.GetByID(this.JOB_ID) != null)
                        {
                            if (BO.BO_Job.GetByID(this.JOB_ID).uid != null)
                            {
                                outbox._UID = BO.BO_Job.GetByID(this.JOB_ID).uid;
                            }
                        }

                        // The outbox message is saved before the local stock records change.
                        outbox.Save();
                        // A new job record is built from the source item's fields with JST_QTY
                        // equal to QTY. It is saved once, then given pickup and drop-off details
                        // and saved again.
                        if (BO_STOCK2 == null)
                        {
                            BO_STOCK2 = new BO.BO_STOCK();
                            BO_STOCK2.JST_Consumable = true;
                            BO_STOCK2.JST_ID = 0;
                            BO_STOCK2.JOB_ID = out_._JOB_ID.Value;
                            BO_STOCK2.STOCK_ID = out_._STOCK_ID.Value;
                            BO_STOCK2.Type = STI.Type;
                            BO_STOCK2.Ref = STI.Ref;
                            BO_STOCK2.Usage = 0;
                            BO_STOCK2.Move = 2;
                            BO_STOCK2.Name = STI.Name;
                            BO_STOCK2.JST_QTY = BO_STOCK2.JST_QTY + QTY;
                            BO_STOCK2.Save();
                            BO_STOCK2.SetPickupWithOut(out_._PICKUP_DATE.Value);
                            BO_STOCK2.Drop_Done = true;
                            BO_STOCK2.Drop_DoneDT = out_._DROPOFF_DATE.Value;
                            BO_STOCK2.Save();
                        }
                        else
                        {
                            BO_STOCK2.JST_QTY = BO_STOCK2.JST_QTY + QTY;
                            BO_STOCK2.Save();
                        }

                        // Reduces the source item. JST_QTY 5 with QTY 5 reaches 0 and the record
                        // is deleted, while QTY 2 leaves 3 and the record is saved.
                        if (STI.JST_QTY - QTY <= 0)
                        {
                            STI.Delete();
                        }
                        else
                        {
                            STI.JST_QTY = STI.JST_QTY - QTY;
                            STI.Save();
                        }

                        // After a scan-started move, a dialog offering Resume or Cancel is shown.
                        // STOCK_LIST is then started and this activity finished in either case.
                        if (this.fromscan)
                        {
                            this.fromscan = false;
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle(Resource.String.Warning);
                            alert.SetIcon(17301573);
                            alert.SetMessage(Resource.String.NoItemInStock);
                            alert.SetPositiveButton(Resource.String.Resume, (Bsender, Be) =>
                            {
                                this.picker.StartScanning();
                            });

                            alert.SetNegativeButton(Resource.String.Cancel, (Bsender, Be) =>
                            {
                                this.FindViewById<ViewSwitcher>(Resource.Id.flipper).RemoveAllViews();
                                this.Load();
                            });
                            alert.Show();
                        }

                        Intent intent = new Intent();
                        intent.SetClass(this, typeof(STOCK_LIST));
                        intent.PutExtra("JOB", this.JOB_ID);
                        this.StartActivity(intent);
                        this.Finish();
                    }
                };
                dialog.Show();
            }
            else
            {
                STI.JOB_ID = BO.BO_Job.GetByID(this.JOB_ID).JobId;
                STI.Move = 2;
                STI.Save();
                STI.SetDrop();
                Intent intent = new Intent();
                intent.SetClass(this, typeof(STOCK_LIST));
                intent.PutExtra("JOB", this.JOB_ID);
                this.StartActivity(intent);
                this.Finish();
            }
        }
    }
}
