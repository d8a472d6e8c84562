/*
 * Lists the stored expense items and routes to the screens that create, open or sign them. Load
 * inflates the list layout into the shared content switcher, wires buttons and function keys, then
 * calls PopulateTable. PopulateTable reads all items through BO_Expense_Item.GetAll, binds them to
 * Expense_LIST_ADAPTATOR and shows the count in the title. Each navigation starts the next
 * activity and then finishes this one, so the list is reloaded each time the screen is entered.
 * The adapter builds one row per item from its category, reference and amount.
 */
using System;
using System.Collections.Generic;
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

namespace ELRIZA
{
    [Activity(Label = "Expense_LIST", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class Expense_LIST : MENU
    {
        ImageButton BT;
        protected IList<BO_Expense_Item> Expenses;
        protected ListView ExpenseListView;
        protected Expense_LIST_ADAPTATOR ExpenseListAdapter;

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


            // Only the key handler is detached because it is the only one attached conditionally.
            // It is re-added only in the branch without the context view switcher.
            OnKeyDownF -= this.HandleOnKeyDownF;

            // Add main context
            ViewGroup main_app_screen = (ViewGroup)View.Inflate(this,
                                                                Resource.Layout.Expense_LIST, null);
            FindViewById<ViewSwitcher>(Resource.Id.main_content_view_switcher).AddView(main_app_screen);

            BT = FindViewById<ImageButton>(Resource.Id.BT);

            this.LoadMenu(Resource.Layout.Expense_LIST_MENU);

            //Landscape or portrait layout
            if (FindViewById<ViewSwitcher>(Resource.Id.Expense_LIST_CONTEXT_VIEW_SWITCHER) == null)
            {
                // This layout gets two context menus, function-key handling, and a Back button
                // that returns to MAIN_APP_SCREEN.
                LoadMenuContext1(Resource.Layout.Expense_LIST_CONTEXT_MENU);
                LoadMenuContext2(Resource.Layout.Expense_LIST_SECONDARY_CONTEXT_MENU);
                OnKeyDownF += this.HandleOnKeyDownF;

                FindViewById<Button>(Resource.Id.Expense_LIST_BACK_BUTTON).Click += this.HandleClick;
            }
            else
            {
                // Otherwise only the softkey menu is loaded, and neither the function keys nor the
                // Back button are wired.
                LoadMenuContext(Resource.Layout.Expense_LIST_SOFTKEY_MENU);
            }
            FindViewById<Button>(Resource.Id.Expense_LIST_CREATE_BUTTON).Click += Click1;
            FindViewById<Button>(Resource.Id.Expense_LIST_SIGN_BUTTON).Click += Click2;
            ExpenseListView = FindViewById<ListView>(Resource.Id.Exp_ListView);
            this.ExpenseListView.ItemClick += this.ExpenseItemClick;

            this.SetCurrentMenu(Resource.Id.Expense_List_CurrentMenu);

            // PopulateTable must run after ExpenseListView is found, because it assigns the
            // adapter to that view.
            PopulateTable();
        }
        
        private void HandleClick(object sender, EventArgs e)
        {

            var extras = new Intent();
            extras.SetClass(this, typeof(MAIN_APP_SCREEN));
            this.StartActivity(extras);
            Finish();
        }

        /// <summary>
        /// F1 creates, F7 signs and F6 goes back. Each key clicks the matching button, so the
        /// buttons' Click handlers run.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    FindViewById<Button>(Resource.Id.Expense_LIST_CREATE_BUTTON).PerformClick();
                    break;
                case Keycode.F7:
                    FindViewById<Button>(Resource.Id.Expense_LIST_SIGN_BUTTON).PerformClick();
                    break;
                case Keycode.F6:
                    FindViewById<Button>(Resource.Id.Expense_LIST_BACK_BUTTON).PerformClick();
                    break;
            }
        }
    

        protected override void OnStop()
        {
            PowerManager pm = PowerManager.FromContext(this);
            base.OnStop();

            if (pm.IsScreenOn && IsFinishing) {
                Finish();
            }
        }

        void ExpenseItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes Expenses, the same list the adapter was given, so each position
            // matches the row shown.
            var item = Expenses[e.Position];
            var extras = new Intent();

            // The shared Util._file is cleared before opening the details screen, the same as when
            // creating a new expense in Click1.
            ELRIZA.Util._file = null; 

            extras.SetClass(this, typeof(Expense_Details));
            // The item's ID is passed under the EXPENSE key. Click1 sends 0 under the same key
            // instead of an existing ID.
            extras.PutExtra("EXPENSE", item.ID);
            this.StartActivity(extras);

            Finish();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        private void Click2(object sender, EventArgs e)
        {
            // The sign button's text acts as a flag. PopulateTable empties it when there are no
            // expenses, so a tap or F7 then does nothing.
            if (FindViewById<Button>(Resource.Id.Expense_LIST_SIGN_BUTTON).Text != "")
            {
                this.HideContextMenu();
                var extras = new Intent();
                extras.SetClass(this, typeof(EXPENSE_SIGN_OFF));
                this.StartActivity(extras);
                Finish();
            }
        }

        private void Click1(object sender, EventArgs e)
        {
            this.HideContextMenu();

            var extras = new Intent();
            extras.SetClass(this, typeof(Expense_Details));
            ELRIZA.Util._file = null; 
            extras.PutExtra("EXPENSE", 0);
            this.StartActivity(extras);
            Finish();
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

        void PopulateTable()
        {
            // Any exception while loading or binding is swallowed, leaving the list and title as
            // they were.
            try
            {
                Expenses = BO_Expense_Item.GetAll();

                // With at least one item, the sign button gets its label and icon. With none, its
                // text is emptied and its drawables removed, which turns Click2 into a no-op.
                if (Expenses.Count > 0)
                {
                    FindViewById<Button>(Resource.Id.Expense_LIST_SIGN_BUTTON).SetText(Resource.String.Sign);
                    FindViewById<Button>(Resource.Id.Expense_LIST_SIGN_BUTTON).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.SIGN), null, null);
                } else
                {
                    FindViewById<Button>(Resource.Id.Expense_LIST_SIGN_BUTTON).Text = "";
                    FindViewById<Button>(Resource.Id.Expense_LIST_SIGN_BUTTON).SetCompoundDrawables(null, null, null, null);
                }

                ExpenseListAdapter = new Expense_LIST_ADAPTATOR(this, Expenses);
                ExpenseListView.Adapter = ExpenseListAdapter;

                FindViewById<TextView>(Resource.Id.CurrentMenuName).SetText(Resource.String.EXPENSESheets);
                // The title is first reset from the string resource, so the count is appended only
                // once; three items give the resource text followed by (3).
                this.FindViewById<TextView>(Resource.Id.CurrentMenuName).Text = this.FindViewById<TextView>(Resource.Id.CurrentMenuName).Text + "(" + Expenses.Count.ToString() + ")";
            }
            catch (System.Exception)
            {
            }
        }

    }

    /// <summary>
    /// Feeds the expense items to the ListView one row each and implements ISectionIndexer over
    /// sections built from alphaIndexer.
    /// </summary>
    public class Expense_LIST_ADAPTATOR : BaseAdapter<BO_Expense_Item>, ISectionIndexer
    {
        protected Activity context = null;
        protected IList<BO_Expense_Item> Expenses = new List<BO_Expense_Item>();

        public Expense_LIST_ADAPTATOR(Activity context, IList<BO_Expense_Item> exhibitors)
            : base()
        {
            this.context = context;
            this.Expenses = exhibitors;

            // The constructor creates alphaIndexer empty and never adds to it, so sections and
            // sectionsO come out as zero-length arrays.
            alphaIndexer = new Dictionary<string, int>();
            sections = new string[alphaIndexer.Keys.Count];
            alphaIndexer.Keys.CopyTo(sections, 0);
            sectionsO = new Java.Lang.Object[sections.Length];
            for (int i = 0; i < sections.Length; ++i)
            {
                sectionsO[i] = new Java.Lang.String(sections[i]);
            }
        }

        public override BO_Expense_Item this[int position]
        {
            get { return Expenses[position]; }
        }

        /// <summary>
        /// The row position doubles as the item ID.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return Expenses.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new row is inflated on every call without reusing convertView, and the row's Tag
            // holds its position.
            var item = Expenses[position];
            LinearLayout mainLinearLayout;
            mainLinearLayout = (LinearLayout)(context.LayoutInflater.Inflate(Resource.Layout.ROW_EXPENSE_LIST, parent, false) as LinearLayout);
            mainLinearLayout.Tag = position;

            // The group and category names come from the BO_Expense_Category found by the item's
            // EXP_TYPE.
            var gc = BO_Expense_Category.GetByID(item.EXP_TYPE);

            mainLinearLayout.FindViewById<TextView>(Resource.Id.Exp_GroupName).SetText(gc.GroupName, TextView.BufferType.Normal);
            mainLinearLayout.FindViewById<TextView>(Resource.Id.Exp_Value).SetText(gc.Name, TextView.BufferType.Normal);

            mainLinearLayout.FindViewById<TextView>(Resource.Id.Exp_Ref).SetText(item.REF, TextView.BufferType.Normal);

            // Shows CURRENCY, a space, then AMOUNTTTC in N2 format; a CURRENCY of EUR with 12.5
            // gives EUR 12.50.
            mainLinearLayout.FindViewById<TextView>(Resource.Id.Exp_Amount).SetText(item.CURRENCY + " " + item.AMOUNTTTC.ToString("N2"), TextView.BufferType.Normal);

            return mainLinearLayout;
        }


        private string[] sections;
        private Java.Lang.Object[] sectionsO;
        private Dictionary<string, int> alphaIndexer;


        public int GetPositionForSection(int section)
        {
            try
            {
                // With sections empty, indexing throws for any section number, and the catch
                // returns 0.
                return alphaIndexer[sections[section]];
            }
            catch
            {
                return 0;
            }
        }

        public int GetSectionForPosition(int position)
        {
            // Every position reports section 1.
            return 1;
        }

        public Java.Lang.Object[] GetSections()
        {
            return sectionsO;
        }
    }
}
