/*
 * Provides the Android screen for writing a new outgoing message or editing a stored one. Each
 * create and configuration change runs load, which inflates the compose layout into the main view
 * switcher. It then wires the confirm and back actions in one of two ways, depending on whether
 * the layout has a context view switcher, and fills the sender list and fields. Confirming saves
 * the message held in J with status 2, sends it again if it had status 1, and returns to the
 * message list. Going back deletes a loaded message whose status is 1 and returns to the same
 * list.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;

using ELRIZA.MVC.BO;

using Android.Graphics;
using Android.Content.PM;

namespace ELRIZA
{
    [Activity(Label = "MESSAGE_DETAILS", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation)]
	public class MESSAGE_COMPOSE : MENU
    {
        /// <summary>
        /// Set from the "MESSAGE" extra, which defaults to -1; loadData treats any negative value
        /// as a new message.
        /// </summary>
        private int MESSAGE_ID = 0;
        private List<BO_Message_Book> BOOK = new List<BO_Message_Book>();
        private ImageButton BT;
        /// <summary>
        /// The message being edited; stays null for a new message until confirm builds one.
        /// </summary>
        private BO_Message_Out J = null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.MESSAGE_ID = this.Intent.GetIntExtra("MESSAGE", -1);
            load();
        }

        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            load();
        }
        
        void load()
        {
            //-------------------------------------------------------------------------------
            OnKeyDownF -= new KeyDownF(handleOnKeyDownF);
            // The handlers are detached first so that calling load again after a configuration
            // change does not subscribe them twice.
            OnMenuBtClick -= new MENU_BT_CLICK(handleOnMenuBtClick);
            OnBtPressedMenu -= new BTPRESSED(handleOnBtPressedMenu);

            //-------------------------------------------------------------------------------
            View v = View.Inflate(this, Resource.Layout.MESSAGE_COMPOSE, null);

            FindViewById<ViewSwitcher>(Resource.Id.VS_MAIN).AddView(v);

            BT = FindViewById<ImageButton>(Resource.Id.ImageButtonMenu);
            LoadMenu(Resource.Layout.MENU_ALL);

            // Without a context switcher, two context menus with Back and Ok buttons and F-key
            // shortcuts are used; otherwise the main menu buttons act as confirm and back.
            if (FindViewById<ViewSwitcher>(Resource.Id.VS_CONTEXT) == null)
            {
                LoadMenuContext1(Resource.Layout.MENU_CONTEXT1_CONTEXT2_DOUBLE_ARROW);
                LoadMenuContext2(Resource.Layout.MENU_CONTEXT2_MESSAGE_COMPOSE);
                OnKeyDownF += new KeyDownF(handleOnKeyDownF);

                FindViewById<Button>(Resource.Id.MENU_CONTEXT3_BACK).Click += new EventHandler(Back);
                FindViewById<Button>(Resource.Id.MENU_CONTEXT3_OK).Click += new EventHandler(Ok);
            }
            else
            {
                LoadMenuContext(Resource.Layout.MENU_ONLY_DOUBLE_ARROW);
                SetMainButtonImage(Resource.Drawable.icon_ok);
                SetMainMenuButtonImage(Resource.Drawable.icon_back);

                OnMenuBtClick += new MENU_BT_CLICK(handleOnMenuBtClick);
                OnBtPressedMenu += new BTPRESSED(handleOnBtPressedMenu);
            }

            loadData();

            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);
            FindViewById<TextView>(Resource.Id.MESSAGE_TIME).Text = DateTime.Now.ToString("ddd dd MMM yyyy HH:mm");
            //-------------------------------------------------------------------------------
            //-------------------------------------------------------------------------------
        }

        /// <summary>
        /// F1 and F7 click the Back and Ok buttons, so the keys run the same handlers as touch.
        /// </summary>
        void handleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:          FindViewById<Button>(Resource.Id.MENU_CONTEXT3_BACK).PerformClick(); break;
                case Keycode.F7:          FindViewById<Button>(Resource.Id.MENU_CONTEXT3_OK).PerformClick(); break;
            }
        }

        void handleOnBtPressedMenu()
        {
            bool Resend = false;

            // Only a new message takes its sender from the spinner, indexing a fresh GetAll list;
            // this relies on that list keeping the order of BOOK shown in the spinner, so position
            // 2 picks the third entry.
            if (J == null)
            {
                J = new BO_Message_Out();
                J.ReceiveDate = DateTime.Now.ToUniversalTime();
                int SelectedItem = FindViewById<Spinner>(Resource.Id.MESSAGE_SENDER).SelectedItemPosition;
                J.Sender = BO_Message_Book.GetAll()[SelectedItem].Name;
                J.Sender_id = BO_Message_Book.GetAll()[SelectedItem].Bo_Id;
                J.Sender_Type = 0;
            }


            J.Message = FindViewById<EditText>(Resource.Id.MESSAGE_TEXT).Text;
            J.Subject = FindViewById<EditText>(Resource.Id.MESSAGE_SUBJECT).Text;



            J.User_id = BO_User.GetCurrent().User_ID;

            // The old status must be read before it is overwritten with 2; only a message that had
            // status 1 is sent again after saving.
            if (J.Status == 1) Resend = true;

            J.Status = 2;
            J.Save();

            
                if (Resend)
                J.SendMessage();

            HideContextMenu();

            // Returns to the list with the incoming "FILTER" extra (0 if absent) and finishes, so
            // this screen does not stay on the back stack.
            Intent o = new Intent();
            o.SetClass(this, typeof(MESSAGE_LISTL));
            o.PutExtra("FILTER", this.Intent.GetIntExtra("FILTER",0));
            StartActivity(o);
            this.Finish();
        }

        void handleOnMenuBtClick()
        {
            // A new message, where J is null, is simply discarded; a loaded one is deleted only
            // when its status is 1.
            if (J != null && J.Status == 1) J.Delete();

            HideContextMenu();

            Intent o = new Intent();
            o.SetClass(this, typeof(MESSAGE_LISTL));
            o.PutExtra("FILTER", this.Intent.GetIntExtra("FILTER", 0));
            StartActivity(o);
            this.Finish();
        }

        protected override void OnStop()
        {
            global::Android.OS.PowerManager pm = global::Android.OS.PowerManager.FromContext(this);
            base.OnStop();
            if (pm.IsScreenOn && IsFinishing) { this.Finish(); }
        }

        void MENU_CLICK(object sender, EventArgs e)
        {
            ShowMenu();
        }

        void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            Toggle();
        }

        /// <summary>
        /// Back and Ok route both layouts through the same cancel and confirm handlers.
        /// </summary>
        void Back(object sender, EventArgs e)
        {
            handleOnMenuBtClick();
        }

        void Ok(object sender, EventArgs e)
        {
            handleOnBtPressedMenu();
        }

        private void OnItemClick(object sender, ListView.ItemClickEventArgs itemClickEventArgs)
        {
        }

        void loadData()
        {
            //-------------------------------------------------------------------------------
            BOOK = BO_Message_Book.GetAll();
            // The spinner shows the BOOK entries in list order, and confirm relies on that order
            // when it picks the sender.
            ArrayAdapter a = new ArrayAdapter(this, Resource.Layout.MESSAGE_COMPOSE_NAME_ROW, BOOK);
            FindViewById<Spinner>(Resource.Id.MESSAGE_SENDER).Adapter = a;


            int pos = 0;
            if (MESSAGE_ID >= 0)
            {
                J = BO_Message_Out.GetByID(MESSAGE_ID);
                FindViewById<TextView>(Resource.Id.MESSAGE_TIME).Text = J.ReceiveDate.ToLocalTime().ToString("ddd dd MMM yyyy - HH:mm");
                // pos counts the entries, so the selection ends on the last one whose Name equals
                // the message's Sender; with no match the spinner keeps its default.
                foreach (BO_Message_Book B in BOOK)
                {
                    if (J.Sender == B.Name)
                    {
                        FindViewById<Spinner>(Resource.Id.MESSAGE_SENDER).SetSelection(pos);
                    }
                    pos++;

                    FindViewById<EditText>(Resource.Id.MESSAGE_SUBJECT).Text = J.Subject;
                    FindViewById<EditText>(Resource.Id.MESSAGE_TEXT).Text = J.Message;
                }

                FindViewById<TextView>(Resource.Id.TextViewTM1).SetText(Resource.String.Edit_message);
                // For status 2 the title gets the "POSITION" and "POSITIONTOTAL" extras appended,
                // for example 3 and 10 give "(3\10)"; the "\\" literal is one backslash.
                if (J.Status == 2)
                {
                    TextView TM1 = FindViewById<TextView>(Resource.Id.TextViewTM1);
                    TM1.Text += "(" + (Intent.GetIntExtra("POSITION", 0)).ToString() + "\\" + (Intent.GetIntExtra("POSITIONTOTAL", 0)).ToString() + ")";
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.TextViewTM1).SetText(Resource.String.Write_message);
                }
            }
            else
            {
                FindViewById<TextView>(Resource.Id.TextViewTM1).SetText(Resource.String.Write_message);
            }

            //-------------------------------------------------------------------------------
        }
    }
}
