/*
 * Shows one stock item of a job with its list of custom questions and a usage field, and sends the
 * user on to other screens. OnCreate reads the stock id, job id and filter from the intent, then
 * Load builds the screen; Load runs again on rotation. PopulateTable either fills the question
 * list at once or waits for STOCKCUSTANSWER.OnNewValue, and HandleOnNewValue then fills it on the
 * UI thread. Most actions load the item again by STCOK_ID, write through it, start another
 * activity and call Finish. The static event subscriptions made here are removed again in
 * OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC;
using ELRIZA.MVC.BO;
using Micronet;
using Newtonsoft.Json;
using SlidingMenuSharp;
using Xamarin;
using Action = System.Action;

namespace ELRIZA
{
    /// <summary>
    /// ConfigChanges on ScreenSize and Orientation keep the activity alive on rotation, so
    /// OnConfigurationChanged runs instead of a new OnCreate and rebuilds the view through Load.
    /// </summary>
    [Activity(Label = "STOCK_DETAILS", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class STOCK_DETAILS : MENU
    {
        /// <summary>
        /// Local id of the stock item from the "STOCK" extra, or 0 when the extra is missing; every
        /// action loads the item again with BO_STOCK.GetByID using this id.
        /// </summary>
        private int STCOK_ID;
        private int JOB_ID;
        private ImageButton BT;
        /// <summary>
        /// GetStringExtra returns null when "FILTER" is missing, so FI can be null despite the
        /// initializer; only Confirm passes it back to STOCK_LIST.
        /// </summary>
        public string FI = "";
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The fields must be set before Load, because Load and PopulateTable read them.
            STCOK_ID = Intent.GetIntExtra("STOCK", 0);
            JOB_ID = Intent.GetIntExtra("JOB", 0);
            FI = Intent.GetStringExtra("FILTER");

            Load();
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }

        private void Load()
        {
            // Detaching both base-class events first means that, after a rotation, each is
            // attached at most once, and only the one chosen by the layout branch below.
            OnKeyDownF -= HandleOnKeyDownF;
            OnMenuBtClick -= HandleOnMenuBtClick;
            View v = View.Inflate(this, Resource.Layout.STOCK_DETAILS, null);

            // The inflated detail view is added as a child of the ViewSwitcher in the base menu
            // layout.
            ViewSwitcher s = FindViewById<ViewSwitcher>(Resource.Id.myViewSwitcher);
            s.AddView(v);

            BT = FindViewById<ImageButton>(Resource.Id.btMenu);

            LoadMenu(Resource.Layout.CONFIG_DETAILS);


            // Without ExtraMenu in the layout, two context menus and the function-key handler are
            // used; with it, one context menu is used and the main button shows a save image that
            // runs HandleOnMenuBtClick.
            if (FindViewById<ViewSwitcher>(Resource.Id.ExtraMenu) == null)
            {
                LoadMenuContext1(Resource.Layout.context_workitem1);
                LoadMenuContext2(Resource.Layout.context_workitem2);
                OnKeyDownF += HandleOnKeyDownF;
            }
            else
            {
                LoadMenuContext(Resource.Layout.context_workitem);
                SetMainButtonImage(Resource.Drawable.Save_button);
                OnMenuBtClick += HandleOnMenuBtClick;
            }

            QuestionView = FindViewById<ListView>(Resource.Id.listView_Question);

            PopulateTable();
            FindViewById<Button>(Resource.Id.back).Click += Back;
            FindViewById<Button>(Resource.Id.Confirm).Click += Confirm;
            FindViewById<Button>(Resource.Id.Usage).Click += Usage;
            FindViewById<Button>(Resource.Id.Use_van).Click += USEVAN;
            var t = FindViewById<TextView>(Resource.Id.txtSTeditView_title);
            t.SetText(Resource.String.STCOK_DETAILS);
            // The literal "\\" is a single backslash, so POSITION 3 and POSITIONTOTAL 10 add "
            // (3\10)" to the title.
            t.Text += " (" + Intent.GetIntExtra("POSITION", 0) + "\\" + Intent.GetIntExtra("POSITIONTOTAL", 0) + ")";

            // Removing before adding keeps the static event from holding this handler twice when
            // Load runs again after a rotation.
            BO_JOBHISTORY.OnDataReady -= HandleOnDataReady;
            BO_JOBHISTORY.OnDataReady += HandleOnDataReady;

            // Item is dereferenced right away, so Load needs STCOK_ID to resolve to a stored item.
            var Item = BO_STOCK.GetByID(STCOK_ID);
            // When Move equals 7, only the label of the Confirm button changes; its Confirm
            // handler stays the same.
            if (Item.Move == 7)
            {
                var v2 = FindViewById<Button>(Resource.Id.Confirm) as TextView;
                v2.SetText(Resource.String.Pickup_Item);
            }

            // For consumable items, the Usage and Use_van buttons lose their text, their icons and
            // their handlers. Use and Use_Other are only blanked, because their handlers are
            // attached only in the else branch.
            if (Item.JST_Consumable)
            {
                FindViewById<Button>(Resource.Id.Usage).Click -= Usage;

                FindViewById<Button>(Resource.Id.Usage).Text = "";
                FindViewById<Button>(Resource.Id.Usage).SetCompoundDrawables(null, null, null, null);

                FindViewById<Button>(Resource.Id.Use_van).Text = "";
                FindViewById<Button>(Resource.Id.Use_van).SetCompoundDrawables(null, null, null, null);
                FindViewById<Button>(Resource.Id.Use_van).Click -= USEVAN;

                // FindViewById returns null when a layout has no such view, so setting Visibility
                // would throw; the empty catch lets Load go on in that case.
                try
                {
                    FindViewById<LinearLayout>(Resource.Id.Layout1).Visibility = ViewStates.Gone;
                    FindViewById<LinearLayout>(Resource.Id.Layout2).Visibility = ViewStates.Gone;
                }
                catch (Exception)
                {
                }

                FindViewById<Button>(Resource.Id.Use).Text = "";
                FindViewById<Button>(Resource.Id.Use).SetCompoundDrawables(null, null, null, null);

                FindViewById<Button>(Resource.Id.Use_Other).Text = "";
                FindViewById<Button>(Resource.Id.Use_Other).SetCompoundDrawables(null, null, null, null);
            }
            else
            {
                FindViewById<Button>(Resource.Id.Use).Click += USESONTACT;
                FindViewById<Button>(Resource.Id.Use_Other).Click += USEOTHERCONTACT;
            }

            FindViewById<Button>(Resource.Id.Remove).Click += Remove;

            // The history request is keyed by Item.JST_ID, not by the local STCOK_ID.
            BO_JOBHISTORY.GetAll(0, Item.JST_ID, this);


            // AdjustPan pans the window instead of resizing it when the keyboard opens, and
            // StateAlwaysHidden keeps the keyboard closed when the screen appears.
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateAlwaysHidden);
        }

        /// <summary>
        /// Passes the job and the stock item as "JOB_ID" and "USE_IN" to the contact search screen;
        /// Finish takes this screen off the back stack.
        /// </summary>
        private void USEOTHERCONTACT(object sender, EventArgs e)
        {
            var intent = new Intent();
            intent.SetClass(this, typeof (CONTACT_FIND_STOCK));
            intent.PutExtra("JOB_ID", JOB_ID);
            intent.PutExtra("USE_IN", STCOK_ID);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Records a move of the item's full JST_QTY from the job contact into the current user's
        /// fixed asset, with pickup and drop-off both stamped with the current UTC time and GPS
        /// position. A JST_ID of 0 is sent as a null _ITEM_ID.
        /// </summary>
        private void Remove(object sender, EventArgs e)
        {
            var Item = BO_STOCK.GetByID(STCOK_ID);
            var stockmove = new STOCKMOVE
                                {
                                    _ITEM_ID = Item.JST_ID == 0 ? (int?) null : Item.JST_ID,
                                    _JOB_ID = BO_Job.GetByID(JOB_ID).JobId,
                                    _STOCK_ID = Item.STOCK_ID,
                                    _PICKUP_DATE = DateTime.Now.ToUniversalTime(),
                                    _PICKUP_LATITUDE = GpsHelper.CurLatitude,
                                    _PICKUP_LONGITUDE = GpsHelper.CurLongitude,
                                    _PICKUP_QUANTITY = Item.JST_QTY,
                                    _PICKUP_CONTACT_ID = BO_Job.GetByID(JOB_ID).JobContactId,
                                    _DROPOFF_ASSET_ID = BO_User.GetCurrent().FixedAssetID,
                                    _DROPOFF_DATE = DateTime.Now.ToUniversalTime(),
                                    _DROPOFF_LATITUDE = GpsHelper.CurLatitude,
                                    _DROPOFF_LONGITUDE = GpsHelper.CurLongitude,
                                    _DROPOFF_QUANTITY = Item.JST_QTY
                                };

            // The move is queued as JSON in an outbox row; _UID is set only when the job has a
            // uid, and the local item is deleted only after Save has run.
            var box = new BO_Outbox();
            box.MessageType = "STOCKMOVE";
            box.JSON = JsonConvert.SerializeObject(stockmove);
            if (BO_Job.GetByID(JOB_ID) != null && BO_Job.GetByID(JOB_ID).uid != null)
                box._UID = BO_Job.GetByBOID(JOB_ID).uid;
            box.Save();
            Item.Delete();
            var intent = new Intent();
            intent.SetClass(this, typeof (STOCK_LIST));
            intent.PutExtra("JOB", JOB_ID);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Same hand-off as USEOTHERCONTACT, but it opens CONTACT_STOCK.
        /// </summary>
        private void USESONTACT(object sender, EventArgs e)
        {
            
            var intent = new Intent();
            intent.SetClass(this, typeof (CONTACT_STOCK));
            intent.PutExtra("JOB_ID", JOB_ID);
            intent.PutExtra("USE_IN", STCOK_ID);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// The van screen takes the stock item under "STOCK_ID", while both contact screens use
        /// "USE_IN".
        /// </summary>
        private void USEVAN(object sender, EventArgs e)
        {
            var intent = new Intent();
            intent.SetClass(this, typeof (VAN_STOCK_USEIN));
            intent.PutExtra("JOB_ID", JOB_ID);
            intent.PutExtra("STOCK_ID", STCOK_ID);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Passes the incoming JOB, POSITION and POSITIONTOTAL extras on, so JOB_HISTORY gets the
        /// same position values this screen shows in its title.
        /// </summary>
        private void History(object sender, EventArgs e)
        {
            HideContextMenu();
            var intent = new Intent();
            intent.SetClass(this, typeof (JOB_HISTORY));
            intent.PutExtra("STOCK", STCOK_ID);
            intent.PutExtra("JOB", Intent.GetIntExtra("JOB", 0));
            intent.PutExtra("POSITION", Intent.GetIntExtra("POSITION", 0));
            intent.PutExtra("POSITIONTOTAL", Intent.GetIntExtra("POSITIONTOTAL", 0));

            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Stores the usage without confirming the item, then returns to STOCK_LIST without the
        /// FILTER extra.
        /// </summary>
        private void Usage(object sender, EventArgs e)
        {
            var i = BO_STOCK.GetByID(STCOK_ID);
            // TryParse leaves Usage at 0 when the text in nbUsage is empty or non-numeric.
            double Usage;
            double.TryParse(FindViewById<TextView>(Resource.Id.nbUsage).Text, out Usage);
            i.SetUsage(Usage);
            
            var intent = new Intent();
            intent.SetClass(this, typeof (STOCK_LIST));
            intent.PutExtra("JOB", JOB_ID);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Confirms the item for the job before storing the usage, and is the only path that
        /// returns FILTER to STOCK_LIST.
        /// </summary>
        private void Confirm(object sender, EventArgs e)
        {
            var i = BO_STOCK.GetByID(STCOK_ID);
            i.Confirm(JOB_ID);
            var v = FindViewById<TextView>(Resource.Id.nbUsage).Text;
            // Text without a dot gets ".0" appended, so "5" becomes "5.0"; text that already has a
            // dot, such as "2.5", is left unchanged.
            if (!v.Contains("."))
                v += ".0";
            double Usage=0;

            double.TryParse(v, out Usage);

            i.SetUsage(Usage);

        
            var intent = new Intent();
            intent.SetClass(this, typeof (STOCK_LIST));
            intent.PutExtra("JOB", JOB_ID);
            intent.PutExtra("FILTER",FI);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Back takes the same path as the save button: it sends the answers and returns to the
        /// list.
        /// </summary>
        private void Back(object sender, EventArgs e)
        {
            HandleOnMenuBtClick();
        }

        private void HandleOnDataReady()
        {
            // The posted action is empty, so history data arriving does not change this screen.
            RunOnUiThread(() => { });
        }

        private void HandleClick5(object sender, EventArgs e)
        {
            HideContextMenu();
            var intent = new Intent();
            intent.SetClass(this, typeof (JOB_HISTORY));
            intent.PutExtra("STOCK", STCOK_ID);
            intent.PutExtra("JOB", Intent.GetIntExtra("JOB", 0));
            intent.PutExtra("POSITION", Intent.GetIntExtra("POSITION", 0));
            intent.PutExtra("POSITIONTOTAL", Intent.GetIntExtra("POSITIONTOTAL", 0));

            StartActivity(intent);
            Finish();
        }

        private void HandleClick4(object sender, EventArgs e)
        {
            HandleOnMenuBtClick();
        }


        private void HandleClick3(object sender, EventArgs e)
        {
            HandleOnBtPressedMenu();
        }

        /// <summary>
        /// Attached only when the layout has no ExtraMenu. F8 and F2 click the buttons and so
        /// follow whatever handlers those buttons have now; for consumable items these were
        /// detached, so those keys then do nothing. Other keys are ignored.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    HandleOnBtPressedMenu();
                    break;
                case Keycode.F7:
                    HandleOnMenuBtClick();
                    break;
                case Keycode.F8:
                    FindViewById<Button>(Resource.Id.Use_van).PerformClick();
                    break;
                case Keycode.F2:
                    FindViewById<Button>(Resource.Id.Usage).PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Sends the custom answers for the item's JST_ID, then returns to STOCK_LIST with only the
        /// job id.
        /// </summary>
        private void HandleOnMenuBtClick()
        {
            var Task = BO_STOCK.GetByID(STCOK_ID);
            STOCKCUSTANSWER.SendAnswer(Task.JST_ID);

            var intent = new Intent();
            intent.SetClass(this, typeof (STOCK_LIST));
            intent.PutExtra("JOB", JOB_ID);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// This path confirms, sends answers and stores usage; unparsable usage text is stored
        /// as 0.
        /// </summary>
        private void HandleOnBtPressedMenu()
        {
            var i = BO_STOCK.GetByID(STCOK_ID);
            i.Confirm(JOB_ID);
            STOCKCUSTANSWER.SendAnswer(i.JST_ID);
            double Usage;
            double.TryParse(FindViewById<TextView>(Resource.Id.nbUsage).Text, out Usage);
            i.SetUsage(Usage);

            var intent = new Intent();
            intent.SetClass(this, typeof (STOCK_LIST));
            intent.PutExtra("JOB", JOB_ID);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Sends the answers and stores the usage without confirming the item, then closes the
        /// context menu.
        /// </summary>
        private void HandleClick2(object sender, EventArgs e)
        {
            var i = BO_STOCK.GetByID(STCOK_ID);
            STOCKCUSTANSWER.SendAnswer(i.JST_ID);
            var Usage = double.Parse(FindViewById<TextView>(Resource.Id.nbUsage).Text);
            i.SetUsage(Usage);
            HideContextMenu();
            var intent = new Intent();
            intent.SetClass(this, typeof (STOCK_LIST));
            intent.PutExtra("JOB", JOB_ID);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Sends the answers and confirms the item, but leaves the stored usage unchanged.
        /// </summary>
        private void HandleClick1(object sender, EventArgs e)
        {
            var i = BO_STOCK.GetByID(STCOK_ID);
            STOCKCUSTANSWER.SendAnswer(i.JST_ID);
            i.Confirm(JOB_ID);

            HideContextMenu();
            var intent = new Intent();
            intent.SetClass(this, typeof (STOCK_LIST));
            intent.PutExtra("JOB", JOB_ID);
            StartActivity(intent);
            Finish();
        }

        private void HandleClick(object sender, EventArgs e)
        {
            HideContextMenu();
        }

        protected override void OnStop()
        {
            var power = PowerManager.FromContext(this);

            base.OnStop();
            if (power.IsScreenOn && IsFinishing)

                Finish();
        }

        /// <summary>
        /// The static events would otherwise keep a reference to this finished activity and keep
        /// calling its handlers.
        /// </summary>
        protected override void OnDestroy()
        {
            BO_JOBHISTORY.OnDataReady -= HandleOnDataReady;
            STOCKCUSTANSWER.OnNewValue -= HandleOnNewValue;
            base.OnDestroy();
        }

        /// <summary>
        /// Question holds the answers for CurrentWID; clickItem uses its Count as the total
        /// position.
        /// </summary>
        protected IList<STOCKCUSTANSWER> Question;
        public ListView QuestionView;
        protected ST_CUST_FIELD_ADAPTATOR JobListAdapter;

        /// <summary>
        /// Stores WID so that clickItem can pass it on, then builds a new adapter over a fresh
        /// answer list. If loading throws, the empty catch leaves the list showing what it had
        /// before.
        /// </summary>
        private void PopulateTable(int WID)
        {
            CurrentWID = WID;
            try
            {
                Question = STOCKCUSTANSWER.getlist(WID);
                JobListAdapter = new ST_CUST_FIELD_ADAPTATOR(this, Question);
                JobListAdapter.OnCLickWorkItem += clickItem;
                QuestionView.Adapter = JobListAdapter;
            }
            catch
            {
            }
        }


        private int CurrentWID;
        private int position;

        /// <summary>
        /// Opens the editor for one answer. Position is sent plus one as POSITION and unchanged as
        /// SCROLLY; for example, Position 2 with 8 questions gives POSITION 3, POSITIONTOTAL 8 and
        /// SCROLLY 2.
        /// </summary>
        public void clickItem(int ID, int Position)
        {
            var i = BO_STOCK.GetByID(STCOK_ID);
            position = Position;
            var intent = new Intent();
            intent.SetClass(this, typeof (ST_CUST_FIELD_DETAILS));
            intent.PutExtra("WID", CurrentWID);
            intent.PutExtra("STOCK", STCOK_ID);
            intent.PutExtra("JOB_ID", JOB_ID);
            intent.PutExtra("WORKSHEET", ID);
            intent.PutExtra("POSITION", Position + 1);
            intent.PutExtra("POSITIONTOTAL", Question.Count());
            intent.PutExtra("SCROLLY", Position);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// CreateAnswer runs on both paths. With RELOAD set to 1, the list, name and usage are
        /// filled at once; otherwise they are filled when VerifyAnswer leads to OnNewValue.
        /// </summary>
        private void PopulateTable()
        {
            var i = BO_STOCK.GetByID(STCOK_ID);

            STOCKCUSTANSWER.CreateAnswer(i);
            if (Intent.GetIntExtra("RELOAD", 0) == 1)
            {
                PopulateTable(i.JST_ID);
                // Type "Pipe", Name "Clamp" and Ref "A1" give "Pipe Clamp(A1)", with no space
                // before the parenthesis.
                FindViewById<TextView>(Resource.Id.tvSTName).Text = i.Type + " " + i.Name + "(" + i.Ref + ")";
                FindViewById<TextView>(Resource.Id.nbUsage).Text = i.Usage.ToString();
            }
            else
            {
                // This handler is detached before it is attached again, and again at destroy.
                STOCKCUSTANSWER.OnNewValue -= HandleOnNewValue;
                STOCKCUSTANSWER.OnNewValue += HandleOnNewValue;


                STOCKCUSTANSWER.VerifyAnswer(i.JST_ID, this);
            }
        }


        /// <summary>
        /// The work is posted with RunOnUiThread, so the view updates run on the UI thread
        /// whichever thread raises OnNewValue. The null check skips the update when the item can no
        /// longer be loaded.
        /// </summary>
        private void HandleOnNewValue()
        {
            RunOnUiThread(() =>
                              {
                                  var i = BO_STOCK.GetByID(STCOK_ID);
                                  if (i != null)
                                  {
                                      PopulateTable(i.JST_ID);
                                      FindViewById<TextView>(Resource.Id.tvSTName).Text = i.Type + " " + i.Name + "(" +
                                                                                          i.Ref + ")";
                                      FindViewById<TextView>(Resource.Id.nbUsage).Text = i.Usage.ToString();
                                  }
                              });
        }

        private void HandleOnCLickWorkItem(int ID, int Position)
        {
        }
    }
}
