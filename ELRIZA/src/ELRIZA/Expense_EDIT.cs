/*
 * Lets the user draw over a stored picture. Load decodes the image named by the PICTURE extra into
 * the background of a Picture view, adds that view to the layout and wires the clear, save, colour
 * and delete buttons. The expense id from the EXPENSE extra is passed back on every exit: save,
 * delete and the Back key each start Expense_Details with it and finish this activity. OnStop
 * switches the hardware signature mode off.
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
   [Activity (Label = "Expense_EDIT",ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize)]			
	public class Expense_EDIT : Activity
	{
        /// <summary>
        /// Drawing view built in Load; it stays null if Load throws before creating it, and
        /// OnConfigurationChanged checks for that.
        /// </summary>
        private Picture mSignature;

        /// <summary>
        /// 0 when no EXPENSE extra was sent; DeletePic then skips the record update.
        /// </summary>
        private int EXPENSE_ID=0;
      

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		
            // Failures in layout or Load are swallowed, so the screen may open with some buttons
            // unwired.
            try
            {
                SetContentView(Resource.Layout.Signature);
                EXPENSE_ID = Intent.GetIntExtra("EXPENSE", 0);
                Load();

            }catch {}
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // The layout is kept across rotation, so the existing Picture view and button
            // handlers are reused and Load runs only if the screen was never set up.
            if (mSignature == null)
                Load();

        }



        protected override void OnStop()
        {

            base.OnStop();

            // Runs on every stop, including when a button or Back leaves for Expense_Details;
            // hardware errors are ignored.
            try { MicronetHardware.Instance.SetSignatureMode(false); }catch { }
      
        }
        private void Load()
        {


            LinearLayout linear = FindViewById<LinearLayout>(Resource.Id.signatureLayout);

            mSignature = new Picture(this);

           
           
            // The PICTURE extra is treated as a file path. The decoded photo becomes the view
            // background so strokes appear on top of it, and the same path is given to the view as
            // its File.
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
            // Saving returns to the details screen; Finish drops this activity so Back there does
            // not reopen the editor.
            dd.Click += delegate {

                  mSignature.SavePic();
                  Intent intent_view1 = new Intent();
                  intent_view1.SetClass(this, typeof(Expense_Details));
                  intent_view1.PutExtra("EXPENSE", EXPENSE_ID);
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

        private void DeletePic(object sender, EventArgs e)
        {
            BO_Expense_Item _BO_items=null;

            if (EXPENSE_ID != 0)
            {
                // The record is loaded by id, and its picture data and file name are cleared and
                // saved before the file on disk is removed.
                _BO_items = BO_Expense_Item.GetByID(EXPENSE_ID);
                _BO_items.PICTURE = null;
                _BO_items.PICTUREFILE = null;
                _BO_items.Save();
              

            }

            // Util._file is set by another screen when a file exists; it is nulled after deletion.
            if (Util._file != null)
            {
                Util._file.Delete();
                Util._file = null;
            }

            Intent intent_view1 = new Intent();
            intent_view1.SetClass(this, typeof(Expense_Details));
            intent_view1.PutExtra("EXPENSE", EXPENSE_ID);
            StartActivity(intent_view1);
            this.Finish();

            
        }

        void HandleFocusChange(object sender, View.FocusChangeEventArgs e)
        {
           
        }

        /// <summary>
        /// Switches the view to red strokes and shows the red button as pressed.
        /// </summary>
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
        /// Back is consumed (returns true) and turned into navigation to Expense_Details with the
        /// same id; other keys go to the base handler.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
               

                Intent intent_view1 = new Intent();
                intent_view1.SetClass(this, typeof(Expense_Details));
                intent_view1.PutExtra("EXPENSE", EXPENSE_ID);
                StartActivity(intent_view1);
                this.Finish();


                return true;
            }


            return base.OnKeyDown(keyCode, e);
        }

        
	}

	
}
