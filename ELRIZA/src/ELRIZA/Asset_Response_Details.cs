/*
 * Edits one defect response named by the "RESPONSE" extra: shows its type and notes, lets the user
 * attach a photo, and saves notes, status 2, the picture path and the picture bytes before
 * returning to ASSET_RESPONSE_LIST for the response's asset with the "FORM" extra forwarded.
 * Util._file is static state shared across screens that holds the current picture file. OnCreate
 * clears it, LoadData sets it from the stored path, TakeAPicture sets it to a new file, and
 * SaveJob, PICTAKE and OnActivityResult read it. Once a picture file exists, the picture button
 * opens Asset_Response_Edit instead of the camera. A photo returned by the camera is rotated,
 * recompressed below 500 KB and written back into the same file.
 */
using System;
using System.IO;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Provider;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
    /// <summary>
    /// Rotation is handled in OnConfigurationChanged, which saves the typed notes and then rebuilds
    /// the screen.
    /// </summary>
    [Activity (Label = "Asset_Response_Details", ConfigurationChanges = (Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize ))]
    public class Asset_Response_Details : MENU
    {
        private int RESPONSE_ID;
        ImageButton BT;
		
		/// <summary>
		/// Set by CreateDirectoryForPictures just before TakeAPicture builds the file path from it.
		/// </summary>
		Java.IO.File _dir;
		/// <summary>
		/// Decoded picture and its drawable, kept in fields while used as the picture button's
		/// background.
		/// </summary>
		Bitmap bmp;
		BitmapDrawable bmp1;
		
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            RESPONSE_ID = Intent.GetIntExtra ("RESPONSE", 0);
			// Cleared so a picture file left by an earlier screen is not attached here; LoadData
			// sets it again if the response already has a stored picture.
			Util._file = null;
            Load();
        }

        private void Load()
        {
            // All three handlers are removed first, and only the ones matching the new layout are
            // added back, so reloads never stack subscriptions.
            OnKeyDownF -= HandleOnKeyDownF;
            OnMenuBtClick-= HandleOnMenuBtClick;
            OnBtPressedMenu-= HandleOnBtPressedMenu;

            var CONTENT = View.Inflate(this, Resource.Layout.ASSET_RESPONSE_DETAILS, null);
            ViewSwitcher LL = FindViewById<ViewSwitcher>(Resource.Id.full_view);
            LL.AddView(CONTENT);

            BT = FindViewById<ImageButton>(Resource.Id.MenuBT);
            LoadMenu(Resource.Layout.MENU);
            // Without a MENU switcher the on-screen reject and OK buttons and the F1/F7 keys are
            // used; otherwise the main button and the menu button are used.
            if (FindViewById<ViewSwitcher>(Resource.Id.MENU) == null)
            {
                LoadMenuContext1(Resource.Layout.MENU_CONTEXT_1);
                LoadMenuContext2(Resource.Layout.MENU_CONTEXT_2);

                OnKeyDownF += HandleOnKeyDownF;

                FindViewById<Button>(Resource.Id.rej_BT).Click+= HandleClick;
                FindViewById<Button>(Resource.Id.ok_BT).Click+= HandleClick1;
            }
            else
            {
                LoadMenuContext(Resource.Layout.MENU_CONTEXT);

                SetMainButtonImage(Resource.Drawable.menubt);
                SetMainMenuButtonImage(Resource.Drawable.Menu);

                OnMenuBtClick += HandleOnMenuBtClick;
                OnBtPressedMenu += HandleOnBtPressedMenu;
            }
            
            // Sets R, which every save and exit handler reads, and restores any stored picture
            // into Util._file.
            LoadData();

            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);

            FindViewById<TextView>(Resource.Id.titleTV).SetText(Resource.String.AS_ResDetails);

            Button PictAddButt = FindViewById<Button>(Resource.Id.buttadd);
			// Subscribed on the button of the newly inflated content, so each Load wires its own
			// button.
			PictAddButt.Click += PICTAKE;

        }

		private void PICTAKE(object sender, EventArgs e)
		{
            // Notes and status are saved before the camera or the editor starts, so typed text is
            // kept if another screen replaces this one for a while.
            R.NOTES = FindViewById<TextView>(Resource.Id.text).Text;
            R.Status = 2;
            R.Save();

            // An existing picture is opened in the editor with the response id, the file and the
            // form, and this activity ends.
            if (Util._file != null)
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(Asset_Response_Edit));
                intent.PutExtra("WID", RESPONSE_ID);
                intent.PutExtra("PICTURE", Util._file);
                intent.PutExtra("FORM", Intent.GetStringExtra("FORM"));
                StartActivity(intent);

                Finish();
                return;
            }

			// The camera is only started when some installed activity handles the image capture
			// action; otherwise the tap does nothing after saving.
			if (IsThereAnAppToTakePictures ())
			{
				CreateDirectoryForPictures ();
				TakeAPicture();
			}
		}

		private void CreateDirectoryForPictures()
		{
			// Pictures go in a DalriRexPic/DriverCheck folder under the public Pictures directory.
			_dir = new Java.IO.File(
			Android.OS.Environment.GetExternalStoragePublicDirectory(
			Android.OS.Environment.DirectoryPictures), 
			"DalriRexPic/DriverCheck");

			if (_dir.Exists()) {
				_dir.Mkdirs(); }
		}

		private bool IsThereAnAppToTakePictures()
		{		
			Intent intent = new Intent(MediaStore.ActionImageCapture);
			var availableActivities = PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
			return availableActivities != null && availableActivities.Count > 0;
		}

		private void TakeAPicture()
		{
            IsMenuLoad = false;
            Intent intent = new Intent(MediaStore.ActionImageCapture);

            // The generated name is kept for this activity instance, so a retake writes to the
            // same JOB_<guid>.jpg; a cancelled capture resets it to "".
            if (PICFILE == "") { 
                PICFILE = Guid.NewGuid().ToString(); }
			
            Util._file = new Java.IO.File(_dir, string.Format("JOB_{0}.jpg", PICFILE));

            Util._file.ParentFile.Mkdirs();
            // An empty target file is created so the camera app can write the photo to it through
            // the ExtraOutput URI.
            Util._file.CreateNewFile();
			
			intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(Util._file));
			// Request code 0 is what OnActivityResult checks for.
			StartActivityForResult(intent, 0);
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
            try
            { 
			base.OnActivityResult (requestCode, resultCode, data);
			// Only a successful capture for request 0 is processed; any other result goes to the
			// else branch below.
			if (resultCode == Result.Ok && requestCode == 0)
			{
				Bitmap BB = BitmapHelpers.LoadAndResizeBitmap (Util._file.Path, 640, 480);
				// The bitmap is loaded before the file is opened with Truncate, which empties the
				// file the photo was just read from.
				FileStream outStream = new FileStream (Util._file.Path, FileMode.Truncate);
				Display display = WindowManager.DefaultDisplay;

				int ang = 0;
				Point size = new Point();
				display.GetSize (size);
				// A display taller than wide means portrait, so the image is rotated 90 degrees;
				// in landscape the angle stays 0.
				if (size.Y > size.X) {ang = 90;}


				Matrix matrix = new Matrix ();
				matrix.PostRotate (ang);
				Bitmap rotatedBitmap = Bitmap.CreateBitmap (BB, 0, 0, BB.Width, BB.Height, matrix, true);

				// Compresses at quality c, and if the result is 500 KB or more, reopens the file
				// truncated and tries again 2 lower, e.g. quality 100 gives 620 KB, quality 98
				// gives 480 KB and the loop stops.
				bool con = true; int c = 100;
				while(con)
				{
				rotatedBitmap.Compress (Bitmap.CompressFormat.Jpeg, c, outStream);
				// Integer division: 512,000 bytes gives 500, which is not below 500, so that size
				// still triggers another pass.
				if((outStream.Length /1024) < 500){  con=false;}
				else{
					outStream.Close();
					outStream = new FileStream (Util._file.Path, FileMode.Truncate);
				}
				c=c-2;
				}
				rotatedBitmap.Dispose ();
				outStream.Close ();

				LoadImage ();

                if (Util._file != null)
                {
                    if (File.Exists(Util._file.Path))
                    {
                        // The path and the full file bytes are stored on the response and saved
                        // right away, so the photo is kept even if the user leaves without
                        // pressing OK.
                        R.PICTUREFILE = Util._file.Path;
                        StreamReader reader = new StreamReader(Util._file.Path);
                        byte[] img = new byte[reader.BaseStream.Length];
                        reader.BaseStream.Read(img, 0, img.Length);
                        R.PICTURE = img;
                        reader.Dispose();

                        R.Save();
                    }
                }
            }
            else
                {
                    // On a cancelled or failed capture the placeholder file is deleted and the
                    // shared reference cleared, so the next capture starts with a fresh name.
                    PICFILE = "";
                    if (Util._file != null)
                    {
                        Util._file.Delete();
                        Util._file = null;
                    }
                }
                
            }
            catch
            {
            }
		}

		private void LoadImage()
		{
            if (Util._file != null)
            { 
                if (File.Exists(Util._file.Path))
                {
				    Button PictAddButt = FindViewById<Button>(Resource.Id.buttadd);
                    LinearLayout LI1 = FindViewById<LinearLayout>(Resource.Id.zonep);
				// The picture zone is shown only when the file actually exists on disk.
				LI1.Visibility = ViewStates.Visible;

				bmp = Android.Graphics.BitmapFactory.DecodeFile (Util._file.Path);
				bmp1 = new Android.Graphics.Drawables.BitmapDrawable(bmp);
				PictAddButt.SetBackgroundDrawable(bmp1);
                }
            }
		}

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            // Saved before Load because LoadData reads R again from GetByID, which would otherwise
            // lose the text typed in the notes field.
            SaveJob();
            base.OnConfigurationChanged(newConfig);
            Load();
        }

        void HandleClick1(object sender, EventArgs e)
        {
            HandleOnBtPressedMenu();
        }

        void HandleClick(object sender, EventArgs e)
        {
            HandleOnMenuBtClick();
        }

        private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1: FindViewById<Button>(Resource.Id.rej_BT).PerformClick();
                    break;
                case Keycode.F7: FindViewById<Button>(Resource.Id.ok_BT).PerformClick();
                    break;
            }
        }


        private void HandleOnBtPressedMenu()
        {
            // With empty notes the screen is left without saving or checking the picture.
            if (FindViewById<TextView>(Resource.Id.text).Text != "")
            {
                // A response that requires a picture cannot be completed until a picture path has
                // been recorded.
                if (R.PictureMand && R.PICTUREFILE == null)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle(Resource.String.alertError);
                    alert.SetIcon(17301659);
                    alert.SetMessage(Resource.String.addpictaskonly);

                    // The dialog's button only closes it; the user stays on this screen.
                    alert.SetPositiveButton(Resource.String.alertOK, (Bsender, Be) => { return; });
                    alert.Show();
                    return;
                }

                SaveJob();

                var intent = new Intent();
                intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
                // The asset id is looked up again from the response each time rather than kept in
                // a field.
                intent.PutExtra("ASSET", Bo_Asset_Defect_Response.GetByID(RESPONSE_ID).ASSET_ID);
                intent.PutExtra("FORM", Intent.GetStringExtra("FORM"));
                StartActivity(intent);

                Finish();
            }
            else
            {
                var intent = new Intent();
                intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
                intent.PutExtra("ASSET", Bo_Asset_Defect_Response.GetByID(RESPONSE_ID).ASSET_ID);
                intent.PutExtra("FORM", Intent.GetStringExtra("FORM"));
                StartActivity(intent);

                Finish();
            }
        }

        private void HandleOnMenuBtClick()
        {
            var intent = new Intent();
            intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            intent.PutExtra("ASSET", Bo_Asset_Defect_Response.GetByID(RESPONSE_ID).ASSET_ID);
            intent.PutExtra("FORM", Intent.GetStringExtra("FORM"));
            StartActivity(intent);

            Finish();
        }

        protected override void OnStop()
        {
            Android.OS.PowerManager powerManager = (Android.OS.PowerManager)Android.OS.PowerManager.FromContext(this);
            base.OnStop();
            if (powerManager.IsScreenOn && IsFinishing) { Finish(); }
        }

        private string PICFILE = "";

        private void MENU_CLICK(object sender, EventArgs e)
        {
            ShowMenu();
        }
        private void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            Toggle();
        }

        void Back(object sender, EventArgs e)
        {
            HideContextMenu();
            var intent = new Intent();
            intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            intent.PutExtra("ASSET", Bo_Asset_Defect_Response.GetByID(RESPONSE_ID).ASSET_ID);
            intent.PutExtra("FORM", Intent.GetStringExtra("FORM"));
            StartActivity(intent);

            Finish();
        }


        void Ok(object sender, EventArgs e)
        {
            HideContextMenu();

            // Unlike HandleOnBtPressedMenu, this check also requires Status 2 before blocking on a
            // missing picture.
            if (R.PictureMand && R.PICTUREFILE == null && R.Status == 2)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Resource.String.alertError);
                alert.SetIcon(17301659);
                alert.SetMessage(Resource.String.addpictaskonly);

                alert.SetPositiveButton(Resource.String.alertOK, (Bsender, Be) => { return; });
                alert.Show();
                return;
            }

            SaveJob();

            var intent = new Intent();
            intent.SetClass(this, typeof(ASSET_RESPONSE_LIST));
            intent.PutExtra("ASSET", Bo_Asset_Defect_Response.GetByID(RESPONSE_ID).ASSET_ID);
            intent.PutExtra("FORM", Intent.GetStringExtra("FORM"));
            StartActivity(intent);

            Finish();
        }


        private Bo_Asset_Defect_Response R; 

        private void LoadData()
        {
            // Replaces R with the record loaded by id, discarding any unsaved changes held in the
            // previous object.
            R = Bo_Asset_Defect_Response.GetByID(RESPONSE_ID);

            FindViewById<TextView>(Resource.Id.typeP).Text = R.TYPE_NAME;
            // A null note is shown as an empty field.
            FindViewById<EditText>(Resource.Id.text).Text = (R.NOTES == null) ? "" : R.NOTES;

            // Both null and "" count as having no stored picture.
            if (R.PICTUREFILE != null && R.PICTUREFILE !="")
            {
				// The stored value is the full path of the picture file.
				Util._file = new Java.IO.File(R.PICTUREFILE);
				LoadImage();
            }
        }

        /// <summary>
        /// Always marks the response as status 2 and saves the notes; the picture path and bytes
        /// are updated only when the current file exists.
        /// </summary>
        private void SaveJob()
        {
            R.NOTES = FindViewById<TextView>(Resource.Id.text).Text;
            R.Status = 2;

			if (Util._file != null) {
				if (File.Exists (Util._file.Path)) {
					R.PICTUREFILE = Util._file.Path;
					StreamReader reader = new StreamReader (Util._file.Path);
					// The array is sized to the whole file, and a single Read fills it.
					byte[] img = new byte[reader.BaseStream.Length];
					reader.BaseStream.Read (img, 0, img.Length);
					R.PICTURE = img;
					reader.Dispose ();
				}
			}

            R.Save();
        }
    }
}
