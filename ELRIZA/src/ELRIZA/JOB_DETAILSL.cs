/*
 * Shows one job's detail screen and moves the job through its workflow from button presses. Load
 * inflates the layout, picks the menu variant and wires handlers. LoadData reloads the job by
 * JOB_ID and refreshes labels, the status icon, photos, attachments, the attendant button and the
 * contact list; LoadMenu decides which action buttons carry a label for the current status.
 * Handlers change and save the job, often queue an outbox message, then call LoadData again or
 * start another activity and finish this one. Photos are kept as a '|' separated path list on the
 * job, and the Pic flag, read in OnStop, is set before outside apps are opened.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using ELRIZA.MVC.BO;
using Java.IO;
using Android.Provider;
using Android.Net;
using Newtonsoft.Json;
using Android.Webkit;
using Android.Runtime;
using System.Net;
using System.IO;
using System.Linq;
using ELRIZA.MVC;


namespace ELRIZA
{
    /// <summary>
    /// Orientation and screen size changes don't recreate the activity; OnConfigurationChanged is
    /// called instead and runs Load again.
    /// </summary>
    [Activity(Label = "JOB_DETAILSL",ConfigurationChanges=Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class JOB_DETAILSL : MENU
    {
        ImageButton BT;
        /// <summary>
        /// Local job id from the "JOB" intent extra, 0 when absent; every reload of J goes through
        /// this id.
        /// </summary>
        private int JOB_ID;
        /// <summary>
        /// Spinner shown by HandleClick2 while job history loads; HandleOnDataReady cancels it when
        /// the data arrives.
        /// </summary>
        ProgressDialog dialog;
        /// <summary>
        /// Picture folder set by CreateDirectoryForPictures; TakeAPicture builds its output file
        /// inside it, so that call must come first.
        /// </summary>
        private Java.IO.File _dir;
        /// <summary>
        /// Set true before the camera, phone, navigation or document viewer is opened, and false
        /// before most moves to other screens of the app; OnStop acts only when it is false.
        /// </summary>
        private bool Pic = true;
        /// <summary>
        /// Full path of the photo on display, or empty when none; its file name ends in
        /// _&lt;number&gt;.jpg, and the browsing and label code parses that number.
        /// </summary>
        private string CurFile = "";
        public JOB_DETAILSL()
        {
        }
        /// <summary>
        /// Current job; handlers reload it by JOB_ID before most changes so they work on the stored
        /// copy rather than a stale one.
        /// </summary>
        BO_Job J;

        List<string> GROUPSTYPE = new List<string>();

        /// <summary>
        /// Attachments in the same order as the rows of listView1, so HandleItemClick indexes it by
        /// row position.
        /// </summary>
        List<BO_Attach> LIAT;
        Attach_adaptor AttachAdaptater;
        /// <summary>
        /// Decoded photo shown on BT_ADD; HandleClick1 opens the photo editor when it is set and
        /// starts the camera when it is null.
        /// </summary>
        Bitmap bmp;
        BitmapDrawable bmp1;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Cleared so no photo file left from an earlier screen is shown here; LoadData sets it
            // again when this job has images.
            Util._file = null;
            Load();
			// Load has already run by the time this check is made; without a current user the
			// screen is replaced by MAIN_SCREEN and closed.
			if (BO_User.GetCurrent().IsCurrent == false)
			{
				var intent = new Intent();
				intent.SetClass(this, typeof(MAIN_SCREEN));
				StartActivity(intent);
				Finish();
			}
        }



        /// <summary>
        /// Builds the screen; it runs from OnCreate and again from OnConfigurationChanged, so
        /// subscriptions to the base class events are removed before being added, keeping one
        /// handler each.
        /// </summary>
        private void  Load()
        {

			// Removed first so a second Load doesn't leave the function key handler subscribed
			// twice; it is added back only in the split-menu layout.
			OnKeyDownF -= HandleOnKeyDownF; 
			// The job layout is inflated and added into the containerBody switcher of the base
			// layout.
			var Context = View.Inflate(this, Resource.Layout.JOB_DETAILS, null);
            var view = (ViewGroup)FindViewById<ViewSwitcher> (Resource.Id.containerBody);
			view.AddView(Context);
			SlidingMenu.IsSlidingEnabled = false;
			BT = FindViewById<ImageButton>(Resource.Id.imageView1);
            // Falls back to 0 when the extra is missing; GetByID is then asked for id 0.
            JOB_ID = Intent.GetIntExtra("JOB", 0);
            J = BO_Job.GetByID(JOB_ID);
			// Layouts without a containerMenu get two menu panels and function key shortcuts; the
			// others get one combined panel. Attendant jobs use their own menu layouts in both
			// cases.
			if (FindViewById<ViewSwitcher>(Resource.Id.containerMenu)  == null)
            {
				
				if (J.IsAttendant == false)
				{
					LoadMenuContext1(Resource.Layout.menu_btn);
					LoadMenuContext2(Resource.Layout.menu_btn1);
				}
				else
				{
					LoadMenuContext1(Resource.Layout.menu_btn3);
					LoadMenuContext2(Resource.Layout.menu_btn4);
				}
				OnKeyDownF += HandleOnKeyDownF;
				
            }
			else
			{
				if (J.IsAttendant == false)
				{

					LoadMenuContext(Resource.Layout.menu_btn2);
				}
				else
				{
					LoadMenuContext(Resource.Layout.menu_btn5);

				}
			}
            // Views are filled before handlers are attached; the attendant button bt1 and the menu
            // labels are set inside LoadData.
            LoadData(); 


            // Non-attendant jobs get the full set of action buttons; attendant jobs only get back,
            // navigation and the start/stop button bt1.
            if (J.IsAttendant == false)
            {
                // Button ids don't match their actions; the handler named on each line is what
                // runs, and HandleOnKeyDownF reaches the same handlers through these ids.
                FindViewById<Button>(Resource.Id.BT_ETA).Click += ClickBack;
                FindViewById<Button>(Resource.Id.BT_DETAILS).Click += ClickPicture;
                FindViewById<Button>(Resource.Id.BT_START).Click += ClickStatusBT;
                FindViewById<Button>(Resource.Id.BT_CONFIG).Click += ClickSuspend;
                FindViewById<Button>(Resource.Id.BT_CALENDAR).Click += ClickResult;
                FindViewById<Button>(Resource.Id.BT_REFUSE).Click += ClickWorkSheet;
                FindViewById<Button>(Resource.Id.BT_ITEM).Click += ClickNav;
                FindViewById<Button>(Resource.Id.BT_RIGHT).Click += ClickImageR;
                FindViewById<Button>(Resource.Id.BT_LEFT).Click += ClickImageL;
                FindViewById<Button>(Resource.Id.BT_PUSH).Click += ClickPhone;
                FindViewById<Button>(Resource.Id.BT_SPEND).Click += ClickJobType;
                FindViewById<Button>(Resource.Id.BT_UPDATE).Click += HandleClick;
                FindViewById<Button>(Resource.Id.BT_WEATHER).Click += HandleClick2;
                FindViewById<Button>(Resource.Id.BT_NEW_JOB).Click += CreateJob;
                FindViewById<Button>(Resource.Id.BT_RESCHEDULE).Click += ContactEditHadle;
                SetMainButtonImage(Resource.Drawable.menu2);
                // Removed then added so repeated Load calls keep a single subscription.
                OnMenuBtClick -= HandleOnMenuBtClick;
                OnMenuBtClick +=	HandleOnMenuBtClick;
                FindViewById<TextView>(Resource.Id.menu_title).SetText(Resource.String.JOB_DETAIL_LOCATION);

                J = BO_Job.GetByID(JOB_ID);
                var btPic = FindViewById<Button>(Resource.Id.BT_ADD);
                btPic.Click += HandleClick1;
                // With NOASSET, BT_UPDATE loses its text and icon; HandleClick checks for empty
                // text, so the button then does nothing.
                if (BO_User.GetCurrent().NOASSET == true)
                {
                    FindViewById<Button>(Resource.Id.BT_UPDATE).Text = "";
                    FindViewById<Button>(Resource.Id.BT_UPDATE).SetCompoundDrawables(null, null, null, null);

                }

                // Row taps open the attachment at the same position in LIAT.
                FindViewById<ListView>(Resource.Id.listView1).ItemClick += HandleItemClick;
            }
            else
            {
                FindViewById<Button>(Resource.Id.BT_ETA).Click += ClickBack;
                FindViewById<Button>(Resource.Id.BT_ITEM).Click += ClickNav;
                FindViewById<Button>(Resource.Id.bt1).Click += ClickAssistStart;
            }

        }
        /// <summary>
        /// Start/stop for an attendant job. Status below 4 records a start now in UTC and moves to
        /// 4; any other status records an end now with the saved start and moves to 6. Example:
        /// status 0, press gives status 4 with JobStart set; press again gives status 6 with
        /// FinishDate set.
        /// </summary>
        private void  ClickAssistStart(object sender ,EventArgs e)
        {
            BO_JOB_STATUS_ASSIST BJ = new BO_JOB_STATUS_ASSIST ();
            if (J.JobStatus < 4)
            {
                BJ._ID = J.JobId;
                BJ._START = System.DateTime.Now.ToUniversalTime();
                J.JobStatus = 4;
                J.JobStart = BJ._START.Value;
            }
            else
            {
                BJ._ID = J.JobId;
                BJ._START = J.JobStart;
                BJ._END = System.DateTime.Now.ToUniversalTime();
                J.JobStatus = 6;
                J.FinishDate  = BJ._END.Value;
            }
            // The job is saved before the JOBASSISTTIME message is queued, so the local job holds
            // the same times that are serialized into the outbox JSON.
            J.Save();
            new BO_Outbox { MessageType = "JOBASSISTTIME", JSON = Newtonsoft.Json.JsonConvert.SerializeObject(BJ) }.Save();
            // Refreshes bt1: status below 4 shows start, 4 shows stop, above 4 leaves it blank.
            LoadData();
        }
        /// <summary>
        /// Opens CONTACT_NEW_JOB for this job's contact. When no contact with the job's contact id
        /// is stored, one is built from the contact fields copied on the job and saved first, so
        /// the next screen can load it by its local ID.
        /// </summary>
        void CreateJob(object sender, EventArgs e)
        {
            var nextAdressIntent = new Intent();

            BO_CONTACT BC = BO_CONTACT.GetByBOID(J.JobContactId);
            if (BC == null)
            {
                BC = new BO_CONTACT();
                BC.ContactId = J.JobContactId;
                BC.ContactName = J.JobContact_ContactName;
                BC.ContactStreet = J.JobContact_ContactStreet;
                BC.ContactPostCode = J.JobContact_ContactPostCode;
                BC.ContactTown = J.JobContact_ContactTown;
                BC.ContactPerson= J.JobContact_ContactPerson;
                // Coordinates are copied only when the job has them.
                if (J.JobContact_ContactCenter_Latitude.HasValue)
                    BC.ContactCenter_Latitude = J.JobContact_ContactCenter_Latitude.Value;
                if (J.JobContact_ContactCenter_Longitude.HasValue)
                    BC.ContactCenter_Longitude = J.JobContact_ContactCenter_Longitude.Value;
                // E-mail is set empty; the other fields come from the job's copied contact values.
                BC.ContactEmail = "";
                BC.ContactPhone  = J.JobContact_ContactPhone ;

                BC.Save();
            }
            nextAdressIntent.SetClass(this, typeof(CONTACT_NEW_JOB));
            // BC.ID is read after Save for a newly built contact.
            nextAdressIntent.PutExtra("CONTACT", BC.ID);
            // FILTER is passed on unchanged, as in the other moves from this screen.
            nextAdressIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
            StartActivity(nextAdressIntent);
            Finish();
        }
        /// <summary>
        /// Shows job type names in a dialog; ListClicked applies the chosen one.
        /// </summary>
        void ClickJobType(object sender, EventArgs e)
        {

			HideContextMenu();
			Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.JOB_DETAIL_ALERT_JOB_SUSPEND);
            builder.SetIcon(Android.Resource.Drawable.IcInputGet);
            // Item positions here must match those of GetAllNameFullAll, which ListClicked indexes
            // with the same position.
            builder.SetItems(BO_JobTYpe.GetAllNameFull().ToArray(), ListClicked);
            builder.Create();
            builder.Show();
        }
        /// <summary>
        /// Applies the chosen job type to a freshly loaded job: label, id, worksheet list and
        /// result sets are copied from the type, then the job is saved and a JOBEDIT message with
        /// the job id and new type id is queued.
        /// </summary>
        void ListClicked(object sender, DialogClickEventArgs e)
        {
            J = BO_Job.GetByID(JOB_ID);
            // e.Which is the tapped row of the dialog list built from GetAllNameFull.
            BO_JobTYpe jt = BO_JobTYpe.GetAllNameFullAll().ToArray()[e.Which];
            J.JobType = jt.LABEL;
            J.JobTypeId = jt.BO_ID;
            J.JobWorksheet = jt.WS;

            J.JobResultsNeg = jt.JobResNOK;
            J.JobResultsPos = jt.JobResOK;
            // Plain string concatenation of positives then negatives, e.g. "A" and "B" give "AB";
            // any separator must already be in the type's strings.
            J.JobResults = jt.JobResOK + jt.JobResNOK;

            J.Save();

            // Stored worksheet answers for the job are deleted because the new type may carry a
            // different worksheet list.
            BO_WorkSheetReponse.DeleteBO_WorksheetQuestion(J.JobId);

            BO_JOBEDIT BJ = new BO_JOBEDIT();
            BJ._ID = J.JobId;
            BJ._TYPE_ID = jt.BO_ID;
            new BO_Outbox {MessageType = "JOBEDIT", JSON = JsonConvert.SerializeObject(BJ) }.Save();
            LoadData();
        }
        /// <summary>
        /// Opens CONTACT_EDIT for the job, passing its local ID and the incoming FILTER, and closes
        /// this screen.
        /// </summary>
        void ContactEditHadle(object sender, EventArgs e)
        {
            Pic = false;
			HideContextMenu();
			var nextAdressIntent = new Intent();
            nextAdressIntent.SetClass(this, typeof(CONTACT_EDIT));
            nextAdressIntent.PutExtra("JOB", J.ID);
            nextAdressIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
            StartActivity(nextAdressIntent);
            Finish();
        }
        /// <summary>
        /// Opens the tapped attachment. The file is downloaded once into the public Pictures
        /// directory, then shown through an ACTION_VIEW intent with a MIME type taken from its
        /// extension.
        /// </summary>
        void HandleItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            try
            {
                Pic = true;
                BO_Attach BOA = LIAT[(int)e.Position];
                System.Uri uri = new System.Uri(BOA.Url);

                System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uri);
                req.Method = "GET";

                // File name is BO_ID followed by the attachment name with '/' removed; BO_ID 12
                // and name "a/b.pdf" give <Pictures>/12ab.pdf.
                string path = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).Path  + "/" + BOA.BO_ID + BOA.Name.Replace("/","");
                // An existing file is reused, so each attachment is fetched only on its first tap.
                if (System.IO.File.Exists(path))
                {
                }
                else
                {
                    FileStream fs = new FileStream(path, FileMode.OpenOrCreate);
                    HttpWebResponse response = (HttpWebResponse)req.GetResponse();


                    using (System.IO.StreamReader rdr = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        byte[] buffer = new byte[1024];

                        int size;
                        int bytesRead = 0;

                        // Copies the response in 1024-byte blocks until Read returns 0.
                        while ((size = rdr.BaseStream.Read(buffer, 0, 1024)) > 0)
                        {
                            fs.Write(buffer, 0, size);
                            bytesRead += size;

                        }
                    }

                    fs.Close();
                }
                Java.IO.File file = new Java.IO.File(path);
                string fileExtenstion = "";
                // Walks the name from its end back to the last '.', building the extension:
                // "scan.jpeg" gives "jpeg", and a name with no '.' becomes its own extension.
                for (int i = BOA.Name.Length; i > 0; i--)
                {
                    if (BOA.Name.ToCharArray()[i - 1] == '.')
                        break;
                    fileExtenstion = BOA.Name.ToCharArray()[i - 1] + fileExtenstion;
                }
                // Extensions longer than three letters are treated as PDF, so "jpeg" or "docx"
                // open with the PDF MIME type.
                if (fileExtenstion.Length > 3)
                {
                    fileExtenstion = "pdf";
                }
                string mimeType = Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(fileExtenstion);
                Android.Content.Intent targetShareIntents = new Android.Content.Intent(Intent.ActionView);
                targetShareIntents.SetDataAndType(Android.Net.Uri.FromFile(file), mimeType);

                Intent.CreateChooser(targetShareIntents, "Open File");

                // A failure to start a viewer, such as when no app handles the type, is ignored
                // and nothing is shown.
                try
                {
                    StartActivity(targetShareIntents);
                }

                catch (Exception e2)
                {
                }
            }
            catch (Exception e2)
            {
                // Any failure of the download or set-up lands here: the file, possibly partly
                // written, is deleted so the next tap downloads it again, and ERROR_DOCUMENT is
                // shown.
                BO_Attach AT = LIAT[(int)e.Position];
                string path = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).Path + "/" + AT.BO_ID + AT.Name.Replace("/", "");
                if (System.IO.File.Exists(path) == true)
                {
                    System.IO.File.Delete(path);
                }
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                builder.SetTitle(Android.Resource.String.DialogAlertTitle);
                builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                builder.SetMessage(Resource.String.ERROR_DOCUMENT);
                builder.SetPositiveButton(Resource.String.yes, (sender2, e1) => { return; });
                builder.Show();
            }
        }
        /// <summary>
        /// Completion callback of the history load started by HandleClick2. It unsubscribes from
        /// the static event first, so it runs once per request and the event stops referring to
        /// this activity.
        /// </summary>
        void HandleOnDataReady()
        {


            BO_JOBHISTORY.OnDataReady -= HandleOnDataReady;

            // Dialog and activity calls are posted to the UI thread, where they must run.
            RunOnUiThread(() =>
            {

                if (dialog != null)
                {
                    dialog.Cancel();
                }
                Pic = false;
                HideContextMenu();

                var nextAdressIntent = new Intent();
                nextAdressIntent.SetClass(this, typeof(JOB_HISTORY));
                // The job's local id is passed under the "CONTACT" key.
                nextAdressIntent.PutExtra("CONTACT", JOB_ID);
                StartActivity(nextAdressIntent);
                Finish();
            }
            );
        }

        /// <summary>
        /// Starts loading the job history for the job's contact behind a spinner; the subscription
        /// is made before GetAll so a reply arriving during the call still reaches
        /// HandleOnDataReady.
        /// </summary>
        void HandleClick2(object sender, EventArgs e)
        {
            dialog = new ProgressDialog(this);
            dialog.SetTitle("Verifying..");
            dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            dialog.Show();
            BO_JOBHISTORY.OnDataReady += HandleOnDataReady;
            BO_JOBHISTORY.GetAll(J.JobContactId,0, this);
        }

       

        /// <summary>
        /// Maps function keys to action buttons: F1 back, F2 suspend, F3 worksheet, F4 navigation,
        /// F5 history, F7 status, F8 result, F9 stock, F10 picture; F6 and other keys do nothing.
        /// PerformClick runs the button's click handler, so the same empty-label checks apply as
        /// for a tap.
        /// </summary>
        void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    
                    FindViewById<Button>(Resource.Id.BT_ETA).PerformClick();
                    break;
                case Keycode.F2:
                    
					FindViewById<Button>(Resource.Id.BT_CONFIG).PerformClick();
                    break;
                case Keycode.F3:

					FindViewById<Button>(Resource.Id.BT_REFUSE).PerformClick();
					break;
				case Keycode.F4:
                    
					FindViewById<Button>(Resource.Id.BT_ITEM).PerformClick();
                    break;
                case Keycode.F5:
                    
					FindViewById<Button>(Resource.Id.BT_WEATHER).PerformClick();
                    break;
				case Keycode.F7:

					FindViewById<Button>(Resource.Id.BT_START).PerformClick();
					break;				
				case Keycode.F8:

					FindViewById<Button>(Resource.Id.BT_CALENDAR).PerformClick();
					break;				
				case Keycode.F9:

					FindViewById<Button>(Resource.Id.BT_UPDATE).PerformClick();
					break;
				case Keycode.F10:

					FindViewById<Button>(Resource.Id.BT_DETAILS).PerformClick();
					break;
				
            }
        }
        void HandleOnBtPressedMenu()
        { }
		/// <summary>
		/// Runs because the activity attribute takes orientation and screen size changes itself;
		/// Load inflates the layout again and reattaches handlers.
		/// </summary>
		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
            Load();
		}
        /// <summary>
        /// With a photo shown, opens JOB_PICTURE_EDIT for CurFile and releases the bitmap; without
        /// one, starts the camera. Pic is true only on the camera path, so OnStop leaves the screen
        /// alone while the camera is open.
        /// </summary>
        void HandleClick1(object sender, System.EventArgs e)
        {
            Pic = false;
            if (bmp != null)
            {
                var nextPictureIntent = new Intent();
                nextPictureIntent.SetClass(this, typeof(JOB_PICTURE_EDIT));
                nextPictureIntent.PutExtra("PICTURE", CurFile);
                nextPictureIntent.PutExtra("JOB", J.ID);
                StartActivity(nextPictureIntent);
                Finish();
                // Both bitmap objects are released once the editor has been started; this screen
                // is finishing and doesn't draw them again.
                bmp.Recycle();
                bmp1.Dispose();
            }
            else
            {
                Pic = true;
                if (IsThereAnAppToTakePictures())
                {
                    // The camera is started only when a camera app is found.
                    CreateDirectoryForPictures();
                    TakeAPicture();
                }
            }
        }        
        /// <summary>
        /// Menu button returns to JOB_LISTL with the same FILTER.
        /// </summary>
        void HandleOnMenuBtClick()
        {
            Pic = false;
            HideContextMenu();
            var nextAdressIntent = new Intent();
            nextAdressIntent.SetClass(this, typeof(JOB_LISTL));
            nextAdressIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
            StartActivity(nextAdressIntent);
            Finish();
        }
        /// <summary>
        /// Opens STOCK_LIST for the job unless BT_UPDATE has empty text, which is how NOASSET
        /// disables it.
        /// </summary>
        void HandleClick(object sender, System.EventArgs e)
        {
            Pic = false;
            if (FindViewById<Button>(Resource.Id.BT_UPDATE).Text!="")
            { 
            Intent nextpage = new Intent();
            nextpage.SetClass(this, typeof(STOCK_LIST));
            nextpage.PutExtra("JOB", JOB_ID);
                // FILTER is sent here as an empty string, not the int passed on by the other
                // moves.
                nextpage.PutExtra("FILTER", "");
            StartActivity(nextpage);
            Finish();
            }
        }      
        /// <summary>
        /// Finish is called only when no outside app is being opened (Pic false), the screen is on
        /// and the activity is already finishing.
        /// </summary>
        protected override void OnStop()
        {
			PowerManager pm = PowerManager.FromContext(this);
            base.OnStop();
			if (Pic == false && pm.IsScreenOn == true)
            {
				if (IsFinishing)
				{
					Finish();
				}
            }
        }
              

        /// <summary>
        /// Acts only when LoadMenu gave BT_CONFIG a label, which happens in the LOADING state for
        /// job types that allow suspend. A job at status 4 is then set to SUSPEND and the screen
        /// refreshed.
        /// </summary>
        void ClickSuspend(object sender, System.EventArgs e)
        {
            if (((TextView)sender).Text != "")
            {
			HideContextMenu();
			if (J.JobStatus == 4)
                {
                    J.SetStatus( BO_JOB_JobStatus.SUSPEND);
                    LoadData();
                }
            }
        }
        /// <summary>
        /// Shows the next photo, wrapping from the last to the first. JobImages starts with an
        /// empty entry, so photo n sits at index n and the entry count is photos + 1. The number is
        /// parsed from the third '_' part of CurFile, which holds only when no earlier part of the
        /// path has an '_'. Example: 3 photos, total 4; on photo 3 the test 3 &lt; 3 fails and
        /// photo 1 is shown; on photo 2, photo 3 is.
        /// </summary>
        void ClickImageR(object sender, System.EventArgs e)
        {
            if (CurFile != "")
            {
                int i = Int32.Parse(CurFile.Split('_')[2].Replace(".jpg", ""));
                int total = J.JobImages.Split('|').Count();
                if (i < total - 1)
                    CurFile = J.JobImages.Split('|')[i + 1];
                else
                    CurFile = J.JobImages.Split('|')[1];
                LoadImage();
            }
        }
        /// <summary>
        /// Shows the previous photo; from photo 1 it wraps to the last index, total - 1. Example: 3
        /// photos, on photo 1 index 3 is shown; on photo 3, index 2.
        /// </summary>
        void ClickImageL(object sender, System.EventArgs e)
        {
            if (CurFile != "")
            {
                int i = Int32.Parse(CurFile.Split('_')[2].Replace(".jpg", ""));
                int total = J.JobImages.Split('|').Count();
                if (i == 1)
                    CurFile = J.JobImages.Split('|')[J.JobImages.Split('|').Count() - 1];
                else
                    CurFile = J.JobImages.Split('|')[i - 1];
                LoadImage();
            }

        }
        /// <summary>
        /// Starts the camera only when some app can take pictures; nothing happens otherwise.
        /// </summary>
        void ClickPicture(object sender, System.EventArgs e)
        {


            Pic = true;
			HideContextMenu();
			if (IsThereAnAppToTakePictures())
            {
                CreateDirectoryForPictures();
                TakeAPicture();
            }


        }
        void MENU_CLICK(object sender, System.EventArgs e)
        {
            base.ShowMenu();
        }
        void MENU_CLICK_CLOSE(object sender, System.EventArgs e)
        {
            base.Toggle();
        }
        /// <summary>
        /// With exactly one contact in the job's contact list, HandleOnCLickWorkItem asks about
        /// driving to it. Otherwise navigation goes straight to the job's own contact coordinates
        /// through the first option found among installed apps.
        /// </summary>
        void ClickNav(object sender, System.EventArgs e)
        {


            if (BO_CONTACT.GetForJobList(J.JobId, -10).Count == 1)
            {
                HandleOnCLickWorkItem(BO_CONTACT.GetForJobList(J.JobId, -10)[0]);
                return;
            }

			HideContextMenu();


			bool stok = false;
            bool copilot1 = false;
            Pic = true;

            // Installed packages decide the target: the navigation SDK when its package is
            // present, else the truck app's URI scheme, else a web maps route from the current GPS
            // fix.
            var pinfo1 = PackageManager.GetInstalledPackages(PackageInfoFlags.Activities);
            foreach (var pi in pinfo1)
            {
                if (pi.PackageName == "com.sygic.truck")
                {
                    stok = true;
                    Pic = true;
                }
                // This package is matched with Contains, so any package whose name includes it
                // counts.
                if (pi.PackageName.Contains ("com.alk.copilot")   )
                {
                    var name1 = pi.ApplicationInfo.ClassName;
                    var activities = pi.Activities.ToList();

                    foreach (var ai in activities)
                    {
                        var name = ai.Name;
                    }
                    copilot1 = true;
                    Pic = true;
                }
            }

            if (copilot1)
            {
                // Arguments are passed longitude first, then latitude.
                com.alk.sdk.Copilot.StartNav(this, (Double)J.JobContact_ContactCenter_Longitude, (Double)J.JobContact_ContactCenter_Latitude);
            }
            else
            {
                if (stok)
                {
                    // ToString then replacing ',' with '.' keeps a culture with a decimal comma
                    // from writing 4,35 instead of 4.35; this URI puts longitude before latitude.
                    this.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(string.Format("com.sygic.aura://coordinate|{0}|{1}|Drive", J.JobContact_ContactCenter_Longitude.ToString().Replace(",", "."), J.JobContact_ContactCenter_Latitude.ToString().Replace(",", ".")))));
                }
            
                else
                {

                    // The maps URL takes start and destination as latitude,longitude pairs; the
                    // start is the last position held by GpsHelper.
                    this.StartActivity(new Intent(Intent.ActionView,
                        Android.Net.Uri.Parse(string.Format("http://maps.google.com/maps?saddr={0},{1}&daddr={2},{3}", GpsHelper.CurLatitude.ToString().Replace(",", "."), GpsHelper.CurLongitude.ToString().Replace(",", "."), J.JobContact_ContactCenter_Latitude.ToString().Replace(",", "."), J.JobContact_ContactCenter_Longitude.ToString().Replace(",", ".")))));
                }
            }
		}
        /// <summary>
        /// J is reloaded from storage whenever the screen comes back, such as after the camera or a
        /// call.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            J = BO_Job.GetByID(JOB_ID);
        }
        /// <summary>
        /// Returns to the job list with the incoming FILTER.
        /// </summary>
        void ClickBack(object sender, System.EventArgs e)
        {
            Pic = false;
            HideContextMenu();
            var nextAdressIntent = new Intent();
            nextAdressIntent.SetClass(this, typeof(JOB_LISTL));
            nextAdressIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
            StartActivity(nextAdressIntent);
			Finish();
		}

        /// <summary>
        /// Acts only when BT_REFUSE has a label, set by LoadMenu when a worksheet applies to the
        /// current status; the job must also have worksheets and a status of at least 1.
        /// </summary>
        void ClickWorkSheet(object sender, System.EventArgs e)
        {
            if (((TextView)sender).Text != "")
            { 
            J = BO_Job.GetByID(JOB_ID);
                if (J.JobWorksheet != "" && J.JobStatus >=1)
                {
                    Pic = false;
                    HideContextMenu();
                    var nextAdressIntent = new Intent();
                    nextAdressIntent.SetClass(this, typeof(JOB_WORKSHEET_LIST));
                    nextAdressIntent.PutExtra("JOB", J.ID);
                    nextAdressIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                    StartActivity(nextAdressIntent);
                    Finish();
                }

            }

        }
        /// <summary>
        /// With a label on BT_CALENDAR, status 4 or above opens JOB_RESULT and status 0 opens
        /// JOB_REFUSE, which also gets POSITION and POSITIONTOTAL; statuses 1 to 3 do nothing.
        /// </summary>
        void ClickResult(object sender, System.EventArgs e)
        {
            if (((TextView)sender).Text != "")
            { 
            J = BO_Job.GetByID(JOB_ID);
            if (J.JobStatus >= 4)
            {
                Pic = false;
				HideContextMenu();
				var nextAdressIntent = new Intent();
                nextAdressIntent.SetClass(this, typeof(JOB_RESULT));
                nextAdressIntent.PutExtra("JOB", J.ID);
                nextAdressIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                StartActivity(nextAdressIntent);
                Finish();
            }
            else
                if (J.JobStatus == 0)
                {
                    Pic = false;
                    var nextAdressIntent = new Intent();
                    nextAdressIntent.SetClass(this, typeof(JOB_REFUSE));
                    nextAdressIntent.PutExtra("JOB", J.ID);
                    nextAdressIntent.PutExtra("POSITION", Intent.GetIntExtra("POSITION", 0));
                    nextAdressIntent.PutExtra("POSITIONTOTAL", Intent.GetIntExtra("POSITIONTOTAL", 0));
                    nextAdressIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                    StartActivity(nextAdressIntent);
                    Finish();
                }
            }

        }
        /// <summary>
        /// Handles only a successful camera result with request code 0; the call started with code
        /// 1 and cancelled captures fall through. The capture is loaded through BitmapHelpers with
        /// 640 and 480, rotated when the display is portrait, and rewritten as JPEG until it is
        /// under 500 KB. Any exception is swallowed, leaving JobImages unchanged.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);


                if (resultCode == Result.Ok && requestCode == 0)
                {
                    // Util._file was set by TakeAPicture before the camera started.
                    CurFile = Util._file.Path;
                    Bitmap bitmap = BitmapHelpers.LoadAndResizeBitmap(CurFile, 640, 480);

                    // Truncate empties the original capture, so the photo survives only through
                    // the bitmap decoded above.
                    System.IO.FileStream outStream = new FileStream(CurFile, System.IO.FileMode.Truncate);

                    int degree = 0;

                    Display display = WindowManager.DefaultDisplay;
                    Point size = new Point();
                    display.GetSize(size);

                    // A display taller than wide gives a 90 degree turn; landscape keeps 0.
                    if (size.Y > size.X)

                    {

                        degree = 90;

                    }
                    Matrix matrix = new Matrix();
                    matrix.PostRotate(degree);

                    Bitmap t = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);

                    bool B = true;
                    int size1 = 100;
                    // Quality starts at 100 and drops by 2 per pass: 100, 98, 96 and so on. Length
                    // is in bytes, so a 520 KB write truncates the file and retries, while a 480
                    // KB write stops the loop.
                    while (B == true)
                    {

                        t.Compress(Bitmap.CompressFormat.Jpeg, size1, outStream);
                        if (outStream.Length / 1024 < 500)
                        {
                            B = false;
                        }
                        else
                        {
                            outStream.Close();
                            outStream = new FileStream(CurFile, FileMode.Truncate);
                        }
                        size1 = size1 - 2;
                    }
                    t.Dispose();

                    outStream.Close();
                    // JobImages gains "|" + path, so "" becomes "|…/JOB_42_1.jpg"; index 0 stays
                    // empty and photo n lands at index n.
                    J.JobImages = J.JobImages + "|" + Util._file.Path;
                    J.Save();
                    LoadImage();
                }

            }
            catch { }
        }
        /// <summary>
        /// True when at least one activity answers the image capture intent.
        /// </summary>
        bool IsThereAnAppToTakePictures()
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            IList<ResolveInfo> availableActivities = this.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
            return availableActivities != null && availableActivities.Count > 0;
        }
        /// <summary>
        /// Creates the picture subfolder under the public Pictures directory when it is missing,
        /// and keeps it in _dir.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            _dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "DalriRexPic");
            if (!_dir.Exists())
            {
                _dir.Mkdirs();
            }
        }
        /// <summary>
        /// Starts the camera app with an output file JOB_&lt;JobId&gt;_&lt;n&gt;.jpg, where n is
        /// the current number of '|' entries. With JobImages "" n is 1, and with one photo stored n
        /// is 2, matching the index the path gets once OnActivityResult appends it. A cancelled
        /// capture leaves JobImages unchanged, so the next capture uses the same name.
        /// </summary>
        private void TakeAPicture()
        {
			IsMenuLoad = false;
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            if (J.JobImages == null)
                J.JobImages = "";
            string id = J.JobId + "_" + J.JobImages.Split('|').Count().ToString();
            Util._file = new Java.IO.File(_dir, string.Format("JOB_{0}.jpg", id));
            // The empty file is created before the camera writes into it through EXTRA_OUTPUT.
            Util._file.ParentFile.Mkdirs();
            Util._file.CreateNewFile();
            intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(Util._file));
            // Request code 0 is the one OnActivityResult checks.
            StartActivityForResult(intent, 0);
        }
        /// <summary>
        /// Calls the job's contact phone directly with ACTION_CALL unless Util.IsMicronet is set;
        /// the result for request code 1 isn't handled on return.
        /// </summary>
        void ClickPhone(object sender, System.EventArgs e)
        {
            if (Util.IsMicronet == false)
			{
				Pic = true;
				HideContextMenu();
				var callIntent = new Intent(Intent.ActionCall);
				callIntent.SetData(Android.Net.Uri.Parse("tel:" + J.JobContact_ContactPhone));
                StartActivityForResult(callIntent, 1);
			}
        }

        /// <summary>
        /// Moves the job one step through its workflow by its current status. Each step past
        /// PENDING first needs ISWORKSHEETOK to return an empty string; otherwise a fill-form alert
        /// is shown and the status stays. Status changes go through SetStatus on a freshly loaded
        /// copy of the job.
        /// </summary>
        void ClickStatusBT(object sender, System.EventArgs e)
        {
            switch (J.JobStatus)
            {
                case (int)BO_JOB_JobStatus.PENDING:
                    // PENDING only needs acceptance; no form or scan checks run.
                    J = BO_Job.GetByID(J.ID);
                    J.SetStatus(BO_JOB_JobStatus.ACCEPTED);                    
                    break;
                case (int)BO_JOB_JobStatus.ACCEPTED:
                    // A non-empty ISWORKSHEETOK result means a required form is still unfilled.
                    if (J.ISWORKSHEETOK() != "") 
                    { 
                    Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                    builder.SetTitle(Resource.String.Workflow);
                    builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                    builder.SetMessage(Resource.String.ERROR_FILLFORM);
                    builder.SetPositiveButton(Resource.String.yes, (Bsender, Be) => { return; });
                    builder.Show();
                    }
                    else
                    {
                        J = BO_Job.GetByID(J.ID);
                        J.SetStatus(BO_JOB_JobStatus.DOCK);
                        // Tracking profile 2 switches tracking on when the job reaches DOCK; the
                        // finish branch below switches it off again.
                        if (BO_User.GetCurrent().TrackProfile == 2)
                        {
                            Util.IsTrack = true;
                        }
                        // Job types with SatNav offer to drive: to the single listed contact
                        // through HandleOnCLickWorkItem, or to the job's own address when the list
                        // holds zero or several contacts.
                        var JT = BO_JobTYpe.GetByLabel(J.JobType);
                        if (JT.SatNav == true)
                        {
                            if (BO_CONTACT.GetForJobList(J.JobId, -10).Count == 1)
                            {
                                HandleOnCLickWorkItem(BO_CONTACT.GetForJobList(J.JobId, -10)[0]);
                            }
                            else
                            {
                                Android.App.AlertDialog.Builder builder2 = new Android.App.AlertDialog.Builder(this);
                                builder2.SetTitle(Resource.String.Workflow);
                                builder2.SetIcon(Android.Resource.Drawable.IcDialogMap);
                                builder2.SetMessage(Resource.String.QUESTION_DRIVE);
                                builder2.SetPositiveButton(Resource.String.yes, (Bsender, Be) =>
                                {
                                    Pic = true;





                                    bool stok = false;
                                    bool copilot1 = false;


                                    var pinfo1 = PackageManager.GetInstalledPackages(PackageInfoFlags.Activities);
                                    // Same app choice as ClickNav, except that both package names
                                    // must match exactly here.
                                    foreach (var pi in pinfo1)
                                    {
                                        if (pi.PackageName == "com.sygic.truck")
                                        {
                                            stok = true;
                                        }
                                        if (pi.PackageName == "com.alk.copilot"              )
                                        {
                                            copilot1 = true;
                                        }
                                    }
                                    if (copilot1)
                                    {
                                        com.alk.sdk.Copilot.StartNav(this, (Double)J.JobContact_ContactCenter_Longitude, (Double)J.JobContact_ContactCenter_Latitude);
                                   }
                                    else
                                   if (stok)
                                    {
                                        this.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(string.Format("com.sygic.aura://coordinate|{0}|{1}|Drive", J.JobContact_ContactCenter_Longitude.ToString().Replace(",", "."), J.JobContact_ContactCenter_Latitude.ToString().Replace(",", ".")))));
                                    }
                                    else
                                    {

                                        this.StartActivity(new Intent(Intent.ActionView,
                                            Android.Net.Uri.Parse(string.Format("http://maps.google.com/maps?saddr={0},{1}&daddr={2},{3}", GpsHelper.CurLatitude.ToString().Replace(",", "."), GpsHelper.CurLongitude.ToString().Replace(",", "."), J.JobContact_ContactCenter_Latitude.ToString().Replace(",", "."), J.JobContact_ContactCenter_Longitude.ToString().Replace(",", ".")))));
                                    }

                                });




                                // Declining leaves the job in DOCK with no navigation started.
                                builder2.SetNegativeButton(Resource.String.no, (Bsender, Be) => { return; });



                                builder2.Show();
                            }
                        }
                    }
                    break;
                case (int)BO_JOB_JobStatus.DOCK:
                    if (J.ISWORKSHEETOK() != "")
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle(Resource.String.Workflow);
                        builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                        builder.SetMessage(Resource.String.ERROR_FILLFORM);
                        builder.SetPositiveButton(Resource.String.yes, (Bsender, Be) => { return; });
                        builder.Show();
                        break;
                    }

                    // Pending pickups block the move to LOADING with the scan-item alert.
                    if (J.GetPickupCount() > 0)
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle(Resource.String.Workflow);
                        builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                        builder.SetMessage(Resource.String.ERROR_SCANITEM);
                        builder.SetPositiveButton(Resource.String.yes, (Bsender, Be) => { return; });
                        builder.Show();
                        break;

                    }

                    J = BO_Job.GetByID(J.ID);



                    // SetStatus returns false when the change isn't made; ERROR_TOOFAR is then
                    // shown and the status stays DOCK.
                    bool REP = J.SetStatus(BO_JOB_JobStatus.LOADING);
                    if (REP == false)
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle(Resource.String.Workflow);
                        builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                        builder.SetMessage(Resource.String.ERROR_TOOFAR);
                        builder.SetPositiveButton(Resource.String.yes, (Bsender, Be) => { return; });
                        builder.Show();

                    }
                    else
                    {
                        var JT = BO_JobTYpe.GetByLabel(J.JobType);

                        // Job types with SheetStart go straight to the worksheet list once the job
                        // reaches LOADING.
                        if (JT.SheetStart == true && J.JobWorksheet != "" && J.JobStatus >= 1)
                        {
                            Pic = false;
                            HideContextMenu();
                            var nextAdressIntent2 = new Intent();
                            nextAdressIntent2.SetClass(this, typeof(JOB_WORKSHEET_LIST));
                            nextAdressIntent2.PutExtra("JOB", J.ID);
                            nextAdressIntent2.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                            StartActivity(nextAdressIntent2);
                            Finish();
                        }

                    }
                    break;
                case (int)BO_JOB_JobStatus.SUSPEND:
                    if (J.ISWORKSHEETOK() != "")
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle(Resource.String.Workflow);
                        builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                        builder.SetMessage(Resource.String.ERROR_FILLFORM);
                        builder.SetPositiveButton(Resource.String.yes, (Bsender, Be) => { return; });
                        builder.Show();
                    }
                    else
                    {
                        J = BO_Job.GetByID(J.ID);
                        // Resuming from SUSPEND goes back to LOADING without the pickup or
                        // SetStatus result checks of DOCK.
                        J.SetStatus(BO_JOB_JobStatus.LOADING);
                        LoadMenu();
                    }
                    break;
                case (int)BO_JOB_JobStatus.LOADING:
                    var STROK = J.ISWORKSHEETOK();
                    if (STROK != "")
                    {
                        Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                        builder.SetTitle(Resource.String.Workflow);
                        builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                        // ISWORKSHEETOK's text is appended to the fill-form message to say what is
                        // missing.
                        string message = Resources.GetString(Resource.String.ERROR_FILLFORM) + STROK;
                        builder.SetMessage(message);
                        builder.SetPositiveButton(Resource.String.yes, (Bsender, Be) => { return; });
                        builder.Show();



                    }
                    else
                    {
                        // Pending drops block finishing with the scan-item alert.
                        if (J.GetDropCount() > 0)
                        {
                            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                            builder.SetTitle(Resource.String.Workflow);
                            builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                            builder.SetMessage(Resource.String.ERROR_SCANITEM);
                            builder.SetPositiveButton(Resource.String.yes, (Bsender, Be) => { return; });
                            builder.Show();
                            break;
                        }
                        else
                        {
                            // Finishing needs a yes to ERROR_FINISMESSSAGE; the job is changed
                            // only inside the yes handler, which runs after this method has
                            // returned.
                            int REP1 = -1;

                            var builder = new Android.App.AlertDialog.Builder(this);
                            builder.SetTitle(Resource.String.Workflow);
                            builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                            builder.SetMessage(Resource.String.ERROR_FINISMESSSAGE);

                            builder.SetPositiveButton(Resource.String.yes, (Bsender1, Be1) =>
                            {
                                J = BO_Job.GetByID(J.ID);
                                // FinishJob codes handled here: 0 finished, 1 no result, 2 form
                                // incomplete. Any other code shows nothing.
                                REP1 = J.FinishJob();

                                switch (REP1.ToString())
                                {
                                    case "0":
                                        {

                                            // Worksheets are checked again after finishing.
                                            var test = J.ISWORKSHEETOK();
                                            if (test != "")
                                            {
                                                Android.App.AlertDialog.Builder builder2 = new Android.App.AlertDialog.Builder(this);
                                                builder2.SetTitle(Resource.String.Workflow);
                                                builder2.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                                                string message = Resources.GetString(Resource.String.ERROR_FILLFORM) + test;
                                                builder2.SetMessage(message);
                                                builder2.SetPositiveButton(Resource.String.yes, (Bsender5, Be5) => { return; });
                                                builder2.Show();
                                                LoadData();
                                                return;
                                            }

                                            // Tracking turned on at DOCK for profile 2 is turned
                                            // off once the job is finished.
                                            if (BO_User.GetCurrent().TrackProfile == 2)
                                            {
                                                Util.IsTrack = false;
                                            }

                                            Pic = true;
                                            var nextAdressIntent = new Intent();
                                            nextAdressIntent.SetClass(this, typeof(JOB_LISTL));

                                            nextAdressIntent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                                            StartActivity(nextAdressIntent);
                                            Finish();

                                        }

                                        break;
                                    case "1":
                                        {
                                            var builder2 = new Android.App.AlertDialog.Builder(this);
                                            builder2.SetTitle(Resource.String.Workflow);
                                            builder2.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                                            builder2.SetMessage(Resource.String.ERROR_WORKORDER1);
                                            builder2.SetPositiveButton(Resource.String.yes, (Bsender3, Be3) => { return; });
                                            builder2.Show();
                                        }
                                        break;
                                    case "2":
                                        {
                                            var builder2 = new Android.App.AlertDialog.Builder(this);
                                            builder2.SetTitle(Resource.String.Workflow);
                                            builder2.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                                            builder2.SetMessage(Resource.String.ERROR_FILLFORM);
                                            builder2.SetPositiveButton(Resource.String.yes, (Bsender3, Be3) => { return; });
                                            builder2.Show();
                                        }

                                        break;
                                }
                            }
                            );

                            builder.SetNegativeButton(Resource.String.no, (Bsender, Be) => { return; });


                            builder.Show();
                        }

                    }
                    break;
            }
            // Runs at once for every case, before any dialog is answered, so a later yes is
            // reflected only when its own handler refreshes or leaves the screen.
            LoadData();
        }
        /// <summary>
        /// Reloads J and refreshes everything shown from it. Several handlers call this after
        /// changing the job, and it saves the job itself when the result lists are empty.
        /// </summary>
        void LoadData()
        {

            J = BO_Job.GetByID(JOB_ID);
            // BT_SPEND, which opens the job type choice, is visible only when the job type allows
            // editing.
            FindViewById<Button>(Resource.Id.BT_SPEND).Visibility = ViewStates.Invisible;
            BO_JobTYpe JT = BO_JobTYpe.GetByID(J.JobTypeId);
            if (JT != null && JT.Edit == true)
            {
                FindViewById<Button>(Resource.Id.BT_SPEND).Visibility = ViewStates.Visible;
            }

            // A job with no result list takes the type's positives then negatives, concatenated as
            // in ListClicked, and is saved.
            if (JT != null && J.JobResults == "")
            {
                J.JobResultsNeg = JT.JobResNOK;
                J.JobResultsPos = JT.JobResOK;
                J.JobResults = JT.JobResOK + JT.JobResNOK;
                J.Save();
            }
            // The attendant row is hidden when there is no attendant name or the job is the user's
            // own attendant job; otherwise it shows the name.
            if (J.AttendantName == null | J.AttendantName == "" | J.IsAttendant == true)
            {
                FindViewById<LinearLayout>(Resource.Id.linearLayout0).Visibility = ViewStates.Gone;
            }
            else
            {
                FindViewById<TextView>(Resource.Id.textView8).Text = J.AttendantName;
            }

            // JobStart is converted to local time and shown in parts: day name and number, month
            // and year, then hour and minute.
            FindViewById<TextView>(Resource.Id.start_day).Text = J.JobStart.ToLocalTime().ToString("ddd dd");
            FindViewById<TextView>(Resource.Id.start_hour2).Text = J.JobStart.ToLocalTime().ToString("MMM yyyy");
            FindViewById<TextView>(Resource.Id.start_jobnumber).Text = J.JobStart.ToLocalTime().ToString("HH:mm");
            // End time is JobStart plus JobDurationMinute: an 08:30 start with 90 minutes shows
            // 10:00.
            FindViewById<TextView>(Resource.Id.start_contact).Text = J.JobStart.AddMinutes(J.JobDurationMinute).ToLocalTime().ToString("HH:mm");

            FindViewById<TextView>(Resource.Id.start_adress).Text = J.JobContact_ContactStreet == null ? "" : J.JobContact_ContactStreet;
            FindViewById<TextView>(Resource.Id.start_state).Text = (J.JobContact_ContactPostCode == null ? "" : J.JobContact_ContactPostCode) + (J.JobContact_ContactTown == null ? "" : " " + J.JobContact_ContactTown);
            FindViewById<TextView>(Resource.Id.start_date22).Text = J.JobContact_ContactPerson == null ? "" : J.JobContact_ContactPerson;
            FindViewById<TextView>(Resource.Id.start_date2).Text = J.JobContact_ContactName == null ? "" : J.JobContact_ContactName; ;
            FindViewById<TextView>(Resource.Id.start_sociality2).Text = J.JobContact_ContactExtr == null ? "" : J.JobContact_ContactExtr;
            FindViewById<TextView>(Resource.Id.start_contact2).Text = J.JobDescription == null ? "" : J.JobDescription;
            FindViewById<TextView>(Resource.Id.start_authorname).Text = J.JobReference == null ? "" : J.JobReference;
            FindViewById<TextView>(Resource.Id.start_job).Text = J.JobType == null ? "" : J.JobType;
            FindViewById<TextView>(Resource.Id.start_date).Text = J.JobContact_ContactPhone == null ? "" : J.JobContact_ContactPhone;
            // No phone number hides the call button.
            if (FindViewById<TextView>(Resource.Id.start_date).Text == "")
            {
                FindViewById<Button>(Resource.Id.BT_PUSH).Visibility = ViewStates.Invisible;
            }

            if (J.JobImages == null)
                J.JobImages = "";
            // A single entry means JobImages holds only the empty start, so there are no photos;
            // otherwise photo 1 is shown first.
            if (J.JobImages.Split('|').Count() != 1)
            {
                FindViewById<LinearLayout>(Resource.Id.linearLayout6).Visibility = ViewStates.Visible;
                // Entry 1 is already a full path.
                Util._file = new Java.IO.File(J.JobImages.Split('|')[1]);
                CurFile = J.JobImages.Split('|')[1];
                LoadImage();
            }

            switch (J.JobStatus)
            {
                case (int)BO_JOB_JobStatus.ACCEPTED:
                    FindViewById<ImageView>(Resource.Id.imageView2).SetImageResource(Resource.Drawable.accept);
                    break;
                case (int)BO_JOB_JobStatus.DOCK:
                    FindViewById<ImageView>(Resource.Id.imageView2).SetImageResource(Resource.Drawable.trailer);
                    break;
                case (int)BO_JOB_JobStatus.LOADING:
                    FindViewById<ImageView>(Resource.Id.imageView2).SetImageResource(Resource.Drawable.onjob);
                    break;
                case (int)BO_JOB_JobStatus.FINISH:
                    bool boolR = false;
                    // FINISH shows done2 when Result equals any '|' entry of JobResultsNeg, else
                    // done; Result "NO" with JobResultsNeg "NO|ABSENT" gives done2.
                    if (J.Result != null)
                    {
                        foreach (var res in (J.JobResultsNeg == null ? "" : J.JobResultsNeg).Split('|'))
                        {
                            if (J.Result == res)
                                boolR = true;
                        }
                    }
                    if (boolR == true)
                    {
                        FindViewById<ImageView>(Resource.Id.imageView2).SetImageResource(Resource.Drawable.done2);
                    }
                    else
                    {
                        FindViewById<ImageView>(Resource.Id.imageView2).SetImageResource(Resource.Drawable.done);
                    }
                    break;
                case (int)BO_JOB_JobStatus.SUSPEND:
                    FindViewById<ImageView>(Resource.Id.imageView2).SetImageResource(Resource.Drawable.pause);
                    break;
                case (int)BO_JOB_JobStatus.WAITFOR_ASSIST:
                    FindViewById<ImageView>(Resource.Id.imageView2).SetImageResource(Resource.Drawable.attente);
                    break;
                default:
                    FindViewById<ImageView>(Resource.Id.imageView2).SetImageResource(Resource.Drawable.achanger);
                    break;
            }

            // Attachments of type 1 for this job's id fill LIAT and listView1 in the same order.
            LIAT = BO_Attach.GetAllForTypeAndID(1, J.JobId);
            foreach (var t in LIAT)
            {
                string type2 = "pdf";
                if (t.Name.Split('.').Length > 1)
                {
                    type2 = Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(t.Name.Split('.')[1]);
                }
                (type2 + "KK").ToString();

            }


            ListView LV = FindViewById<ListView>(Resource.Id.listView1);
            AttachAdaptater = new Attach_adaptor(this, LIAT);
            LV.Adapter = AttachAdaptater;
            // The list is sized to its rows so it shows them all without scrolling on its own.
            setListViewHeightBasedOnChildren(LV);


            

            // Only non-attendant screens have the buttons LoadMenu sets; attendant screens set bt1
            // from the status instead.
            if (J.IsAttendant == false)
            {
                LoadMenu();
            }
            else
            {
                if (J.JobStatus < 4)
                {
                    FindViewById<Button>(Resource.Id.bt1).SetText(Resource.String.Job_Start);
                    FindViewById<Button>(Resource.Id.bt1).SetCompoundDrawablesWithIntrinsicBounds (null,Resources.GetDrawable (Resource.Drawable.button_reload),null,null);

                }
                else if (J.JobStatus == 4)
                {
                    FindViewById<Button>(Resource.Id.bt1).SetText(Resource.String.Job_stop);
                    FindViewById<Button>(Resource.Id.bt1).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.onjob), null, null);
                }
                else
                {
                    FindViewById<Button>(Resource.Id.bt1).Text = "";
                    FindViewById<Button>(Resource.Id.bt1).SetCompoundDrawables(null, null, null, null);
                }
            }

            // The contact panel is shown only when the job has contacts; one contact gets the
            // single-outlet title, several get the list title.
            if (BO_CONTACT.GetForJobList(J.JobId, -10).Count > 0)
            {
                if (BO_CONTACT.GetForJobList(J.JobId, -10).Count == 1)
                {
                    FindViewById<TextView>(Resource.Id.textView10).SetText(Resource.String.Kind_Outlet);
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.textView10).SetText(Resource.String.LIST_ADD);
                }

                FindViewById<LinearLayout>(Resource.Id.linearLayout11).Visibility = ViewStates.Visible;

                var CCLA = new CONTACT_LIST_ADAPTATER_JOB(this, BO_CONTACT.GetForJobList(J.JobId, -10));
                FindViewById<ListView>(Resource.Id.listView2).Adapter = CCLA;

                var lrp = FindViewById<LinearLayout>(Resource.Id.linearLayout11).LayoutParameters;
                // Panel height is row dimension times contact count plus the top dimension: 60 px
                // rows, 3 contacts and a 40 px top give 220.
                float size = this.Resources.GetDimension(Resource.Dimension.TAILLE_LIST1_ROW_DRIVE);
                float si2 = this.Resources.GetDimension(Resource.Dimension.TAILLE_LIST1_ROW_TOP);
                lrp.Height = (int)size * BO_CONTACT.GetForJobList(J.JobId, -10).Count + (int)si2;


                // A tap on a contact row asks about driving to that contact through
                // HandleOnCLickWorkItem.
                CCLA.OnCLickWorkItem += HandleOnCLickWorkItem;

            }
            else
            {
                FindViewById<LinearLayout>(Resource.Id.linearLayout11).Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Sets a list's height from its rows. Each row view is built by the adapter and measured
        /// without limits; per row its MeasuredHeightAndState, top and bottom padding and
        /// MeasuredHeight are added, plus one divider per row. Example: 2 rows measured 50 px with
        /// no state bits, 5 px padding each side and a 1 px divider give 2 × (50 + 5 + 5 + 50) + 2
        /// = 222. A null adapter leaves the list as it is.
        /// </summary>
        public static void setListViewHeightBasedOnChildren(ListView listView)
        {
            // The adapter is cast to Attach_adaptor, so only lists using that adapter can be
            // passed here.
            Attach_adaptor listAdapter = (Attach_adaptor) listView.Adapter;
            if (listAdapter == null)
                return;

            int totalHeight = 0;
            for (int i = 0; i < listAdapter.Count; i++)
            {
                View listItem = listAdapter.GetView(i, null, listView);
                listItem.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                totalHeight += listItem.MeasuredHeightAndState;
                totalHeight += listItem.PaddingTop;
                totalHeight += listItem.PaddingBottom;
                totalHeight += listItem.MeasuredHeight;
            }

            ViewGroup.LayoutParams par = listView.LayoutParameters;
            par.Height = totalHeight + (listView.DividerHeight * (listAdapter.Count ));
            listView.LayoutParameters = par;
            listView.RequestLayout();
        }
        /// <summary>
        /// Asks whether to drive to the given contact and, on yes, starts navigation to its
        /// coordinates with the same app choice as ClickNav; no does nothing.
        /// </summary>
        void HandleOnCLickWorkItem(BO_CONTACT CT)
        {

			Android.App.AlertDialog.Builder builder3 = new Android.App.AlertDialog.Builder(this);
			builder3.SetTitle(Resource.String.Workflow);
			builder3.SetIcon(Android.Resource.Drawable.IcDialogMap);
			builder3.SetMessage(Resource.String.QUESTION_DRIVE);
			builder3.SetPositiveButton(Resource.String.yes, (Bsender, Be) =>
			{
				Pic = true;





				bool stok = false;
				bool copilot1 = false;


				var pinfo1 = PackageManager.GetInstalledPackages(PackageInfoFlags.Activities);
				foreach (var pi in pinfo1)
				{
					if (pi.PackageName == "com.sygic.truck")
					{
						stok = true;
					}
					if (pi.PackageName.Contains("com.alk.copilot"))					
					{
						copilot1 = true;
					}
				}
				if (copilot1)
				{
                    com.alk.sdk.Copilot.StartNav(this, (Double)CT.ContactCenter_Longitude, (Double)CT.ContactCenter_Latitude);
                }
				else if (stok)
				{
					this.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(string.Format("com.sygic.aura://coordinate|{0}|{1}|Drive", CT.ContactCenter_Longitude.ToString().Replace(",", "."), CT.ContactCenter_Latitude.ToString().Replace(",", ".")))));
				}
				else
				{

					this.StartActivity(new Intent(Intent.ActionView,
						Android.Net.Uri.Parse(string.Format("http://maps.google.com/maps?saddr={0},{1}&daddr={2},{3}", GpsHelper.CurLatitude.ToString().Replace(",", "."), GpsHelper.CurLongitude.ToString().Replace(",", "."), CT.ContactCenter_Latitude.ToString().Replace(",", "."), CT.ContactCenter_Longitude.ToString().Replace(",", ".")))));
				}

			});




			builder3.SetNegativeButton(Resource.String.no, (Bsender, Be) => { return; });



			builder3.Show();

        }
            /// <summary>
            /// Shows CurFile as the background of BT_ADD with a label such as "&lt;picture text&gt;
            /// 2/3", where 2 comes from the file name and 3 is the '|' entry count minus the empty
            /// first one. Nothing happens when Util._file is null or its file is missing.
            /// </summary>
            void LoadImage()
        {
            if (Util._file != null)
            {
                if (System.IO.File.Exists(Util._file.Path))
                {
                    string val = Resources.GetString(Resource.String.ATTACHMENT_PICTURE) + " " + CurFile.Split('_')[2].Replace(".jpg", "") + "/" + (J.JobImages.Split('|').Count() - 1).ToString();
                    FindViewById<TextView>(Resource.Id.textView5).Text = val;
                    var btPic = FindViewById<Button>(Resource.Id.BT_ADD);
                    FindViewById<LinearLayout>(Resource.Id.linearLayout6).Visibility = ViewStates.Visible;
                    var DM = (int)this.Resources.DisplayMetrics.WidthPixels;
                    BitmapFactory.Options options = new BitmapFactory.Options();
                    try
                    {
                        // The whole file is decoded without scaling; any exception here is ignored
                        // and the button keeps its previous background.
                        bmp = BitmapFactory.DecodeFile(CurFile);

                        bmp1 = new BitmapDrawable(bmp);
                        btPic.SetBackgroundDrawable(bmp1);
                    }
                    catch (System.Exception e)
                    { }
                }
            }
        }
        /// <summary>
        /// Sets the action buttons for the current status. BT_CONFIG, BT_CALENDAR and BT_REFUSE are
        /// first blanked, and a blank label is what ClickSuspend, ClickResult and ClickWorkSheet
        /// treat as disabled; each status then labels only the actions it allows.
        /// </summary>
        void LoadMenu()
        {
            FindViewById<Button>(Resource.Id.BT_CONFIG).Text = "";
            FindViewById<Button>(Resource.Id.BT_CALENDAR).Text = "";
            FindViewById<Button>(Resource.Id.BT_REFUSE).Text = "";
            FindViewById<Button>(Resource.Id.BT_CONFIG).SetCompoundDrawables(null, null, null, null);
            FindViewById<Button>(Resource.Id.BT_CALENDAR).SetCompoundDrawables(null, null, null, null);
            FindViewById<Button>(Resource.Id.BT_REFUSE).SetCompoundDrawables(null, null, null, null);
            // BT_REFUSE is labelled when any of the job's worksheets applies to the current
            // status: detail-phase sheets always, dock-phase from status 1, loading from 3, finish
            // from 4, job-finish from 6; at status 2 none applies. Ids are '|' separated and empty
            // parts skipped, so "5||7" checks 5 and 7.
            if (J.JobWorksheet != "")
            {
                bool test = false;
                foreach (var tt in J.JobWorksheet.Split('|'))
                {
                    if (tt != "")
                    {
                        var BW = BO_Worksheet.GetByID(int.Parse(tt));
                        if (BW != null && J.JobStatus != 2)
                        {
                            switch (BW.PHASE)
                            {
                                case (int)BO_WORKSHEET_PHASE.JOB_STATUS_DETAIL:
                                    test = true;
                                    break;
                                case (int)BO_WORKSHEET_PHASE.JOB_STATUS_DOCK:
                                    // continue moves on to the next worksheet id, leaving test as
                                    // it was.
                                    if (J.JobStatus < 1)
                                        continue;
                                    test = true;
                                    break;
                                case (int)BO_WORKSHEET_PHASE.JOB_STATUS_LOADING:
                                    if (J.JobStatus < 3)
                                        continue;
                                    test = true;
                                    break;
                                case (int)BO_WORKSHEET_PHASE.JOB_STATUS_FINISH:
                                    if (J.JobStatus < 4)
                                        continue;
                                    test = true;
                                    break;
                                case (int)BO_WORKSHEET_PHASE.JOB_FINISH:
                                    if (J.JobStatus < 6)
                                        continue;
                                    test = true;
                                    break;
                            }
                        }
                    }
                }
                if (test == true)
                {
                    FindViewById<Button>(Resource.Id.BT_REFUSE).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.checkbox), null, null);
                    FindViewById<Button>(Resource.Id.BT_REFUSE).SetText(Resource.String.JOB_DETAIL_LOCATION_WORKSHEET);
                }
            }
            FindViewById<Button>(Resource.Id.BT_START).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.button_reload), null, null);
            switch (J.JobStatus)
            {
                case (int)BO_JOB_JobStatus.PENDING:
                    {
                        FindViewById<Button>(Resource.Id.BT_START).SetText(Resource.String.JOB_DETAIL_LOCATION_ACCEPT);
                        BO_JobTYpe JT = BO_JobTYpe.GetByLabel(J.JobType);
                        // Decline shows only for job types with Refuse; ClickResult opens
                        // JOB_REFUSE only at status 0.
                        if (JT.Refuse == true)
                        {
                            FindViewById<Button>(Resource.Id.BT_CALENDAR).SetText(Resource.String.JOB_DETAIL_LOCATION_DECLINE);
                            FindViewById<Button>(Resource.Id.BT_CALENDAR).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.reschedule), null, null);
                        }
                        FindViewById<Button>(Resource.Id.BT_START).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.acceptwhite), null, null);
                    }
                    break;
                case (int)BO_JOB_JobStatus.WAITFOR_ASSIST:
                    FindViewById<Button>(Resource.Id.BT_START).Text = "";
                    FindViewById<Button>(Resource.Id.BT_START).SetCompoundDrawables(null, null, null, null);
                    break;
                case (int)BO_JOB_JobStatus.ACCEPTED:
                    FindViewById<Button>(Resource.Id.BT_START).SetText(Resource.String.JOB_DETAIL_LOCATION_SHOW);
                    FindViewById<Button>(Resource.Id.BT_START).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.compass), null, null);
                    break;
                case (int)BO_JOB_JobStatus.DOCK:
                    FindViewById<Button>(Resource.Id.BT_START).SetText(Resource.String.Job_Start);
                    FindViewById<Button>(Resource.Id.BT_START).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.button_reload), null, null);
                    break;
                case (int)BO_JOB_JobStatus.LOADING:
                    FindViewById<Button>(Resource.Id.BT_START).SetText(Resource.String.Job_stop);
                    FindViewById<Button>(Resource.Id.BT_START).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.onjob), null, null);
                    BO_JobTYpe JT2 = BO_JobTYpe.GetByLabel(J.JobType);
                    int id = Resource.Drawable.doit;
                    // The suspend label, which ClickSuspend needs, is set only for job types that
                    // allow suspend.
                    if (JT2.Suspend == true)
                    {
                        FindViewById<Button>(Resource.Id.BT_CONFIG).SetText(Resource.String.BUT_SUSPEND);
                        FindViewById<Button>(Resource.Id.BT_CONFIG).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(id), null, null);
                    }
                    FindViewById<Button>(Resource.Id.BT_CALENDAR).SetText(Resource.String.BUT_JOB_DONE2);
                    
                    Resources.GetResourceName(Resource.Drawable.doit);
                    FindViewById<Button>(Resource.Id.BT_CALENDAR).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.check), null, null);
                    break;
                case (int)BO_JOB_JobStatus.SUSPEND:
                    FindViewById<Button>(Resource.Id.BT_START).SetText(Resource.String.Job_Start);
                    FindViewById<Button>(Resource.Id.BT_START).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.button_reload), null, null);
                    break;
                // FINISH keeps the result button labelled so results stay reachable, and relabels
                // the worksheet button whenever the job has worksheets.
                case (int)BO_JOB_JobStatus.FINISH:
                    FindViewById<Button>(Resource.Id.BT_START).Text = "";
                    FindViewById<Button>(Resource.Id.BT_START).SetCompoundDrawables(null, null, null, null);
                        FindViewById<Button>(Resource.Id.BT_CALENDAR).SetText(Resource.String.BUT_JOB_DONE2);

                    if (J.JobWorksheet != "")
                    {
                        FindViewById<Button>(Resource.Id.BT_REFUSE).SetText(Resource.String.JOB_DETAIL_LOCATION_WORKSHEET);
                    }

                    FindViewById<Button>(Resource.Id.BT_CALENDAR).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.checkwhite), null, null);
                    if (J.JobWorksheet != "")
                    {
                        FindViewById<Button>(Resource.Id.BT_REFUSE).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.checkbox), null, null);
                    }

                    break;
            }
           
			// The asset button gets its label only without NOASSET; with NOASSET, Load has already
			// blanked it.
			if (BO_User.GetCurrent().NOASSET == false)
			{
				FindViewById<Button>(Resource.Id.BT_UPDATE).SetText(Resource.String.JOB_DETAIL_LOCATION_ASSET);
				FindViewById<Button>(Resource.Id.BT_UPDATE).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.truck), null, null);
			}
        }
    }
}
