using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content.PM;

using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.BO;

using Micronet.Hardware;

namespace ELRIZA
{
   /// <summary>
   /// Same drawing screen as the worksheet one, but for a job photo: PICTURE is the photo's path
   /// (an entry of the job's JobImages) and JOB the job's local ID, which goes back to the job
   /// details.
   /// </summary>
   [Activity (Label = "JOB_PICTURE_EDIT",ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class JOB_PICTURE_EDIT : Activity
	{
        private Picture mSignature;

        private int JOB_ID = 0;
        private string FILE = "";

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);


            // Extras are read before Load so that a failure inside Load still leaves the ids
            // available to the back handler.
            JOB_ID = Intent.GetIntExtra("JOB", 0);
            FILE = Intent.GetStringExtra("PICTURE");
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

        private void Load()
        {
            SetContentView(Resource.Layout.PictureEditt);

            LinearLayout linear = FindViewById<LinearLayout>(Resource.Id.signatureLayout);

            mSignature = new Picture(this);


            global::Android.Graphics.Bitmap B = BitmapFactory.DecodeFile(FILE);
            BitmapDrawable D = new BitmapDrawable(B);

            mSignature.SetBackgroundDrawable(D);


            mSignature.V = FindViewById<ScrollView>(Resource.Id.scrollView1);
            mSignature.File = FILE;
            linear.AddView(mSignature, LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent);



            Button clr = FindViewById<Button>(Resource.Id.buttonClearSignature);
            clr.Click += delegate
            {
                mSignature.ClearSignature();
            };

            Button dd = FindViewById<Button>(Resource.Id.buttonSaveToPNG);
            dd.Click += delegate
            {

                // Saves the drawing into the photo file, then returns to the job details.
                mSignature.SavePic();
                Back();

            };


            Button black = FindViewById<Button>(Resource.Id.btn_black);
            black.Click += HandleClick;

            Button red = FindViewById<Button>(Resource.Id.btn_red);
            red.Click += HandleClick1;



            Button del = FindViewById<Button>(Resource.Id.btn_del);
            del.Click += DeletePic;



        }

        protected override void OnStop()
        {

            base.OnStop();

            // Hardware signature mode is turned off when leaving the screen; errors are ignored.
            try { MicronetHardware.Instance.SetSignatureMode(false); } catch { }

        }

        /// <summary>
        /// Deletes the file; the later photos' files move down one number each, so that entry n of
        /// JobImages (entry 0 stays the empty one) is still JOB_{id}_n.jpg, and the last entry goes.
        /// Saves the job, then goes back.
        /// </summary>
        private void DeletePic(object sender, EventArgs e)
        {
            BO_Job J = BO_Job.GetByID(JOB_ID);
            List<string> L = J.JobImages.Split('|').ToList();
            int n = L.IndexOf(FILE);
            new Java.IO.File(FILE).Delete();
            for (int i = n; i > 0 && i < L.Count - 1; i++)
            {
                new Java.IO.File(L[i + 1]).RenameTo(new Java.IO.File(L[i]));
            }
            if (n > 0)
            {
                L.RemoveAt(L.Count - 1);
            }
            J.JobImages = string.Join("|", L);
            J.Save();

            Back();
        }

        private void Back()
        {
            Intent intent_view1 = new Intent();
            intent_view1.SetClass(this, typeof(JOB_DETAILSL));
            intent_view1.PutExtra("JOB", JOB_ID);
            StartActivity(intent_view1);
            this.Finish();
        }

        private void HandleClick1(object sender, EventArgs e)
        {
            mSignature.setred();

            Button red = FindViewById<Button>(Resource.Id.btn_red);

            red.Pressed = true;

        }

        private void HandleClick(object sender, EventArgs e)
        {
            mSignature.setblack();

            Button black = FindViewById<Button>(Resource.Id.btn_black);

            black.Pressed = true;

        }

        /// <summary>
        /// Back returns to the job details rather than to the previous activity.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                Back();

                return true;
            }


            return base.OnKeyDown(keyCode, e);
        }

	}

}
