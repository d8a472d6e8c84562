/*
 * Lets the user draw over a stored picture for a worksheet response. Load sets the Signature
 * layout, puts the image from the PICTURE extra behind a Picture view and wires the clear, save,
 * colour and delete buttons. The WORKSHEET and WID extras are read once in OnCreate and passed
 * back unchanged whenever save, delete or the Back key starts JOB_WORKSHEET_DETAILS and finishes
 * this activity. OnStop switches the hardware signature mode off.
 */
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
using ELRIZA.MVC.BO;

using Micronet.Hardware;

namespace ELRIZA
{
   [Activity (Label = "JOB_WORKSHEET_EDIT",ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize)]			
	public class JOB_WORKSHEET_EDIT : Activity
	{
        private Picture mSignature;

        /// <summary>
        /// Both ids default to 0 when the extra is missing; only WORK_ID selects the record that
        /// DeletePic updates.
        /// </summary>
        private int WORK_ID = 0;
        private int WID = 0;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);


            // The extras are read outside the try, so a failing Load still leaves the ids set for
            // the Back key.
            WORK_ID = Intent.GetIntExtra("WORKSHEET", 0);
            WID = Intent.GetIntExtra("WID", 0);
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
            // The layout and the Picture view are kept across rotation so drawn strokes remain;
            // Load only runs here if the view was never created.
            if (mSignature == null)
            {
                try
                {
                    Load();
                }
                catch
                {
                }
            }

        }

        private void Load()
        {
            // Load sets the content view itself, so calling it again rebuilds the screen with a
            // new Picture view and drops any drawn strokes.
            SetContentView(Resource.Layout.Signature);

            LinearLayout linear = FindViewById<LinearLayout>(Resource.Id.signatureLayout);

            mSignature = new Picture(this);


            // The PICTURE extra is treated as a file path. Its decoded image becomes the
            // background under the strokes, and the same path is given to the view as File.
            global::Android.Graphics.Bitmap B = BitmapFactory.DecodeFile(Intent.GetSerializableExtra("PICTURE").ToString());
            BitmapDrawable D = new BitmapDrawable(B);

            mSignature.SetBackgroundDrawable(D);


            mSignature.V = FindViewById<ScrollView>(Resource.Id.scrollView1);
            mSignature.File = Intent.GetSerializableExtra("PICTURE").ToString();
            linear.AddView(mSignature, LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent);



            Button clr = FindViewById<Button>(Resource.Id.buttonClearSignature);
            clr.Click += delegate
            {
                mSignature.ClearSignature();
            };

            Button dd = FindViewById<Button>(Resource.Id.buttonSaveToPNG);
            // Saving returns to the details screen with both ids; Finish drops this editor from
            // the back stack.
            dd.Click += delegate
            {

                mSignature.SavePic();
                Intent intent_view1 = new Intent();
                intent_view1.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
                intent_view1.PutExtra("WID", WID);
                intent_view1.PutExtra("WORKSHEET", WORK_ID);
                StartActivity(intent_view1);
                this.Finish();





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

            
            base.OnStop();

            // Hardware errors while leaving signature mode are ignored.
            try { MicronetHardware.Instance.SetSignatureMode(false); } catch { }



        }

        private void DeletePic(object sender, EventArgs e)
        {
            BO_WorkSheetReponse _BO_items=null;

            if (WORK_ID != 0)
            {
                // When a worksheet id was passed, the record's picture data and file name are
                // cleared and saved with Save(false).
                _BO_items = BO_WorkSheetReponse.GetByID(WORK_ID);
                _BO_items.PICTURE = null;
                _BO_items.PICTUREFILE = null;
                _BO_items.Save(false);
              

            }
            
            // Precondition: Util._file must already be set when this runs, since it is used here
            // without a null check.
            Util._file.Delete();
            Util._file = null;

            Intent intent_view1 = new Intent();
            intent_view1.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
            intent_view1.PutExtra("WID", WID);
            intent_view1.PutExtra("WORKSHEET", WORK_ID);
            StartActivity(intent_view1);
            this.Finish();

            
        }

        void HandleFocusChange(object sender, View.FocusChangeEventArgs e)
        {
           
        }

        /// <summary>
        /// Sets red strokes on the view and marks the red button pressed.
        /// </summary>
        private void HandleClick1(object sender, EventArgs e)
        {
            mSignature.setred();

          
            Button red = FindViewById<Button>(Resource.Id.btn_red);

            red.Pressed = true;

          
        }

        /// <summary>
        /// Sets black strokes on the view and marks the black button pressed.
        /// </summary>
        private void HandleClick(object sender, EventArgs e)
        {
            mSignature.setblack();

          
            Button black = FindViewById<Button>(Resource.Id.btn_black);

            black.Pressed = true;
       
         
        }

        /// <summary>
        /// Back is consumed and turned into navigation to JOB_WORKSHEET_DETAILS with both ids;
        /// other keys go to the base handler.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
               

                Intent intent_view1 = new Intent();
                intent_view1.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
                intent_view1.PutExtra("WID", WID);
                intent_view1.PutExtra("WORKSHEET", WORK_ID);
                StartActivity(intent_view1);
                this.Finish();


                return true;
            }


            return base.OnKeyDown(keyCode, e);
        }

        
	}

	
}
