/*
 * Creates a new customer contact on the server and locally, then opens CONTACT_NEW_JOB for it.
 * Load builds the form inside the menu host, wires keys and buttons, and starts a coordinate check
 * request whose reply goes to AddressRespone while a progress dialog is shown. While LAT is 0 or
 * null, pressing OK only sends the typed address for an ADDCHECK request answered by OKREP. Once
 * LAT is non-zero, for instance after FINDADDRESS copies the GPS fix, OK posts the contact as JSON
 * and, on a Status of Ok, saves it as a BO_CONTACT. Each failure resets LAT to 0, so the next OK
 * starts again with the address check.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace ELRIZA
{
    [Activity(Label = "NEW_CONTACT", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public partial class NEW_CONTACT : MENU
    {
         string page = "";
        /// <summary>
        /// ROAD, CITY and POSTCODE start empty and are what FINDADDRESS copies into the address
        /// fields.
        /// </summary>
        string ROAD = "";
        string CITY = "";
        string POSTCODE="";
        /// <summary>
        /// Stays 0 until FINDADDRESS copies the GPS fix; HandleOkClick reads 0 or null as meaning
        /// the address still has to be geocoded by the server.
        /// </summary>
        double? LAT = 0;
        double? LONG = 0;

        /// <summary>
        /// Maps each group name in the POPUP_CONTRACT_REP spinner to its id. HandleOkClick treats
        /// an empty map as having no data connection and uses the selected name as a key.
        /// </summary>
        Dictionary<string, int> Groups = new Dictionary<string, int>();
         
         ImageButton BT;
        // Variables
        private ProgressDialog dialog;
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
        void Load()
        {
            // Load runs again on every configuration change, so the key and menu handlers are
            // removed first to stop them being registered twice.
            OnKeyDownF -= HandleOnKeyDownF;
            OnMenuBtClick -= HandleOnMenuBtClick1;

             View view = View.Inflate(this, Resource.Layout.NEW_CONTACT, null);
            FindViewById<ViewSwitcher>(Resource.Id.viewSwitcher).AddView(view);

            BT = FindViewById<ImageButton>(Resource.Id.BUTTON_1);

            LoadMenu(Resource.Layout.MENU);

           

            // Without a second view switcher, both context menus are loaded and the F-keys and
            // CONTEXT_BT1 are wired. Otherwise a single context menu is used and the main menu
            // button opens the contact search.
            if (FindViewById<ViewSwitcher>(Resource.Id.viewSwitcher2) == null)
            {
                LoadMenuContext1(Resource.Layout.CONTEXT_MENU1);
                LoadMenuContext2(Resource.Layout.CONTEXT_MENU2);
                
                OnKeyDownF += HandleOnKeyDownF;
                FindViewById<Button>(Resource.Id.CONTEXT_BT1).Click += HandleClick;
                


            }
            else
            {
               
                LoadMenuContext(Resource.Layout.CONTEXT_MENU2);
                SetMainButtonImage(Resource.Drawable.Contact_SEARCH);
                OnMenuBtClick += HandleOnMenuBtClick1;
            }

            
   
            #region ADDRESS
            // When the current latitude is exactly 0, the address button loses its text and icons
            // and gets no handler. Any other value, including null, wires FINDADDRESS.
            if (MVC.GpsHelper.CurLatitude ==0 && MVC.GpsHelper.CurLatitude !=null)
            {
                FindViewById<Button>(Resource.Id.BT_ADD).Text="";
                FindViewById<Button>(Resource.Id.BT_ADD).SetCompoundDrawables(null, null, null, null);

            }
            else
            {
                FindViewById<Button>(Resource.Id.BT_ADD).Click += FINDADDRESS;
            }
             
            FindViewById<Button>(Resource.Id.BT_OK).Click += HandleOkClick;
            #endregion


            // Keeps the keyboard hidden on open and pans the window rather than resizing it when
            // the keyboard appears.
            this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);

           // The coordinate check sends the customer, web user and user ids together with the
           // current GPS position.
           page = string.Format("device.jobservice.example/S01.ashx?C={0}&U={1}&R={2}&M={3}&lat={4}&lng={5}",
                MVC.BO.BO_Device.GetCurrent().CustomerID, MVC.BO.BO_User.GetCurrent().Web_User_ID, MVC.BO.BO_User.GetCurrent().User_ID, "COORDCHECK", MVC.GpsHelper.CurLatitude, MVC.GpsHelper.CurLongitude);

           MVC.SQL.WebHelper CheackGet = new MVC.SQL.WebHelper();
           CheackGet.OnGetDataResponse += AddressRespone;
           CheackGet.GetDataFromWeb(page, this);


           // The dialog is kept in the field so response handlers can dismiss it; each later
           // request replaces it with a new one.
           dialog = new ProgressDialog(this);
           dialog.SetTitle("Get Data..");
           dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
           dialog.Show();


        }


        void HandleClick(object sender, EventArgs e)
        {
             HandleOnMenuBtClick1();
            
        }

        void HandleOkClick(object sender, EventArgs e)
        {
            // There are three cases: no groups loaded, no coordinates yet, or ready to create the
            // contact.
            if (Groups.Keys.Count ==0)
            {
             

                RunOnUiThread(() => SendMES(returnValue => { Console.WriteLine(returnValue); }, "No Data connection .."));
                LAT = 0;
            }
            else if (LAT == 0 || LAT == null)
            {
                dialog = new ProgressDialog(this);
                dialog.SetTitle("Get Data..");
                dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                dialog.Show();
                
                
                // Street, town and postcode are joined with commas and sent as the add parameter;
                // the return means the user must press OK again after OKREP has handled the reply.
                string Coord = (FindViewById<EditText>(Resource.Id.POPUP_ASSET_NO_STREE).Text +
                                "," + FindViewById<EditText>(Resource.Id.POPUP_TOWN).Text) +
                                "," + FindViewById<EditText>(Resource.Id.POPUP_PostCode).Text;
                page = string.Format("device.jobservice.example/S01.ashx?C={0}&U={1}&R={2}&M={3}&add={4}",
                MVC.BO.BO_Device.GetCurrent().CustomerID, MVC.BO.BO_User.GetCurrent().Web_User_ID, MVC.BO.BO_User.GetCurrent().User_ID, "ADDCHECK", Coord);

                MVC.SQL.WebHelper CheackGet = new MVC.SQL.WebHelper();
                CheackGet.OnGetDataResponse += OKREP;
                CheackGet.GetDataFromWeb(page, this);
                return;
                
               
            }
            else
            {
                dialog = new ProgressDialog(this);
                dialog.SetTitle("Get Data..");
                dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                dialog.Show();
                //Api request
                CONTACTCREATE Data = new CONTACTCREATE();
                // The spinner's selected text must be a key in Groups, or this lookup throws.
                Data._GROUP_ID = Groups[FindViewById<Spinner>(Resource.Id.POPUP_CONTRACT_REP).SelectedItem.ToString()];
                Data._NAME = FindViewById<EditText>(Resource.Id.CONTACT_NAME).Text;
                Data._PERSON = FindViewById<EditText>(Resource.Id.FirstName).Text;
                Data._STREET = FindViewById<EditText>(Resource.Id.POPUP_ASSET_NO_STREE).Text;
                Data._TOWN = FindViewById<EditText>(Resource.Id.POPUP_TOWN).Text;
                Data._POSTCODE = FindViewById<EditText>(Resource.Id.POPUP_PostCode).Text;
                Data._EMAIL = FindViewById<EditText>(Resource.Id.COUNT_EMAIL).Text;
                Data._TEL = FindViewById<EditText>(Resource.Id.COUNT_TEL).Text;
                Data._LATITUDE = LAT;
                Data._LONGITUDE = LONG;

                page = string.Format(MVC.BO.BO_Outbox.Server + "?C={0}&U={1}&R={2}&M={3}",
                MVC.BO.BO_Device.GetCurrent().CustomerID, MVC.BO.BO_User.GetCurrent().Web_User_ID, MVC.BO.BO_User.GetCurrent().User_ID, "CREATECONTACT");

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(Data);
                string url = page;
                // The server call runs off the UI thread, and everything that touches views or the
                // dialog is marshalled back with RunOnUiThread.
                System.Threading.Tasks.Task.Run(() =>
                {
                string Response = MVC.SQL.ServerHelper.GetData(url, json);
                RunOnUiThread(() =>
                {
                dialog.Dismiss();


                // The literal ERROR marks a failed call; any other reply is parsed as a JSON
                // object.
                if (Response != "ERROR")
                {
                    var Responser = Newtonsoft.Json.Linq.JObject.Parse(Response);
                    if ((string)Responser["Status"] == "Ok")
                    {
                        // On success, the new server contact id is read from the Error field, so
                        // "Error":"57" gives a ContactId of 57.
                        int Resp = int.Parse((string)Responser["Error"]);
                        MVC.BO.BO_CONTACT CONT = new MVC.BO.BO_CONTACT();
                        CONT.ContactId = Resp;
                        CONT.ContactName = Data._NAME;
                        CONT.ContactStreet = Data._STREET;
                        CONT.ContactPostCode = Data._POSTCODE;
                        CONT.ContactTown = Data._TOWN;
                        CONT.ContactPerson = Data._PERSON;
                        CONT.ContactCenter_Latitude = LAT;
                        CONT.ContactCenter_Longitude = LONG;
                        CONT.ContactEmail = Data._EMAIL;
                        CONT.ContactPhone = Data._TEL;

                        CONT.Save();
                        
                        // The next screen receives the local record's ID after Save, not the
                        // server id.
                        Resp = CONT.ID;

                        Intent newpage = new Intent();
                        newpage.SetClass(this, typeof(CONTACT_NEW_JOB));
                        newpage.PutExtra("CONTACT", Resp);
                        newpage.PutExtra("FILTER", 0);
                        StartActivity(newpage);
                        Finish();
                    }
                   
                    else
                    {
                        RunOnUiThread(() => SendMES(returnValue => { Console.WriteLine(returnValue);}, "No Data connection .."));
                        // Resetting LAT makes the next OK run the address check again.
                        LAT = 0;
                    }

                }
                else
                {
                    RunOnUiThread(() => SendMES(returnValue => { Console.WriteLine(returnValue); }, "Can't Create Contact"));
                    LAT = 0;
                }
                });
                });
            }
        }
        /// <summary>
        /// Shows a modal alert with the given message, and pressing OK calls callback with true;
        /// the callers here only log that value.
        /// </summary>
        public void SendMES(Action<bool> callback, string Message)
        {

            Android.App.AlertDialog.Builder builder1 = new Android.App.AlertDialog.Builder(this);
            builder1.SetTitle(Android.Resource.String.DialogAlertTitle);

            builder1.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            builder1.SetMessage(Message);
            builder1.SetPositiveButton(Resource.String.Dialog_Ok, delegate(object sender, DialogClickEventArgs e)
            {
                callback(true);

            });

            builder1.Show();
        }
        void HandleOnMenuBtClick1()
        {

            Intent newpage = new Intent();
            newpage.SetClass(this, typeof(CONTACT_FIND));
            StartActivity(newpage);
            Finish();
        }

        /// <summary>
        /// Fills the address fields from ROAD, CITY and POSTCODE and takes the current GPS position
        /// as the contact's coordinates. The next OK therefore skips the address check, unless the
        /// latitude is 0 or null.
        /// </summary>
        void FINDADDRESS(object sender, EventArgs e)
        {
            HideContextMenu();
            FindViewById<EditText>(Resource.Id.POPUP_ASSET_NO_STREE).Text = ROAD;
            FindViewById<EditText>(Resource.Id.POPUP_TOWN).Text = CITY;
            FindViewById<EditText>(Resource.Id.POPUP_PostCode).Text = POSTCODE;

            LAT = MVC.GpsHelper.CurLatitude;
            LONG = MVC.GpsHelper.CurLongitude;

        }
        void HandleOnKeyDownF(Keycode keycode)
        {
            // F1, F7 and F8 click CONTEXT_BT1, BT_ADD and BT_OK, which run whatever handlers those
            // buttons have.
            switch (keycode)
            {
                case Keycode.F1:
                    FindViewById<Button>(Resource.Id.CONTEXT_BT1).PerformClick();
                    break;
                case Keycode.F7:
                    FindViewById<Button>(Resource.Id.BT_ADD).PerformClick();
                    break;
                case Keycode.F8:
                    FindViewById<Button>(Resource.Id.BT_OK).PerformClick();
                    break;

            }

        }

        void HandleOnMenuBtClick()
        {

            MVC.BO.BO_STOCK S = MVC.BO.BO_STOCK.GetByID(0);
            MVC.BO.STOCKCUSTANSWER.SendAnswer(S.JST_ID);

            Intent newpage = new Intent();
            newpage.SetClass(this, typeof(STOCK_LIST));
            newpage.PutExtra("JOB", 0);
            StartActivity(newpage);
            Finish();
        }
        protected override void OnStop()
        {
            Android.OS.PowerManager powerManager = Android.OS.PowerManager.FromContext(this);
            base.OnStop();
            // Finish is called only when the screen is on and the activity is already finishing.
            if (powerManager.IsScreenOn && this.IsFinishing)
            {
                Finish();
            }
        }
    }
}
