/*
 * Activity that lists all phone-book entries and, unless Util.IsMicronet is set, dials an entry's
 * mobile number when its row is tapped. Load wires the home button and F1 key, attaches the row
 * click handler, fills the list through PHONE_BOOK_LIST_ADAPTATOR and marks the phone-book menu
 * item current. A configuration change reruns Load. The Close flag ties the call to OnStop, so the
 * dialer coming to the front does not finish this screen.
 */
using System;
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
    [Activity(Label = "Expense_LIST", ConfigurationChanges = (ConfigChanges.KeyboardHidden | ConfigChanges.Orientation))]
    public class Phone_Book_LIST : MENU
    {
        private ImageButton BT;
        
        protected IList<MVC.BO.BO_PhoneBook> Books;
        protected ListView BooksListView;
        protected PHONE_BOOK_LIST_ADAPTATOR BookListAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.Load();
        }

        private void Load() 
        { 
            OnKeyDownF -= HandleOnKeyDownF;
            
            // This is checked before the screen's own layout is inflated. It therefore attaches
            // only when btHome already exists in the base layout at this point.
            if (FindViewById<Button>(Resource.Id.btHome) != null)
            {
                FindViewById<Button>(Resource.Id.btHome).Click += ClickHome;
            }

            var myView = Android.Views.View.Inflate(this, Resource.Layout.Phone_Book_LIST, null) as ViewGroup;
            (FindViewById<ViewSwitcher>(Resource.Id.view)).AddView(myView);
            
            BT = FindViewById<ImageButton>(Resource.Id.imageButton3);
            LoadMenu(Resource.Layout.menu);

            if (FindViewById<ViewSwitcher>(Resource.Id.viewswitcher) == null)
            {
                LoadMenuContext1(Resource.Layout.menu_context_empty);
                LoadMenuContext2(Resource.Layout.menu_context_expense);

                OnKeyDownF += HandleOnKeyDownF;
                FindViewById<Button>(Resource.Id.btHome).Click += ClickHome;
            }

            this.BooksListView = FindViewById<ListView>(Resource.Id.lvphonebook);
            // Removing before adding keeps a single row handler when Load runs again after a
            // configuration change.
            this.BooksListView.ItemClick -= PhoneBookItemClick;
            this.BooksListView.ItemClick += PhoneBookItemClick;

            this.PopulateTable();

            this.SetCurrentMenu(Resource.Id.menu_phonebook);
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            this.Load();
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
        
        protected override void
        OnStop()
        {
            Android.OS.PowerManager pm = Android.OS.PowerManager.FromContext(this);
            base.OnStop();
            if (pm.IsScreenOn)
            {
                if (this.IsFinishing)
                {
                    // Finish is skipped once after a call is started, and Close is then reset to
                    // true for later stops.
                    if (Close)
                        this.Finish();
                    Close = true;
                }
            }
        }

        private void HandleClick(object sender, EventArgs e)
        {
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(MAIN_APP_SCREEN));
            StartActivity(U);
            this.Finish();
        }

        /// <summary>
        /// Close stays true except between starting a call and the next finishing stop.
        /// </summary>
        private bool Close = true;
        
        private void PhoneBookItemClick(Object sender, AdapterView.ItemClickEventArgs e)
        {
            // On IsMicronet devices row taps do nothing, and Close is left unchanged.
            if (!Util.IsMicronet)
            {
                Close = false;
                MVC.BO.BO_PhoneBook Book = Books[e.Position];
                var callIntent = new Intent(Intent.ActionCall);
                // The stored mobile string is appended as-is after "tel:", and ACTION_CALL dials
                // it straight away.
                callIntent.SetData(Android.Net.Uri.Parse("tel:" + Book.PhoneBookMobile));
                StartActivity(callIntent);

            }
        }

        private void ClickHome(Object sender, EventArgs e)
        {
            Android.Content.Intent U;
            U = new Android.Content.Intent();
            U.SetClass(this, typeof(MAIN_APP_SCREEN));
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
                this.Books = MVC.BO.BO_PhoneBook.GetAll();
                this.BookListAdapter = new PHONE_BOOK_LIST_ADAPTATOR(this, Books);
                this.BooksListView.Adapter = this.BookListAdapter;

                // The title is reset from the resource before the count is appended, so reloads do
                // not repeat it. For example, 12 entries give the label followed by " (12)", with
                // a space, unlike the asset list.
                this.FindViewById<TextView>(Resource.Id.textView1).SetText(Resource.String.phonebook_lower);
                FindViewById<TextView>(Resource.Id.textView1).Text = FindViewById<TextView>(Resource.Id.textView1).Text + " (" + Books.Count.ToString() + ")";
            }
            catch { }
        }
    }
}
