/*
 * Shows a stored picture as the background of a Picture drawing view, where it can be marked in
 * black or red, cleared, saved or deleted for an asset defect response. The picture path comes
 * from the PICTURE intent extra and the response record from the WID extra. Saving, deleting and
 * the Back key all end the same way: they open Asset_Response_Details with RESPONSE set to WID,
 * pass FORM through unchanged and finish this activity. Load builds the whole screen on create and
 * again on each orientation or screen-size change.
 */
using System;


using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;


namespace ELRIZA
{
    /// <summary>
    /// Declaring Orientation and ScreenSize here makes Android call OnConfigurationChanged instead
    /// of recreating the activity, so WID and RES stay in memory across a rotation.
    /// </summary>
    [Activity(Label = "Asset_Response_Edit", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class Asset_Response_Edit : Activity
    {
        Picture mSignature;
         int WID;
        MVC.BO.Bo_Asset_Defect_Response RES;
        

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // WID is 0 when the extra is absent, and DeletePic takes 0 to mean there is no
            // response record to update.
            WID = Intent.GetIntExtra("WID",0);
            RES = MVC.BO.Bo_Asset_Defect_Response.GetByID(WID);
            // Any exception from this first Load is swallowed, while the Load in
            // OnConfigurationChanged has no such guard.
            try
            {
                Load();
                
            }
            catch
            {

            }
            
        }
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }
        /// <summary>
        /// Replaces the content view on every call, so each call makes a new Picture view and
        /// attaches handlers to the freshly inflated buttons.
        /// </summary>
        void Load()
        {
            SetContentView(Resource.Layout.Picture_Edit);
            LinearLayout mContent = FindViewById<LinearLayout>(Resource.Id.linearLayout);
            mSignature = new Picture(this);
            // The PICTURE extra is read as a serializable and turned into a file path string. The
            // decoded bitmap becomes the view's background, beneath anything drawn on it.
            Android.Graphics.Bitmap bitmap = Android.Graphics.BitmapFactory.DecodeFile(Intent.GetSerializableExtra("PICTURE").ToString());
            Android.Graphics.Drawables.BitmapDrawable d = new Android.Graphics.Drawables.BitmapDrawable(bitmap);
         
            mSignature.SetBackgroundDrawable(d);

            mSignature.V = FindViewById<ScrollView>(Resource.Id.GAL_SCROLL);
            
            mSignature.File = Intent.GetSerializableExtra("PICTURE").ToString();
            mContent.AddView(mSignature, LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent);

           
            Button mClear = FindViewById<Button>(Resource.Id.clear);
            
            mClear.Click += delegate
            {
                
                mSignature.ClearSignature();
            };

            Button SAVE = FindViewById<Button>(Resource.Id.BT_SAVE);
            SAVE.Click += delegate
            {
                mSignature.SavePic();
                Intent newpage = new Intent();
                newpage.SetClass(this, typeof(Asset_Response_Details));
                newpage.PutExtra("RESPONSE", WID);
                newpage.PutExtra("FORM", Intent.GetStringExtra("FORM"));
                StartActivity(newpage);
                Finish();
            };
            FindViewById<Button>(Resource.Id.BT_BLACK).Click += HandleClick;
            FindViewById<Button>(Resource.Id.RED_BLACK).Click += HandleClick1;
            FindViewById<Button>(Resource.Id.DELETE).Click +=DeletePic;
        }

        void DeletePic(object sender, EventArgs e)
        {
            // Only a stored response (WID not 0) has its picture fields cleared and saved. The
            // shared Util._file is deleted in both cases, so it must be set before this handler
            // runs.
            if (WID!=0)
            {
                 RES.PICTURE = null;
                 RES.PICTUREFILE = null;
                RES.Save();
            }
           
            Util._file.Delete();
  
           Util._file=null;
            Intent newpage = new Intent();
            newpage.SetClass(this, typeof(Asset_Response_Details));
            newpage.PutExtra("RESPONSE", WID);
            newpage.PutExtra("FORM", Intent.GetStringExtra("FORM"));
            StartActivity(newpage);
            Finish();
        }

        void HandleFocusChange(object sender, View.FocusChangeEventArgs e)
        {

        }

        void HandleClick1(object sender, EventArgs e)
        {
            mSignature.setred();

            FindViewById<Button>(Resource.Id.RED_BLACK).Pressed = true;

        }

        void HandleClick(object sender, EventArgs e)
        {
            mSignature.setblack();
            FindViewById<Button>(Resource.Id.BT_BLACK).Pressed = true;
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {

            // Back is consumed by returning true, so the default finish does not run; every other
            // key goes to the base handler.
            if (keyCode == Keycode.Back)
            {

                
                Intent newpage = new Intent();
                newpage.SetClass(this, typeof(Asset_Response_Details));
                newpage.PutExtra("RESPONSE", WID);
                newpage.PutExtra("FORM", Intent.GetStringExtra("FORM"));
                StartActivity(newpage);
                Finish();


                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }
    }
}
