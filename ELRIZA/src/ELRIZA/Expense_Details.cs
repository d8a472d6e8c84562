/*
 * Edits one expense item: category group and category, currency, reference, date, net amount, tax
 * rate, gross amount, fuel mileage and litres, and a photo. OnCreate reads the expense id, then
 * Load builds the layout and menus, and LoadData fills the fields from storage. Selecting a group
 * or category in the spinners then sets the category list, the tax rate, default amounts and which
 * fuel rows are shown. The validate button opens the camera while no photo exists.
 * OnActivityResult shrinks the photo and shows it, and after that the same button saves the item
 * and opens Expense_EDIT. Util._file carries the current photo across all of these steps, and the
 * INCCHANGE flags stop the net and gross handlers from rewriting each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;
using Android.Graphics;
using Android.Provider;
using Java.IO;
using Android.Graphics.Drawables;
using Android.Locations;
using Java.Text;
using Java.Util;
using Android.Util;

namespace ELRIZA
{
    /// <summary>
    /// ConfigurationChanges covers rotation and screen size, so a turn calls OnConfigurationChanged
    /// on this same instance instead of recreating the activity.
    /// </summary>
    [Activity (Label = "Expense_Details", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class Expense_Details : MENU, AdapterView.IOnItemSelectedListener
    {
        /// <summary>
        /// Set to true when a photo is being taken and to false when leaving for the list. OnStop
        /// reads it.
        /// </summary>
        bool Pic=true;
        ImageButton BT;
        /// <summary>
        /// Name part for the photo file. It is a new GUID the first time and is reused for retakes,
        /// so a retake overwrites the same JOB_ file.
        /// </summary>
        string PICFILE="";
        /// <summary>
        /// Comma-separated symbol:code pairs. Load splits them into DD, and the symbol (the key) is
        /// what the spinner shows and what is saved as CURRENCY.
        /// </summary>
        string CURDD = "€:EUR,лв:BGN,Kč:CZK,kr:DKK,Ft:HUF,₪:ILS,Ls:LVL,Lt:LTL,zł:PLN,£:GBP,Leu:RON,Fr.:CHF,$:USD";
        Dictionary<string,string> DD = new Dictionary<string, string>();
        /// <summary>
        /// 0 means a new expense. After a save through HandleClick2 it holds the stored item's ID.
        /// </summary>
        int Expense_ID;
        DatePickerDialog dialog;
        /// <summary>
        /// Stays at its default (year 1) until a date is picked or loaded. The saves only write
        /// CreateDate when Year &gt; 2000, so an untouched date leaves the item's date alone.
        /// </summary>
        DateTime DT;
        /// <summary>
        /// Set while the time dialog is being opened from OnDateSet, so a repeated date-set event
        /// opens only one time dialog. Any dismiss clears it.
        /// </summary>
        bool dialset = false;

        Bitmap bmp;
        BitmapDrawable  bmp1;
        /// <summary>
        /// Photo folder from CreateDirectoryForPictures. LoadImage's error path points it at the
        /// parent folder instead.
        /// </summary>
        Java.IO.File _dir;
        /// <summary>
        /// The most recently inflated layout. Load keeps the previous one so the values can be
        /// copied across after a turn.
        /// </summary>
        View CONTENT_VIEW;

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);

            // Without the extra the id is 0, so the screen opens as a new expense.
            Expense_ID = Intent.GetIntExtra("EXPENSE",0);
            // Clears any photo left over from an earlier screen. It runs before Load, so the photo
            // path set while loading an existing expense is kept.
            Util._file = null;
            Load ();
            // The keyboard starts hidden, and the window pans instead of resizing when the
            // keyboard opens.
            this.Window.SetSoftInputMode (SoftInput.AdjustPan  | SoftInput.StateAlwaysHidden);
        }
        void Load()
        {
            // Load runs again on every turn. Removing the handlers first keeps them from being
            // attached twice, and removing a handler that isn't attached has no effect.
            OnKeyDownF -= HandleOnKeyDownF;
            OnMenuBtClick -= HandleOnMenuBtClick;
            OnBtPressedMenu -= HandleOnBtPressedMenu;

            // Each call adds a fresh copy of the layout to the ViewSwitcher under content_body.
            View v = View.Inflate (this, Resource.Layout.EXPENSE_DETAILS, null);
            ViewSwitcher viewSwitcher = FindViewById<ViewSwitcher> (Resource.Id.content_body);
            viewSwitcher.AddView (v);
            View kept = CONTENT_VIEW;
            CONTENT_VIEW = v;
            BT = FindViewById<ImageButton> (Resource.Id.expbt);

            LoadMenu (Resource.Layout.HEADER_STD);
            // Without a menu_header switcher the two-menu layout is used. BT1 (or F1) goes back to
            // the list and BT2 (or F7) validates and saves. Otherwise the single colour menu is
            // used with the same two actions.
            if (FindViewById<ViewSwitcher> (Resource.Id.menu_header) == null) {

                LoadMenuContext1 (Resource.Layout.MENU);
                LoadMenuContext2 (Resource.Layout.MENU2);

                OnKeyDownF += HandleOnKeyDownF;
                FindViewById<Button> (Resource.Id.BT1).Click += HandleClick;
                FindViewById<Button> (Resource.Id.BT2).Click += HandleClick1;
            } else {
                SetMainButtonImage(Resource.Drawable.detailsexpense_menucolor);
                SetMainMenuButtonImage(Resource.Drawable.detailsexpense_menugray);
                OnMenuBtClick += HandleOnMenuBtClick;
                OnBtPressedMenu += HandleOnBtPressedMenu;
                LoadMenuContext (Resource.Layout.MENU_BMC_COLOR);
            }

            // Rebuilt on each Load. Add throws on a repeated key, so every symbol in CURDD must be
            // unique and every pair must contain a colon.
            DD = new Dictionary<string, string> ();
            foreach (string s in CURDD.Split (','))
                DD.Add (s.Split (':') [0], s.Split (':') [1]);

            // The spinner lists DD.Keys. The index loops below walk the same Keys, so a counted
            // index is a spinner position.
            var adapter = new ArrayAdapter<string> (this, Resource.Layout.SPINNER_SIMPLE, DD.Keys.ToArray());
            FindViewById<Spinner> (Resource.Id.expcur).Adapter = adapter;
            int i = 0;
            // Selects the user's default currency. If no symbol matches, the spinner stays at
            // position 0.
            foreach (string cur in DD.Keys.ToList()) {
                if (cur == BO_User.GetCurrent ().Currency) {
                    FindViewById<Spinner> (Resource.Id.expcur).SetSelection (i);
                    break;
                }
                i++;
            }

            LoadData ();
            LoadImage ();
            FindViewById<TextView> (Resource.Id.textView2).SetText (Resource.String.Expense_Details);

            // The three amount fields clear a zero on focus and reformat to two decimals when
            // focus leaves.
            FindViewById<EditText>(Resource.Id.sHT).FocusChange+=HandleFocusChange;
            FindViewById<EditText>(Resource.Id.other).FocusChange+=HandleFocusChange1;
            FindViewById<EditText>(Resource.Id.vat).FocusChange+=HandleFocusChange2;

            var validate = FindViewById<Button> (Resource.Id.expbut);


            validate.Click+=HandleClick2;
            // With EDITEXPTIME the date field takes no typing and opens the date and time pickers
            // on click. Without it the date row is hidden, DT is never picked, and saves keep the
            // stored date.
            if (BO_User.GetCurrent().EDITEXPTIME) {
                FindViewById<TextView>(Resource.Id.expdate).InputType = InputTypes.Null;
                FindViewById<TextView>(Resource.Id.expdate).Click+=DateClick;
            } else {
                FindViewById<LinearLayout>(Resource.Id.linTime).Visibility = ViewStates.Gone;
            }
            // On a turn the new layout takes what was picked and typed in the old one. The first
            // group selection after it then keeps the net amount, as on the first load.
            if (kept != null) {
                // LastPos is applied by the group's OnItemSelected after it refills the category
                // spinner, so the old category comes back too.
                IsLoad = false;
                LastPos = kept.FindViewById<Spinner> (Resource.Id.expcat).SelectedItemPosition;
                foreach (int id in new[] { Resource.Id.expgroup, Resource.Id.expcur })
                    FindViewById<Spinner> (id).SetSelection (kept.FindViewById<Spinner> (id).SelectedItemPosition);
                foreach (int id in new[] { Resource.Id.expref, Resource.Id.expdate, Resource.Id.expmile, Resource.Id.explit, Resource.Id.sHT, Resource.Id.vat, Resource.Id.other })
                    FindViewById<TextView> (id).Text = kept.FindViewById<TextView> (id).Text;
            }
        }
        void DateClick(object sender,EventArgs e)
        {
            // UpdateDate right after construction moves the picker to today, whatever month the
            // constructor was given.
            dialog = new DatePickerDialog (this, OnDateSet, DateTime.Now.Year, DateTime.Now.AddMonths (-1).Month, DateTime.Now.Day);
            dialog.UpdateDate (DateTime.Now);
            // Both the date and time dialogs share this dismiss handler, which clears dialset.
            dialog.DismissEvent += HandleDismissEvent;
            dialog.SetTitle ("Select date");
            dialog.Show ();
        }
        void OnDateSet (object sender, DatePickerDialog.DateSetEventArgs e) {
            if (!dialset) {
                dialset = true;
                // e.Date is the chosen day at midnight. The time dialog then opens at 12:00 in
                // 24-hour mode.
                DT = e.Date;
                var dlg = new TimePickerDialog (this, OnTimeSet, 12, 0, true);
                dlg.SetTitle ("Select time");
                dlg.DismissEvent += HandleDismissEvent;
                dlg.Show ();
            }
        }
        void HandleDismissEvent (object sender, EventArgs e)
        {
            dialset = false;
        }
        void OnTimeSet (object sender, TimePickerDialog.TimeSetEventArgs e) {
            // Time is only added while DT is still at midnight, so a repeated time-set event
            // doesn't add it twice. For example, 5 March plus 14:30 gives DT 05/03 14:30, shown as
            // 05/03/yyyy 14:30.
            if (DT.Hour == 0) {
                dialset = false;
                DT = DT.AddHours (e.HourOfDay).AddMinutes (e.Minute);
                FindViewById<TextView> (Resource.Id.expdate).Text = DT.ToString ("dd/MM/yyyy HH:mm");
            }
        }
        public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged (newConfig);
            // Load inflates the layout again and adds it to the ViewSwitcher, reloads the data
            // from storage, then puts back what the user had entered.
            Load ();
        }
        /// <summary>
        /// Set by TextChangeCost while it writes the gross field, so TextChangeCostOther doesn't
        /// write back into net.
        /// </summary>
        bool INCCHANGE;
        /// <summary>
        /// The same guard in the other direction, set while TextChangeCostOther writes net.
        /// </summary>
        bool INCCHANGEOTHER;

        protected override void OnResume ()
        {
            base.OnResume ();
        }
        /// <summary>
        /// One button, two roles. With no photo file it starts the camera. With one it saves
        /// without calling validateExpenseDetails, uses Save(false), and opens Expense_EDIT instead
        /// of the list.
        /// </summary>
        async void HandleClick2(object sender, EventArgs e)
        {
            if (Util._file != null) {

                // The category spinner's adapter is built from the same GetAllByGroup list in
                // OnItemSelected, so the selected position indexes that list directly.
                BO_Expense_Category cat = BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString ()) [FindViewById<Spinner> (Resource.Id.expcat).SelectedItemPosition];
                BO_Expense_Item exp = null;
                if (Expense_ID == 0) {
                    exp = new BO_Expense_Item ();
                } else {
                    exp = BO_Expense_Item.GetByID (Expense_ID);
                }
                // A year after 2000 means a date was picked or loaded. Otherwise CreateDate keeps
                // whatever the item already has.
                if (DT.Year > 2000)
                    exp.CreateDate = DT.ToUniversalTime ();
                exp.EXP_TYPE = cat.BO_ID;
                if (cat.IsFuel) {
                    int nb = 0;
                    double lit = 0;
                    // TryParse leaves the stored mileage or litres unchanged when the text isn't a
                    // number.
                    if (int.TryParse (FindViewById<TextView> (Resource.Id.expmile).Text, out nb)) {
                        exp.Mileage = nb;
                    }
                    if (double.TryParse (FindViewById<TextView> (Resource.Id.explit).Text, out lit)) {
                        exp.NBLitre = lit;
                    }
                }


                exp.REF = FindViewById<TextView> (Resource.Id.expref).Text;
                // Empty text counts as 0. The leading "0" lets text that starts with the separator
                // parse, and any other text that isn't a number makes double.Parse throw.
                exp.AMOUNTHT = FindViewById<TextView> (Resource.Id.sHT).Text == "" ? 0 : double.Parse ("0" + FindViewById<TextView> (Resource.Id.sHT).Text);
                exp.VATPERCENT = FindViewById<TextView> (Resource.Id.vat).Text == "" ? 0 : double.Parse ("0" + FindViewById<TextView> (Resource.Id.vat).Text);
                exp.AMOUNTTTC = FindViewById<TextView> (Resource.Id.other).Text == "" ? 0 : double.Parse ("0" + FindViewById<TextView> (Resource.Id.other).Text);
                // Saves the selected symbol, for example "€", not the code.
                exp.CURRENCY = FindViewById<Spinner> (Resource.Id.expcur).SelectedItem.ToString ();

                // Stores the photo both as a path and as the raw file bytes, read in one call into
                // a buffer sized to the file length.
                if (Util._file != null && System.IO.File.Exists (Util._file.Path)) {
                    exp.PICTUREFILE = Util._file.Path;
                    StreamReader sr = new StreamReader (Util._file.Path);
                    byte[] bytes = new byte[sr.BaseStream.Length];
                    sr.BaseStream.Read (bytes, 0, bytes.Length);
                    exp.PICTURE = bytes;
                    sr.Dispose ();
                }

                exp.Save (false);

                Expense_ID = exp.ID;

                Intent intent = new Intent ();
                intent.SetClass (this, typeof(Expense_EDIT));
                intent.PutExtra ("EXPENSE", Expense_ID);
                // Util._file is a Java.IO.File and goes into the intent as a serializable extra.
                intent.PutExtra ("PICTURE", Util._file);

                StartActivity (intent);

                // Finishing means Back from Expense_EDIT doesn't return to this screen.
                Finish ();
            }
            else {
                // Marks that a photo is being taken, so OnStop doesn't treat this stop as leaving
                // the screen.
                Pic = true;

                if(IsThereAnAppToTakePictures() )
                {
                CreateDirectoryForPictures();
                }
                // Any exception from TakeAPicture is swallowed, so a camera that can't be launched
                // gives no message.
                try{
                    TakeAPicture();
                }catch{

                }
            }
        }
        void TakeAPicture()
        {
            // Clears the base class's IsMenuLoad flag before handing over to the camera.
            IsMenuLoad = false;
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            // Create the File where the photo should go
            if(PICFILE=="")
            {
                PICFILE=System.Guid.NewGuid().ToString();
            }
            // Util._file is set before the camera starts, so OnActivityResult knows where the
            // photo went. The file is created empty, and the camera writes to it through
            // ExtraOutput.
            Util._file = new Java.IO.File(_dir, string.Format("JOB_{0}.jpg", PICFILE));
            Util._file.ParentFile.Mkdirs ();
            Util._file.CreateNewFile ();
            intent.PutExtra(Android.Provider.MediaStore.ExtraOutput, Android.Net.Uri.FromFile(Util._file));
            // Request code 0 is the value OnActivityResult checks for.
            this.StartActivityForResult(intent,0);

        }
        void LoadImage()
        {
            try{
            // Runs only when the photo file exists. The photo then becomes the background of the
            // validate button, and the imgexp container is shown.
            if (Util._file != null && System.IO.File.Exists(Util._file.Path))
            {
                string fileLocation = string.Format("JOB_{0}.jpg", PICFILE);

                    Button pic = FindViewById<Button>(Resource.Id.expbut);
                    FindViewById<LinearLayout>(Resource.Id.imgexp).Visibility= ViewStates.Visible;

                    bmp=BitmapFactory.DecodeFile(Util._file.Path);

                    bmp1 = new BitmapDrawable(bmp);
                    pic.SetBackgroundDrawable(bmp1);
            }
            }catch(Exception ex)
            {
                // On any failure, one line is appended to Error.txt in the DalriRexPic folder
                // under public Pictures, and _dir is left pointing at that folder.
                _dir = new Java.IO.File(
                    Android.OS.Environment.GetExternalStoragePublicDirectory(
                        Android.OS.Environment.DirectoryPictures), "DalriRexPic");
                 StreamWriter writer = new StreamWriter(_dir.AbsolutePath + "/Error.txt",true);

                 writer.WriteLine("Error reading file on expense");

                 writer.Close();            }
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        
        {
            try{
            base.OnActivityResult(requestCode, resultCode, data);


            // Only a successful result for request 0 is processed. Every other result takes the
            // else branch below.
            if (resultCode == Result.Ok && requestCode==0) {
              
                // Decodes the photo through BitmapHelpers.LoadAndResizeBitmap with 640 by 480
                // before the file is truncated for rewriting.
                Bitmap bmp=BitmapHelpers.LoadAndResizeBitmap(Util._file.Path,640, 480);
                FileStream outs = new FileStream (Util._file.Path, FileMode.Truncate);

                Display display = this.WindowManager.DefaultDisplay; 
                int degrees = 0;
                Point sizePoint = new Point ();
                display.GetSize (sizePoint);
                // A display taller than it is wide (portrait) rotates the picture 90 degrees.
                // Landscape keeps 0.
                if (sizePoint.Y > sizePoint.X) {
                    degrees = 90;
                } 
                 
                 Matrix matrix = new Matrix (); 
                 matrix.PostRotate (degrees); 

                 Bitmap bmp1 = Bitmap.CreateBitmap (bmp,0,0,bmp.Width,bmp.Height,matrix,true);

                    bool save = true;
                    int lvl = 100;
                    // Compresses at quality 100, then 98, 96 and so on, truncating the file before
                    // each retry. It stops at the first result under 500 KB: for example 700 KB at
                    // 100, then 560 KB at 98, then 480 KB at 96 stops at 96. Integer division
                    // makes the limit 512000 bytes.
                    while (save) {
                    bmp1.Compress (Bitmap.CompressFormat.Jpeg, lvl, outs); 
                        if ((outs.Length/1024)<500)
                            save = false;
                        else {
                            outs.Close ();
                            outs = new FileStream (Util._file.Path, FileMode.Truncate);
                        }
                        lvl = lvl - 2;
                    }
                    bmp1.Dispose ();
                    outs.Close ();
                    // Shows the rewritten photo on the button.
                    LoadImage ();
            } else {
                // A cancelled or failed capture clears PICFILE, so the next attempt picks a new
                // file name, and its empty file is dropped.
                PICFILE="";
                if (Util._file != null)
                {
                    Util._file.Delete();
                    Util._file = null;
                }
            }
            }catch
            {

            }
        }

        private void CreateDirectoryForPictures()
        {
            // Pictures/DalriRexPic/Expenses in public external storage. Mkdirs also creates
            // missing parent folders.
            _dir = new Java.IO.File(
                Android.OS.Environment.GetExternalStoragePublicDirectory(
                    Android.OS.Environment.DirectoryPictures), "DalriRexPic/Expenses");
            if (!_dir.Exists())
            {
                _dir.Mkdirs();
            }
        }
        private bool IsThereAnAppToTakePictures()
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            // Any activity that can handle the image-capture intent counts. A null or empty list
            // means false.
            IList<ResolveInfo> availableActivities =PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
            return availableActivities != null && availableActivities.Count > 0;
        }
        void HandleClick1(object sender, EventArgs e)
        {
            HandleOnBtPressedMenu ();
        }
        void HandleClick(object sender, EventArgs e)
        {
            HandleOnMenuBtClick ();
        }
        /// <summary>
        /// Attached only in the two-menu layout. F1 and F7 click BT1 and BT2.
        /// </summary>
        void HandleOnKeyDownF (Android.Views.Keycode keycode)
        {
            switch (keycode) {
            case Keycode.F1:
                FindViewById<Button> (Resource.Id.BT1).PerformClick ();
                break;
            case Keycode.F7:
                FindViewById<Button> (Resource.Id.BT2).PerformClick ();
                break;
            }
        }


        void HandleFocusChange2 (object sender, View.FocusChangeEventArgs e)
        {
            EditText edt = FindViewById<EditText> (Resource.Id.vat);
            if (e.HasFocus) {
                // On focus, a zero such as "0", "0.00" or "0,00" is cleared so typing replaces it.
                // Non-short-circuit | gives the same result as ||.
                if (edt.Text == "0" | edt.Text == "0.00" | edt.Text == "0,00") {
                    edt.Text="";
                }
            } else {
                // When focus leaves, empty text becomes 0 with the locale separator, for example
                // "0,00". Other text is parsed and formatted with N2, so "12.5" becomes "12.50".
                // Setting Text fires TextChangeCost, so gross is recomputed from the formatted
                // net.
                string str = edt.Text;
                if (str == "")
                    str = "0" + Java.Text.DecimalFormatSymbols.GetInstance (Java.Util.Locale.Default).DecimalSeparator + "00";
                else {
                    str = float.Parse ("0" + str).ToString ("N2");
                }
                edt.Text = str;
            }
        }

        void HandleFocusChange1 (object sender, View.FocusChangeEventArgs e)
        {
            // Same rules as HandleFocusChange, for the gross field. Setting its text fires
            // TextChangeCostOther, which recomputes net.
            EditText edt = FindViewById<EditText> (Resource.Id.other);
            if (e.HasFocus) {
                if (edt.Text == "0" | edt.Text == "0.00" | edt.Text == "0,00") {
                    edt.Text="";
                }
            } else {
                string str = edt.Text;
                if (str == "")
                    str = "0" + Java.Text.DecimalFormatSymbols.GetInstance (Java.Util.Locale.Default).DecimalSeparator + "00";
                else {
                    str = float.Parse ("0" + str).ToString ("N2");
                }
                edt.Text = str;
            }
        }

        void HandleFocusChange (object sender, View.FocusChangeEventArgs e)
        {
            // On focus a zero is cleared. On leaving, empty becomes a two-decimal zero and other
            // text is reformatted with N2.
            EditText edt = FindViewById<EditText> (Resource.Id.sHT);
            if (e.HasFocus) {
                if (edt.Text == "0" | edt.Text == "0.00" | edt.Text == "0,00") {
                    edt.Text="";
                }
            } else {
                string str = edt.Text;
                if (str == "")
                    str = "0" + Java.Text.DecimalFormatSymbols.GetInstance (Java.Util.Locale.Default).DecimalSeparator + "00";
                else {
                    str = float.Parse ("0" + str).ToString ("N2");
                }
                edt.Text = str;
            }
        }

        bool validateExpenseDetails()
        {
            BO_Expense_Category cat = BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString()) [FindViewById<Spinner> (Resource.Id.expcat).SelectedItemPosition];
            int resouceid = 0;
            // Only the first failed check is reported, in this order: reference, then a non-zero
            // gross for non-fuel categories, then mileage and litres for fuel categories. For
            // example, a fuel item with a reference and empty mileage gets Expense_req_miles, and
            // its gross is never checked.
            if (FindViewById<EditText> (Resource.Id.expref).Text == "")
                resouceid = Resource.String.Expense_require_ref;
            else if ((FindViewById<EditText> (Resource.Id.other).Text == "" ? 0 : double.Parse ("0" + FindViewById<EditText> (Resource.Id.other).Text)) == 0 && !cat.IsFuel)
                resouceid = Resource.String.Expense_require_amount;
            else if (cat.IsFuel && FindViewById<EditText> (Resource.Id.expmile).Text == "")
                resouceid = Resource.String.Expense_req_miles;
            else if (cat.IsFuel && FindViewById<EditText> (Resource.Id.explit).Text == "")
                    resouceid = Resource.String.Expense_req_lit;
            
            // A failed check shows a warning whose OK button only closes it, and returns false so
            // the caller doesn't save.
            if (resouceid != 0) {
                var builder = new Android.App.AlertDialog.Builder (this);
                builder.SetTitle (Resource.String.Warning);
                builder.SetIcon (Android.Resource.Drawable.IcDialogAlert);
                builder.SetMessage (resouceid);
                builder.SetPositiveButton (Resource.String.OK, (Bsender, Be) => {
                    return;
                });
                builder.Show ();
                return false;
            } 
            return true;
        }
        void HandleOnBtPressedMenu ()
        {
            BO_Expense_Category cat = BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString()) [FindViewById<Spinner> (Resource.Id.expcat).SelectedItemPosition];
            // Fills the item the same way as HandleClick2, but only after validation. A photo is
            // optional here, and it uses Save() and goes back to the list.
            if (validateExpenseDetails()) {
                BO_Expense_Item exp = null;
                if (Expense_ID == 0) {
                    exp = new BO_Expense_Item ();
                } else {
                    exp = BO_Expense_Item.GetByID (Expense_ID);
                }
                if (DT.Year > 2000)
                    exp.CreateDate = DT.ToUniversalTime ();
                exp.EXP_TYPE = cat.BO_ID;
                if (cat.IsFuel) {
                    int nb = 0;
                    double lit = 0;
                    if (int.TryParse (FindViewById<TextView> (Resource.Id.expmile).Text, out nb)) {
                        exp.Mileage = nb;
                    }
                    if (double.TryParse (FindViewById<TextView> (Resource.Id.explit).Text, out lit)) {
                        exp.NBLitre = lit;
                    }
                }
                exp.REF = FindViewById<TextView> (Resource.Id.expref).Text;
                exp.AMOUNTHT = FindViewById<TextView> (Resource.Id.sHT).Text == "" ? 0 : double.Parse ("0" + FindViewById<TextView> (Resource.Id.sHT).Text);
                exp.VATPERCENT = FindViewById<TextView> (Resource.Id.vat).Text == "" ? 0 : double.Parse ("0" + FindViewById<TextView> (Resource.Id.vat).Text);
                exp.AMOUNTTTC = FindViewById<TextView> (Resource.Id.other).Text == "" ? 0 : double.Parse ("0" + FindViewById<TextView> (Resource.Id.other).Text);
                exp.CURRENCY = FindViewById<Spinner> (Resource.Id.expcur).SelectedItem.ToString ();

                if (Util._file != null && System.IO.File.Exists (Util._file.Path)) {
                    exp.PICTUREFILE = Util._file.Path;
                    StreamReader sr = new StreamReader (Util._file.Path);
                    byte[] bytes = new byte[sr.BaseStream.Length];
                    sr.BaseStream.Read (bytes, 0, bytes.Length);
                    exp.PICTURE = bytes;
                    sr.Dispose ();
                }
                exp.Save ();

                // Pic false means a later OnStop treats this as leaving the screen.
                Pic = false;

                Intent intent = new Intent ();
                intent.SetClass (this, typeof(Expense_LIST));

                StartActivity (intent);

                this.Finish ();
            }
        }
        void HandleOnMenuBtClick ()
        {
            // Leaves for the list without saving any edits.
            Pic = false;
            Intent intent = new Intent ();
            intent.SetClass (this, typeof(Expense_LIST));
            StartActivity (intent);

            this.Finish ();
        }
        protected override void OnStop()
        {
            PowerManager pm = PowerManager.FromContext (this);
            base.OnStop ();
            // Finish is called only when the stop isn't for the camera, the screen is on, and the
            // activity is already finishing.
            if (!Pic && pm.IsScreenOn && IsFinishing) {
                Finish ();
            }
        }
        void Click1(object sender, EventArgs e)
        {
            // Toggle is only called when the expbt button was found in the layout.
            if (BT != null)
                Toggle ();
            Intent intent = new Intent ();
            intent.SetClass (this, typeof(Expense_LIST));

            StartActivity (intent);

            this.Finish ();
        }
        void Click7(object sender, EventArgs e)
        {
            if (BT != null)
                Toggle ();

        }

        void MENU_CLICK(object sender, EventArgs e)
        {
            this.ShowMenu ();
        }
        void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            Toggle ();
        }

        void LoadData()
        {
            // The category row stays hidden until the group's OnItemSelected makes it visible.
            FindViewById<LinearLayout> (Resource.Id.expdetcat).Visibility= ViewStates.Gone;
            var a = new ArrayAdapter<string> (this, Resource.Layout.SPINNER_SIMPLE, BO_Expense_Category.GetAllGroup ());
            FindViewById<Spinner> (Resource.Id.expgroup).Adapter = a;
            // This activity listens to both spinners, and OnItemSelected tells them apart by these
            // tags.
            FindViewById<Spinner> (Resource.Id.expgroup).Tag =  "CATEGORY";
            FindViewById<Spinner> (Resource.Id.expgroup).OnItemSelectedListener = this;
            FindViewById<Spinner> (Resource.Id.expcat).Tag = "SUBCATEGORY";
            FindViewById<EditText>(Resource.Id.other).InputType=InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
            FindViewById<EditText>(Resource.Id.vat).InputType=InputTypes.ClassNumber | InputTypes.NumberFlagDecimal ;
            FindViewById<EditText>(Resource.Id.sHT).InputType=InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;

            // The literal "0" is what OnItemSelected checks before filling in a category's default
            // net amount.
            FindViewById<EditText>(Resource.Id.other).Text = "0";
            FindViewById<EditText>(Resource.Id.sHT).Text = "0";
            FindViewById<EditText>(Resource.Id.vat).Text= "0";
            FindViewById<EditText>(Resource.Id.expref).InputType=InputTypes.ClassText;
            FindViewById<EditText>(Resource.Id.explit).InputType=InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;

            // For an existing item, the fields, spinners and photo are restored from storage.
            if (Expense_ID != 0) {
                BO_Expense_Item exp = BO_Expense_Item.GetByID (Expense_ID);
                if (BO_Expense_Category.GetByID (exp.EXP_TYPE).IsFuel) {
                    FindViewById<LinearLayout>(Resource.Id.Mileage).Visibility =ViewStates.Visible;
                    FindViewById<LinearLayout>(Resource.Id.Lit).Visibility =ViewStates.Visible;
                    FindViewById<EditText>(Resource.Id.explit).Text=exp.NBLitre.ToString("N2");
                    FindViewById<EditText>(Resource.Id.expmile).Text=exp.Mileage.ToString();
                } else {
                    FindViewById<LinearLayout>(Resource.Id.Mileage).Visibility =ViewStates.Gone;
                    FindViewById<LinearLayout>(Resource.Id.Lit).Visibility =ViewStates.Gone;
                }
                // A ReadOnly category disables all three amount fields.
                if (BO_Expense_Category.GetByID (exp.EXP_TYPE).ReadOnly) {
                    FindViewById<EditText>(Resource.Id.other).Enabled =false;
                    FindViewById<EditText>(Resource.Id.sHT).Enabled =false;
                    FindViewById<EditText>(Resource.Id.vat).Enabled =false;

                }
                else {
                    FindViewById<EditText>(Resource.Id.other).Enabled =true;
                    FindViewById<EditText>(Resource.Id.sHT).Enabled =true;
                    FindViewById<EditText>(Resource.Id.vat).Enabled =true;
                }
                int ik=0;
                foreach (string cur in DD.Keys.ToArray()) {
                    if (cur == exp.CURRENCY) {
                        FindViewById<Spinner> (Resource.Id.expcur).SetSelection (ik);
                        break;
                    }
                    ik++;
                }

                int i = 0,k=0;
                // Selects the item's group, then finds the category's position within that group.
                // Selecting the group makes its OnItemSelected replace the category adapter, so
                // the position is also kept in LastPos for it to apply.
                foreach (string s in BO_Expense_Category.GetAllGroup()) {
                    if (s == BO_Expense_Category.GetByID (exp.EXP_TYPE).GroupName) {
                        FindViewById<Spinner> (Resource.Id.expgroup).SetSelection (i);
                        k = 0;
                        foreach (BO_Expense_Category ec in BO_Expense_Category.GetAllByGroup(s)) {
                            if(ec.BO_ID==exp.EXP_TYPE) {
                                FindViewById<Spinner> (Resource.Id.expcat).SetSelection (k);
                                LastPos=k;
                            }
                            k++;
                        }
                    }
                    i++;
                }
                if (exp.PICTUREFILE != null) {
                    // PICTUREFILE holds the full path of the picture file.
                    Util._file=new Java.IO.File(exp.PICTUREFILE);
                    LoadImage ();
                }

                // These writes happen before the TextChanged handlers are attached below, so the
                // stored amounts aren't recalculated while loading.
                FindViewById<EditText>(Resource.Id.other).Text = exp.AMOUNTTTC.ToString("N2");
                FindViewById<EditText>(Resource.Id.sHT).Text = exp.AMOUNTHT.ToString("N2");
                FindViewById<EditText>(Resource.Id.vat).Text = exp.VATPERCENT.ToString("N2");
                FindViewById<EditText>(Resource.Id.expref).Text = exp.REF;
                // CreateDate is shown in local time. DT is set to it so a re-save passes the Year
                // > 2000 check and keeps that date.
                FindViewById<TextView>(Resource.Id.expdate).Text = exp.CreateDate.ToLocalTime ().ToString ("dd/MM/yyyy HH:mm");
                DT = exp.CreateDate.ToUniversalTime ();
            }
            FindViewById<Spinner> (Resource.Id.expcat).OnItemSelectedListener = this;
            FindViewById<EditText>(Resource.Id.vat).TextChanged+=TextChangeCost;
            FindViewById<EditText>(Resource.Id.sHT).TextChanged+=TextChangeCost;
            FindViewById<EditText>(Resource.Id.other).TextChanged+=TextChangeCostOther;

        }
        /// <summary>
        /// Category position to select after the group spinner refills the category list. 0 means
        /// nothing is pending.
        /// </summary>
        int LastPos=0;
        /// <summary>
        /// False until the first group selection. After that, every group change resets net to "0".
        /// </summary>
        bool IsLoad=false;

        public void TextChangeCost(object sender, EventArgs e)
        {
            // Skipped while TextChangeCostOther is writing net, so the two fields don't keep
            // updating each other.
            if (!INCCHANGEOTHER) {
                INCCHANGE = true;
                // Recalculates the gross total from net and tax rate: net 100, rate 20 gives 100 ×
                // 1.20 = 120.00. A separator and "0" are appended when the text has none, so a
                // whole number such as "100" is parsed as "100" plus separator and "0".
                // A leading "0" lets a number begin with its separator, as in ".5".
                double valht = double.Parse ("0" + (FindViewById<TextView> (Resource.Id.sHT).Text.Contains (DecimalFormatSymbols.GetInstance (Locale.Default).DecimalSeparator) ? FindViewById<TextView> (Resource.Id.sHT).Text : FindViewById<TextView> (Resource.Id.sHT).Text + DecimalFormatSymbols.GetInstance (Locale.Default).DecimalSeparator + "0"));
                double valperc = double.Parse ("0" + (FindViewById<TextView> (Resource.Id.vat).Text.Contains (DecimalFormatSymbols.GetInstance (Locale.Default).DecimalSeparator) ? FindViewById<TextView> (Resource.Id.vat).Text : FindViewById<TextView> (Resource.Id.vat).Text + DecimalFormatSymbols.GetInstance (Locale.Default).DecimalSeparator + "0"));
                // Writing the gross field fires TextChangeCostOther, which sees INCCHANGE and
                // returns.
                FindViewById<EditText> (Resource.Id.other).Text = (valht * (1 + valperc / 100)).ToString ("N2");
                INCCHANGE = false;
            }
        }
        public void TextChangeCostOther(object sender, EventArgs e)
        {
            if (!INCCHANGE) {
                INCCHANGEOTHER = true;
                // Works out net from gross and rate, with the same separator padding: gross 120 at
                // rate 20 gives 120 × 100 / 120 = 100.00.
                double valht = double.Parse ("0" + (FindViewById<TextView> (Resource.Id.other).Text.Contains (DecimalFormatSymbols.GetInstance (Locale.Default).DecimalSeparator) ? FindViewById<TextView> (Resource.Id.other).Text : FindViewById<TextView> (Resource.Id.other).Text + DecimalFormatSymbols.GetInstance (Locale.Default).DecimalSeparator + "0"));
                double valperc = double.Parse ("0" + (FindViewById<TextView> (Resource.Id.vat).Text.Contains (DecimalFormatSymbols.GetInstance (Locale.Default).DecimalSeparator) ? FindViewById<TextView> (Resource.Id.vat).Text : FindViewById<TextView> (Resource.Id.vat).Text + DecimalFormatSymbols.GetInstance (Locale.Default).DecimalSeparator + "0"));
                // Writing net fires TextChangeCost, which sees INCCHANGEOTHER and returns.
                FindViewById<EditText> (Resource.Id.sHT).Text = (valht * 100 / (100 + valperc)).ToString ("N2");
                INCCHANGEOTHER = false;
            }
        }
        public void OnItemSelected (AdapterView parent, View view, int position, long id)
        {
            // Makes net typeable again, which undoes InputTypes.Null left by a ReadOnly category.
            FindViewById<EditText> (Resource.Id.sHT).InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;

            if ((string)((Spinner)parent).Tag == "CATEGORY") {
                // The first group selection (on load, or after a turn) keeps the net amount. Later
                // group changes clear it to "0" so the new category's default can apply.
                if(IsLoad)
                {
                    FindViewById<EditText> (Resource.Id.sHT).Text = "0";
                }
                IsLoad = true;
                // GetAllGroup is the same list the group spinner was built from, so position picks
                // the same group.
                var a = new ArrayAdapter (this, Resource.Layout.SPINNER_SIMPLE, BO_Expense_Category.GetAllByGroup (BO_Expense_Category.GetAllGroup()[position]));
                FindViewById<Spinner> (Resource.Id.expcat).Adapter = a;
                // Applies a pending category position once, then clears it.
                if(LastPos!=0)
                {
                FindViewById<Spinner> (Resource.Id.expcat).SetSelection (LastPos);
                    LastPos=0;
                }
                FindViewById<LinearLayout> (Resource.Id.expdetcat).Visibility = ViewStates.Visible;
                return;
            }

            // Each category selection sets its default tax rate. Writing the rate fires
            // TextChangeCost and recomputes gross.
            var b = BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString()) [position].VAT;
            FindViewById<EditText> (Resource.Id.vat).Text = b.ToString("N2");
            if (BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString()) [position].DefaultValue > 0) {
                // Only the literal "0" counts as empty, so a typed or formatted "0.00" isn't
                // replaced. For example, a default of 15 with rate 20 fills net with 15.00 and
                // gross becomes 18.00.
                if (FindViewById<EditText> (Resource.Id.sHT).Text == "0") {
                    FindViewById<EditText> (Resource.Id.sHT).Text = BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString()) [position].DefaultValue.ToString ("N2");
                }
                // A read-only category with a default value blocks typing in net.
                if (BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString()) [position].ReadOnly) {
                    FindViewById<EditText> (Resource.Id.sHT).InputType = InputTypes.Null;
                }
            }
            if (BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString()) [position].IsFuel) {
                FindViewById<LinearLayout>(Resource.Id.Mileage).Visibility =ViewStates.Visible;
                FindViewById<LinearLayout>(Resource.Id.Lit).Visibility =ViewStates.Visible;
            } else {
                FindViewById<LinearLayout>(Resource.Id.Mileage).Visibility =ViewStates.Gone;
                FindViewById<LinearLayout>(Resource.Id.Lit).Visibility =ViewStates.Gone;
            }
            // When the selected category is the item's saved one, the stored rate replaces the
            // category default.
            if (Expense_ID != 0) {
                BO_Expense_Item exp = BO_Expense_Item.GetByID (Expense_ID);
                if(BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString()) [position].BO_ID == exp.EXP_TYPE)
                    FindViewById<EditText> (Resource.Id.vat).Text = exp.VATPERCENT.ToString("N2");
            }
            if (BO_Expense_Category.GetAllByGroup (FindViewById<Spinner> (Resource.Id.expgroup).SelectedItem.ToString()) [position].ReadOnly) {
                FindViewById<EditText>(Resource.Id.other).Enabled =false;
                FindViewById<EditText>(Resource.Id.sHT).Enabled =false;
                FindViewById<EditText>(Resource.Id.vat).Enabled =false;

            }
            else {
                FindViewById<EditText>(Resource.Id.other).Enabled =true;
                FindViewById<EditText>(Resource.Id.sHT).Enabled =true;
                FindViewById<EditText>(Resource.Id.vat).Enabled =true;
            }
        }
        /// <summary>
        /// Nothing to do when neither spinner has a selection.
        /// </summary>
        public void OnNothingSelected (AdapterView parent)
        {
        }
    }
}
