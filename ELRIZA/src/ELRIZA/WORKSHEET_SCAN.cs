using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;


using Scandit.Interfaces;
using Scandit;
using Android.Util;
using ELRIZA.MVC;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
	[Activity(Label = "WORKSHEET_SCAN", ConfigurationChanges=ConfigChanges.ScreenSize|ConfigChanges.Orientation)]			
	public class WORKSHEET_SCAN : Activity,IScanditSDKListener
	{
		private ScanditSDKBarcodePicker picker;
		private int WK_ID = 0;
		private int WID = 0;
		ProgressDialog dialog;
		
		public static string appKey = "YOUR_SCANDIT_APP_KEY";

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);
			try {
				
				// Both ids default to 0 when absent and are passed straight back to the details
				// screen.
				WK_ID = this.Intent.GetIntExtra("WORKSHEET",0);
				WID = this.Intent.GetIntExtra("WID",WID);
				Load();   				
			}
			catch
			{
				
			}		
		}
		public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
			// The activity handles rotation itself, so the picker is rebuilt and set as content
			// again here.
			Load();
		}

		private void Load()
		{			
			picker =  new ScanditSDKBarcodePicker(this, appKey);
			//again you can register to be called back
			picker.OverlayView.AddListener(this);
			picker.StartScanning();
			SetContentView (picker);
		}
		
		
		
		protected override void OnStop ()
		{
			base.OnStop ();
			
			// Leaving without a scan still returns to the details screen; a scan clears this flag
			// first so the return is not started twice.
			if(IsNotScan) 	
			{
					Intent i = new Intent();
					i.PutExtra("WORKSHEET",WK_ID);
					i.PutExtra("WID",WID);
					i.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
					StartActivity(i);
					Finish();
			}
		}
		
		/// <summary>
		/// Cleared by a successful scan, a manual search or a cancel before they return.
		/// </summary>
		public bool IsNotScan = true;//Dirty
		
		/// <summary>
		/// Implimentation when barcode scanned 
		/// </summary>
		/// <param name='barcode'>
		/// Barcode.
		/// </param>
		/// <param name='symbology'>
		/// Symbology.
		/// </param>
		public void DidScanBarcode (string barcode, string symbology)
		{				
			IsNotScan = false;//Dirty
			
			// Stores the scanned text as the answer for this worksheet response and saves it
			// before returning.
			BO_WorkSheetReponse wk = BO_WorkSheetReponse.GetByID(WK_ID);
			wk.WORKSHEET_REPONSE_ANSWER= barcode;
			wk.Save(true);
				
			Intent i = new Intent();
			i.PutExtra("WORKSHEET",WK_ID);			
			i.PutExtra("WID",WID);
			
			i.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
			StartActivity(i);
			Finish();
		}

		
		/// <summary>
		/// Implimentation for when camera disabled or the user clicks on exit button 
		/// </summary>
		public void DidCancel ()
		{				
			IsNotScan = false;//Dirty
			Intent i = new Intent();
			i.PutExtra("WORKSHEET",WK_ID);
			i.PutExtra("WID",WID);
			i.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
			StartActivity(i);
			Finish();
		}
		
		#region HandleSerialSearch
		
		
		private void HandleON_SERIAL_SEARCH_REP (string LI)
		{
			
		}
		#endregion
		
		/// <summary>
		/// Implimentation when manual text entered 
		/// </summary>
		/// <param name='text'>
		/// Text.
		/// </param>
		public void DidManualSearch (string text)
		{			
			IsNotScan = false;//Dirty
 
			Intent i = new Intent();
			i.PutExtra("WORKSHEET",WK_ID);
			i.PutExtra("WID",WID);
			i.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
			StartActivity(i);
			Finish();
		}
	}
}
