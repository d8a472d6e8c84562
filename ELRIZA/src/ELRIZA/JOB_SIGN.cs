/*
 * Captures a signature for the job named by the "JOB" extra. It shows a signature view preloaded
 * with the job's stored signature data. On confirm it writes the new data back to the job and
 * moves to the result screen. Orientation and screen-size changes are handled in place by
 * rebuilding everything through Load.
 */
using System;
using Android.Graphics;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.IO;
using ELRIZA.MVC.BO;
using RadioButton = Android.Widget.RadioButton;
using Uri = Android.Net.Uri;




namespace ELRIZA
{
    [Activity(Label = "JOB_SIGN", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class JOB_SIGN : Activity
    {
        private Signature mSignature;
        private int JOB_ID;

        private BO_Job J;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            JOB_ID = Intent.GetIntExtra("JOB", 0);
            Load();
            
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }

        /// <summary>
        /// Builds from scratch each time: a fresh layout, a new signature view and newly read job
        /// data, with click handlers attached to the new layout's buttons.
        /// </summary>
        private void Load()
        {
            SetContentView(Resource.Layout.layout_sign);
            LinearLayout MAINLAYOUT = (LinearLayout)FindViewById(Resource.Id.MAINLAYOUT);

            
            mSignature = new Signature(this);
            mSignature.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_transparent));
            mSignature.V = (ScrollView)FindViewById(Resource.Id.scrollView1);


            MAINLAYOUT.AddView(mSignature, ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.MatchParent);



            J = BO_Job.GetByID(JOB_ID);

            // Missing stored signature fields are passed as empty strings.
            mSignature.LoadData(J.ResultSignature == null ? "" : J.ResultSignature,J.ResultSignatureBO == null ? "" : J.ResultSignatureBO);




            ((Button)FindViewById(Resource.Id.buttonC)).Click += delegate

            {
                mSignature.ClearSignature();


            };

            ((Button)FindViewById(Resource.Id.buttonD)).Click += delegate
            {
               
                    // The job is read again before saving, and its other result fields are passed
                    // back as read, so only the two signature values change.
                    J = BO_Job.GetByID(J.ID);
                    J.SetResult(mSignature.Data, mSignature.DataBO, J.ResultSignatureName, J.ResultNotes, J.Result, J.ResultCustNotes);

                    Intent T = new Intent();
                    T.SetClass(this, typeof(JOB_RESULT));
                    T.PutExtra("JOB", JOB_ID);
                    StartActivity(T);
                    Finish();
                
             

            
            
            
            };
        }
 

      
    }
}
