/*
 * Lists the stock entries for a contact (the one passed in, or the job's contact when none is
 * given), lets the user filter them by make or model, pick one from the list or scan a barcode,
 * and records the chosen entry as a move on the job. OnCreate builds the screen through Load and
 * calls BO_STOCK_CONTACT.SearchStock; the result comes back through a static event to
 * HandleON_CONTACT_SEARCH_REP, which stores the base list for filtering and rebinds the ListView.
 * A tapped entry or a matching scan goes to CreateStock, which queues a STOCKMOVE outbox message
 * and saves a local BO_STOCK record, asking for a quantity first when the entry has no reference.
 * The header area is shared between the title template and the scanner view, so each mode switch
 * clears it and calls Load again to rebuild it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Media;
using Android.Locations;

using Scandit;
using Scandit.Interfaces;
using Newtonsoft.Json;
using ELRIZA.MVC;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
    /// <summary>
    /// Orientation and screen size changes are handled in OnConfigurationChanged instead of
    /// recreating the activity, so the loaded list survives rotation.
    /// </summary>
    [Activity(Label = "CONTACT_STOCK", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class CONTACT_STOCK : MENU, IScanditSDKListener
    {
        /// <summary>
        /// Header button looked up by Load; it is found again on every Load because the header view
        /// is re-inflated each time.
        /// </summary>
        private ImageButton BT;
        /// <summary>
        /// Contact whose stock is searched and used as pickup and drop-off contact; 0 means the
        /// job's JobContactId is used instead.
        /// </summary>
        private int CONTACT_ID;

        /// <summary>
        /// Job the moves are recorded against; 0 also makes the menu button return to the job list
        /// instead of the job's stock list.
        /// </summary>
        private int JOB_ID;
        private int STOCK;
        /// <summary>
        /// Id of a BO_STOCK record the picked stock is used in; 0 means the stock is dropped off at
        /// the contact, any other value drops it into that record's JST_ID and sets Move to 7
        /// instead of 6.
        /// </summary>
        private int USE_IN;
        public static string appKey = "YOUR_SCANDIT_APP_KEY";
        /// <summary>
        /// Created on the first switch to scan mode and reused for stop and restart calls; stays
        /// null until then, which is why several callers check it.
        /// </summary>
        ScanditSDKBarcodePicker picker;

        /// <summary>
        /// List currently shown; CreateStock removes picked entries from it, so a refresh from it
        /// drops what was already taken.
        /// </summary>
        protected IList<BO_STOCK_CONTACT> Question;
        protected ListView QuestionView;
        /// <summary>
        /// Base list for text filtering; it is filled only while empty, so later filtered lists
        /// passed to the same handler do not replace it.
        /// </summary>
        protected List<BO_STOCK_CONTACT> Question2 = new List<BO_STOCK_CONTACT>();
        private int CurrentWID;

        protected STOCK_CONTACT_ADAPTATER JobListAdapter;

        /// <summary>
        /// Reads the launch extras before Load and the search, since the search contact depends on
        /// CONTACT_ID and JOB_ID.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            CONTACT_ID = Intent.GetIntExtra("CONTACT_ID", 0);
            JOB_ID = Intent.GetIntExtra("JOB_ID", 0);

            STOCK = Intent.GetIntExtra("STOCK", 0);
            USE_IN = Intent.GetIntExtra("USE_IN", 0);
            Load();
            // Subscribing before SearchStock ensures a result that arrives quickly still reaches
            // this activity; OnDestroy removes the subscription.
            BO_STOCK_CONTACT.ON_CONTACT_SEARCH_REP += new BO_STOCK_CONTACT.SearchStock_REP(HandleON_CONTACT_SEARCH_REP);
            if (CONTACT_ID == 0)
            {
                // With no contact passed in, the job's own contact is searched, so JOB_ID must
                // name an existing job here.
                BO_STOCK_CONTACT.SearchStock(BO_Job.GetByID(JOB_ID).JobContactId, this);
            }
            else
            {
                BO_STOCK_CONTACT.SearchStock(CONTACT_ID, this);
            }
        }

        /// <summary>
        /// The activity is not recreated on rotation, so the scanner is stopped and Load rebuilds
        /// the header and footer.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            if (picker != null)
                picker.StopScanning();
            Load();
        }

        /// <summary>
        /// Builds the header and footer views and wires their buttons; called from OnCreate, on
        /// rotation and whenever the scanner view is removed from the header.
        /// </summary>
        void Load()
        {
            // Both handlers are removed first so that repeated Load calls do not leave them
            // subscribed more than once.
            OnMenuBtClick -= new MENU.MENU_BT_CLICK(this.HandleOnMenuBtClick);
            OnKeyDownF -= new MENU.KeyDownF(this.HandleOnKeyDownF);

            View child = View.Inflate(this, Resource.Layout.Top_Header_Template1, null);
            FindViewById<ViewSwitcher>(Resource.Id.MenuSwitcher).AddView(child);

            BT = FindViewById<ImageButton>(Resource.Id.BT);
            SlidingMenu.IsSlidingEnabled = false;
            // The footer layout decides the style: without a FooterSwitcher two context footers
            // plus function keys are used, otherwise a single footer whose main button opens the
            // menu.
            if (FindViewById<ViewSwitcher>(Resource.Id.FooterSwitcher) == null)
            {
                LoadMenuContext1(Resource.Layout.Footer_Action_Template1);
                LoadMenuContext2(Resource.Layout.Footer_Severity_Template1);

                OnKeyDownF += new MENU.KeyDownF(this.HandleOnKeyDownF);
                FindViewById<Button>(Resource.Id.T1PLACEJOB).Click += HandleClick1;

            }
            else//iOs like
            {
                LoadMenuContext(Resource.Layout.Footer_Severity_Template_1); ;
                SetMainButtonImage(Resource.Drawable.Menu);
                OnMenuBtClick += new MENU.MENU_BT_CLICK(this.HandleOnMenuBtClick);
            }

            FindViewById<Button>(Resource.Id.T2RIGHT).Click += ScanStock;

            // On Micronet the scan button is blanked, so its text never equals Stock_Barcode and
            // ScanStock always takes its return-to-list branch.
            if (Util.IsMicronet)
            {
                FindViewById<Button>(Resource.Id.T2RIGHT).Text = "";
                FindViewById<Button>(Resource.Id.T2RIGHT).SetCompoundDrawables(null, null, null, null);
            }
            else
            {
                FindViewById<Button>(Resource.Id.T2RIGHT).SetText(Resource.String.Stock_Barcode);
            }

            QuestionView = FindViewById<ListView>(Resource.Id.QuestionList);

            FindViewById<Button>(Resource.Id.T2LEFT).Text = "";
            FindViewById<Button>(Resource.Id.T2LEFT).SetCompoundDrawables(null, null, null, null);

            FindViewById<EditText>(Resource.Id.T3).TextChanged += HandleTextChanged;

            // Remove then add leaves exactly one key handler even when the first branch above has
            // already added it.
            OnKeyDownF -= new MENU.KeyDownF(this.HandleOnKeyDownF);
            OnKeyDownF += new MENU.KeyDownF(this.HandleOnKeyDownF);

            // Keeps the keyboard hidden when the screen opens and pans instead of resizing when
            // the filter field gets focus.
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);


        }

        /// <summary>
        /// Filters the base list by case-insensitive substring on Make or Model; for example typing
        /// "ab" keeps an entry whose Make is "Abc". The result replaces the shown list only,
        /// Question2 stays intact.
        /// </summary>
        private void HandleTextChanged(object sender, TextChangedEventArgs e)
        {
            var List = Question2.ToList().Where(X => X.Make.ToUpper().Contains(e.Text.ToString().ToUpper()) | X.Model.ToUpper().Contains(e.Text.ToString().ToUpper())).ToList();



            HandleON_CONTACT_SEARCH_REP(List);
        }

        #region PROPERTIES
        #endregion



        #region HANDLES

        /// <summary>
        /// Receives both search results and filtered lists; the body runs on the UI thread because
        /// the search result may arrive from another thread.
        /// </summary>
        private void HandleON_CONTACT_SEARCH_REP(List<BO_STOCK_CONTACT> LI)
        {
            RunOnUiThread(() =>
            {
                try
                {
                    // Only the first list received becomes the filter base; if that first list is
                    // empty, the next list received takes its place.
                    if (Question2.Count == 0)
                    {
                        Question2 = LI;
                    }
                    Question = LI;
                    // A new adapter is built for every list, so the item-click subscription must
                    // be attached again each time.
                    JobListAdapter = new STOCK_CONTACT_ADAPTATER(this, Question);
                    JobListAdapter.OnCLickWorkItem += new STOCK_CONTACT_ADAPTATER.CLickWorkItem(HandleOnCLickWorkItem3);
                    FindViewById<TextView>(Resource.Id.TIT).SetText(Resource.String.JOBLIST);

                    // The item count is appended to the title, so a list of 12 entries ends the
                    // title with "(12)".
                    FindViewById<TextView>(Resource.Id.TIT).Text += "(" + Question.Count.ToString() + ")";
                    QuestionView.Adapter = JobListAdapter;
                }
                catch
                {

                }
            });
        }



        private void HandleOnCLickWorkItem2(int ID, int Position)
        {
        }

        /// <summary>
        /// Toggles between list and scan mode, using the button's current text as the mode flag.
        /// </summary>
        private void ScanStock(object sender, EventArgs e)
        {
            if (FindViewById<Button>(Resource.Id.T2RIGHT).Text == Resources.GetString(Resource.String.Stock_Barcode))
            {
                // The scanner view replaces the header contents and the button then shows the text
                // for returning to the list.
                picker = new ScanditSDKBarcodePicker(this, appKey);
                picker.OverlayView.AddListener(this);
                picker.StartScanning();

                FindViewById<ViewSwitcher>(Resource.Id.MenuSwitcher).RemoveAllViews();
                FindViewById<ViewSwitcher>(Resource.Id.MenuSwitcher).AddView(picker);
                FindViewById<Button>(Resource.Id.T2RIGHT).SetText(Resource.String.ManConSTOCK);
            }
            else
            {
                FindViewById<Button>(Resource.Id.T2RIGHT).SetText(Resource.String.Stock_Barcode);
                if (picker != null)
                    picker.StopScanning();
                FindViewById<ViewSwitcher>(Resource.Id.MenuSwitcher).RemoveAllViews();
                // Load must run after RemoveAllViews because it inflates the header back into the
                // emptied switcher; the shown list is then rebound.
                Load();
                // The cast holds because Question is always assigned from a List by
                // HandleON_CONTACT_SEARCH_REP.
                HandleON_CONTACT_SEARCH_REP((List<BO_STOCK_CONTACT>)Question);
            }
        }

        #endregion
        #region Scandit

        /// <summary>
        /// Scanning is stopped before matching so no further callbacks arrive while dialogs are
        /// open.
        /// </summary>
        public void DidScanBarcode(string barcode, string symbology)
        {
            picker.StopScanning();
            Boolean ERR = true;
            // A snapshot is iterated because CreateStock removes entries from Question, which
            // would break enumeration of the live list. Every entry whose Reference, Make, Model
            // or Number contains the barcode is processed, so one scan can create several moves.
            foreach (BO_STOCK_CONTACT TT in Question.ToList())
            {
                if (TT.Reference.ToUpper().Contains(barcode.ToUpper()) | TT.Make.ToUpper().Contains(barcode.ToUpper()) | TT.Model.ToUpper().Contains(barcode.ToUpper()) | TT.Number.ToUpper().Contains(barcode.ToUpper()))
                {
                    ERR = false;
                    CreateStock(TT);
                }
            }

            {

                // With no match the user either resumes scanning or leaves scan mode, which
                // rebuilds the header and rebinds the list.
                if (ERR == true)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Resource.String.Stock_Alert);
                    alert.SetIcon(17301573);
                    alert.SetMessage(Resource.String.Stock_Alert_Invalid);
                    alert.SetPositiveButton(Resource.String.Resume_Scanning, (Bsender, Be) =>
                    {
                        picker.StartScanning();
                    }
                   );
                    alert.SetNegativeButton(Resource.String.Stock_Rescan, (Bsender, Be) =>
                    {
                        FindViewById<ViewSwitcher>(Resource.Id.MenuSwitcher).RemoveAllViews();
                        Load();
                        HandleON_CONTACT_SEARCH_REP((List<BO_STOCK_CONTACT>)Question);
                    }
                    );
                    alert.Show();
                }
            }
        }

        /// <summary>
        /// Members required by IScanditSDKListener; cancel and manual search have no effect on this
        /// screen.
        /// </summary>
        public void DidCancel()
        {
        }

        public void DidManualSearch(string text)
        {
        }
        #endregion

        #region EVENTS

        /// <summary>
        /// Opens the contact search when no contact was given, otherwise the consumable creation
        /// screen for that contact, passing the job and the VANSTOCK flag 1, and closes this
        /// screen.
        /// </summary>
        private void HandleClick2(object sender, EventArgs e)
        {
            if (CONTACT_ID == 0)
            {
                Intent intent1 = new Intent();
                intent1.SetClass(this, typeof(CONTACT_FIND));
                intent1.PutExtra("VANSTOCK", 1);
                intent1.PutExtra("JOB", JOB_ID);
                StartActivity(intent1);
                this.Finish();
            }
            else
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(VAN_STOCK_CONS_CREATE));
                intent.PutExtra("CONTACT", CONTACT_ID);
                intent.PutExtra("JOB", JOB_ID);
                intent.PutExtra("VANSTOCK", 1);
                StartActivity(intent);
                this.Finish();
            }
        }

        private void HandleOnBtPressedMenu()
        {
            HandleOnMenuBtClick();
        }

        private void HandleClick1(object sender, EventArgs e)
        {
            HandleOnMenuBtClick();
        }

        /// <summary>
        /// F1 opens the menu, F7 and F8 act as the left and right footer buttons, so F8 toggles
        /// scan mode.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            if (keycode == Keycode.F1)
            {
                HandleOnMenuBtClick();
            }
            if (keycode == Keycode.F7)
            {
                FindViewById<Button>(Resource.Id.T2LEFT).PerformClick();
            }
            if (keycode == Keycode.F8)
            {
                FindViewById<Button>(Resource.Id.T2RIGHT).PerformClick();
            }
        }
        /// <summary>
        /// Leaves this screen for the job list, carrying over the FILTER extra, or for the job's
        /// stock list when a job is set; Finish keeps this activity off the back stack.
        /// </summary>
        private void HandleOnMenuBtClick()
        {
            if (JOB_ID == 0)
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(JOB_LISTL));
                intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                StartActivity(intent);
                this.Finish();
            }
            else
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(STOCK_LIST));
                intent.PutExtra("JOB", JOB_ID);
                StartActivity(intent);
                this.Finish();
            }
        }

        private void HandleClick(object sender, EventArgs e)
        {
            HideContextMenu();
        }
        #endregion
        protected override void OnStop()
        {
            // Screen state is read before the base call; the activity is finished only when it is
            // already finishing while the screen is on.
            PowerManager pm = PowerManager.FromContext(this);

            base.OnStop();
            if (pm.IsScreenOn & this.IsFinishing)
            {
                base.Finish();
            }
        }

        protected override void OnDestroy()
        {
            // The event is static, so without this removal it would keep this activity referenced
            // and still deliver results to it after destruction.
            BO_STOCK_CONTACT.ON_CONTACT_SEARCH_REP -= new BO_STOCK_CONTACT.SearchStock_REP(HandleON_CONTACT_SEARCH_REP);
            base.OnDestroy();
        }

        private void HandleOnCLickWorkItem3(BO_STOCK_CONTACT item)
        {
            CreateStock(item);
        }


        /// <summary>
        /// The entry is removed from the shown list first so that it is gone from the next refresh.
        /// An empty Reference marks a consumable whose quantity is asked in a dialog; any other
        /// entry is moved as a single item right away.
        /// </summary>
        private void CreateStock(BO_STOCK_CONTACT item)
        {
            Question.Remove(item);

            int QTY = 1;

            if (item.Reference == "")
            {
                Dialog dialog = new Dialog(this);
                dialog.SetTitle("Select Quantity");
                dialog.SetContentView(Resource.Layout.Number_Picker);
                var BT_DONE = dialog.FindViewById<Button>(Resource.Id.Attendence_Done);
                var np = dialog.FindViewById<NumberPicker>(Resource.Id.AttendenceSelector);
                // Quantity range is 1 to 20 with no wrap-around from 20 back to 1.
                np.WrapSelectorWheel = false;
                np.MaxValue = 20;
                np.MinValue = 1;

                BT_DONE.Click += (object sender, EventArgs e) =>
                {
                    // Clearing focus commits any value typed into the picker before it is read.
                    np.ClearFocus();
                    QTY = np.Value;
                    dialog.Cancel();
                    if (item.Reference == "")
                    {
                        STOCKMOVE MOVE = new STOCKMOVE();
                        // An ItemID of 0 is sent as null so the serialized move carries no item id
                        // for it.
                        MOVE._ITEM_ID = item.ItemID == 0 ? (int?)null : item.ItemID;
                        MOVE._JOB_ID = BO_Job.GetByID(JOB_ID).JobId;
                        MOVE._STOCK_ID = item.StockId;
                        MOVE._PICKUP_DATE = DateTime.Now.ToUniversalTime();
                        MOVE._PICKUP_LATITUDE = GpsHelper.CurLatitude;
                        MOVE._PICKUP_LONGITUDE = GpsHelper.CurLongitude;
                        MOVE._PICKUP_QUANTITY = QTY;
                        if (CONTACT_ID == 0)
                        {
                            MOVE._PICKUP_CONTACT_ID = BO_Job.GetByID(JOB_ID).JobContactId;
                        }
                        else
                        {
                            MOVE._PICKUP_CONTACT_ID = CONTACT_ID;
                        }
                        if (USE_IN == 0)//not Used in so drop off to main contact
                        {
                            if (CONTACT_ID == 0)
                            {
                                MOVE._DROPOFF_CONTACT_ID = BO_Job.GetByID(JOB_ID).JobContactId;
                            }
                            else
                            {
                                MOVE._DROPOFF_CONTACT_ID = CONTACT_ID;
                            }
                        }
                        else//used in we need to dropoff in the item
                        {
                            // When used in another record, the drop-off target is that record's
                            // JST_ID rather than a contact.
                            BO_STOCK F = BO_STOCK.GetByID(USE_IN);
                            MOVE._DROPOFF_ITEM_ID = F.JST_ID;
                        }
                        MOVE._DROPOFF_DATE = DateTime.Now.ToUniversalTime();
                        MOVE._DROPOFF_LATITUDE = GpsHelper.CurLatitude;
                        MOVE._DROPOFF_LONGITUDE = GpsHelper.CurLongitude;
                        MOVE._DROPOFF_QUANTITY = QTY;

                        // The move is queued as a STOCKMOVE outbox message holding the serialized
                        // move; when the job exists and has a uid, the message gets the uid
                        // returned by BO_Job.GetByBOID.
                        BO_Outbox NK = new BO_Outbox();
                        NK.MessageType = "STOCKMOVE";
                        NK.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(MOVE);
                        if ((BO_Job.GetByID(JOB_ID) != null) && (BO_Job.GetByID(JOB_ID).uid != null))
                            NK._UID = BO_Job.GetByBOID(JOB_ID).uid;

                        NK.Save();

                        BO_STOCK STOV = null;
                        // Local copy of the consumable: JST_ID 0, quantity from the dialog, and
                        // Move 6 for drop-off at the contact or 7 for use in another record.
                        STOV = new BO_STOCK
                        {
                            JST_Consumable = true,
                            JST_ID = 0,
                            JOB_ID = MOVE._JOB_ID.Value,
                            STOCK_ID = MOVE._STOCK_ID.Value,
                            Type = item.Make,
                            Ref = item.Number,
                            Usage = 0,
                            Move = USE_IN == 0 ? 6 : 7,
                            Name = item.Model
                        };
                        STOV.JST_QTY = STOV.JST_QTY + QTY;

                        // Saved once before SetPickupWithOut, which the inline comment notes is
                        // needed the first time, then saved again with the drop-off marked done at
                        // the move's drop-off time.
                        STOV.Save();
                        STOV.SetPickupWithOut(MOVE._PICKUP_DATE.Value); //we need this for first time.
                        STOV.Drop_Done = true;
                        STOV.Drop_DoneDT = MOVE._DROPOFF_DATE.Value;
                        STOV.Save();

                        if (USE_IN > 0)
                        {
                            BO_STOCK BO_UD = BO_STOCK.GetByID(USE_IN);
                            // UsedIn is built by string concatenation as JSON naming the target
                            // record's JST_ID, STOCK_ID, Type and Name, with an empty Number.
                            STOV.UsedIn = "{\"ItemId\":" + BO_UD.JST_ID + ",\"StockId\":" + BO_UD.STOCK_ID + ",\"Make\":\"" + BO_UD.Type + "\",\"Model\":\"" + BO_UD.Name + "\",\"Number\":\"\"}";
                            STOV.Save();
                        }

                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Resource.String.Stock_Alert);
                        alert.SetIcon(17301573);
                        alert.SetMessage(Resource.String.Stock_Alert_Success);
                        alert.SetPositiveButton(Resource.String.Resume_Scanning, (Bsender, Be) =>
                        {
                            // The double cast compiles the IList to List conversion; at run time
                            // Question holds the List assigned by the result handler.
                            HandleON_CONTACT_SEARCH_REP((List<BO_STOCK_CONTACT>)(object)Question);
                        }
                       );
                        alert.SetNegativeButton(Resource.String.Stock_Rescan, (Bsender, Be) =>
                        {
                            Intent intent = new Intent();
                            intent.SetClass(this, typeof(STOCK_LIST));
                            intent.PutExtra("JOB", JOB_ID);
                            StartActivity(intent);
                            this.Finish();
                        }
                        );
                        alert.Show();
                    }
                };
                dialog.Show();

                // The dialog does not block, so the method returns here and the consumable move is
                // created later in the Done click handler, which captures QTY and item.
                return;
            }
            // Entries with a reference are moved as one unit: pickup and drop-off quantities are 1
            // and the local record keeps the entry's ItemID.
            STOCKMOVE ST1 = new STOCKMOVE();
            ST1._ITEM_ID = item.ItemID == 0 ? (int?)null : item.ItemID;
            ST1._JOB_ID = BO_Job.GetByID(JOB_ID).JobId;
            ST1._STOCK_ID = item.StockId;
            ST1._PICKUP_DATE = DateTime.Now.ToUniversalTime();
            ST1._PICKUP_LATITUDE = GpsHelper.CurLatitude;
            ST1._PICKUP_LONGITUDE = GpsHelper.CurLongitude;
            ST1._PICKUP_QUANTITY = 1;
            if (CONTACT_ID == 0)
            {
                ST1._PICKUP_CONTACT_ID = BO_Job.GetByID(JOB_ID).JobContactId;
            }
            else
            {
                ST1._PICKUP_CONTACT_ID = CONTACT_ID;
            }
            if (USE_IN == 0)//not Used in so drop off to main contact
            {
                if (CONTACT_ID == 0)
                {
                    ST1._DROPOFF_CONTACT_ID = BO_Job.GetByID(JOB_ID).JobContactId;
                }
                else
                {
                    ST1._DROPOFF_CONTACT_ID = CONTACT_ID;
                }

            }
            else//used in we need to dropoff in the item
            {
                BO_STOCK F = BO_STOCK.GetByID(USE_IN);
                ST1._DROPOFF_ITEM_ID = F.JST_ID;
            }
            // Pickup and drop-off share the current GPS position, and both times are taken now in
            // UTC.
            ST1._DROPOFF_DATE = DateTime.Now.ToUniversalTime();
            ST1._DROPOFF_LATITUDE = GpsHelper.CurLatitude;
            ST1._DROPOFF_LONGITUDE = GpsHelper.CurLongitude;
            ST1._DROPOFF_QUANTITY = 1;

            BO_Outbox OUT = new BO_Outbox();
            OUT.MessageType = "STOCKMOVE";
            OUT.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(ST1);

            if ((BO_Job.GetByID(JOB_ID) != null) && (BO_Job.GetByID(JOB_ID).uid != null))
                OUT._UID = BO_Job.GetByBOID(JOB_ID).uid;

            OUT.Save();

            BO_STOCK SERIAL = null;
            SERIAL = new BO_STOCK
            {
                JST_Consumable = false,
                JST_ID = item.ItemID,
                JOB_ID = ST1._JOB_ID.Value,
                STOCK_ID = ST1._STOCK_ID.Value,
                Type = item.Make,
                Ref = item.Reference,
                Usage = 0,
                Move = USE_IN == 0 ? 6 : 7,
                Name = item.Model,
                JST_QTY = 1
            };

            // Same two-step save as the consumable path: saved, pickup set, then saved again with
            // the drop-off done.
            SERIAL.Save();
            SERIAL.SetPickupWithOut(ST1._PICKUP_DATE.Value); //we need this for first time.
            SERIAL.Drop_Done = true;
            SERIAL.Drop_DoneDT = ST1._DROPOFF_DATE.Value;


            SERIAL.Save();

            if (USE_IN > 0)
            {
                BO_STOCK USED = BO_STOCK.GetByID(USE_IN);
                SERIAL.UsedIn = "{\"ItemId\":" + USED.JST_ID + ",\"StockId\":" + USED.STOCK_ID + ",\"Make\":\"" + USED.Type + "\",\"Model\":\"" + USED.Name + "\",\"Number\":\"\"}";
                SERIAL.Save();
            }



            AlertDialog.Builder done = new AlertDialog.Builder(this);
            done.SetTitle(Resource.String.Stock_Alert);
            done.SetIcon(17301573);
            done.SetMessage(Resource.String.Stock_Alert_Success);
            done.SetPositiveButton(Resource.String.Resume_Scanning, (Bsender, Be) =>
            {
                // Scanning resumes only when the scanner view is still attached to the header,
                // that is when this move came from a scan rather than from a list tap.
                if (picker != null && picker.Parent != null)
                    picker.StartScanning();
                HandleON_CONTACT_SEARCH_REP((List<BO_STOCK_CONTACT>)(object)Question);
            }
           );
            // The second button leaves for the job's stock list and closes this screen.
            done.SetNegativeButton(Resource.String.Stock_Rescan, (Bsender, Be) =>
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(STOCK_LIST));
                intent.PutExtra("JOB", JOB_ID);
                StartActivity(intent);
                this.Finish();
            }
            );
            done.Show();
        }
    }
}
