using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;


using Scandit.Interfaces;
using Scandit;
using ELRIZA.MVC;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
	/// <summary>
	/// Scans the serial of a stock item held at the consignment contact (CONTACT_ID, the server
	/// contact id) and looks it up on the server. A known serial is put on the van and the van
	/// stock opens again; an unknown one opens VAN_STOCK_CONS_SERIAL to register it under that
	/// reference.
	/// </summary>
	[Activity(Label = "VAN_SCAN", ConfigurationChanges=ConfigChanges.ScreenSize|ConfigChanges.Orientation)]			
	public class VAN_SCAN : Activity,IScanditSDKListener
	{
		private ScanditSDKBarcodePicker picker;
		private int CONTACT_ID = 0;
		ProgressDialog dialog;
		
		public static string appKey = "YOUR_SCANDIT_APP_KEY";

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);
			CONTACT_ID = this.Intent.GetIntExtra("CONTACT_ID",0);
			Load();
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
			picker.OverlayView.AddListener(this);
			picker.StartScanning();
			SetContentView (picker);
		}
		
		/// <summary>
		/// Implimentation when barcode scanned 
		/// </summary>
		public void DidScanBarcode (string barcode, string symbology)
		{				
			picker.StopScanning();
			Search(barcode);
		}

		/// <summary>
		/// The answer comes back through BO_STOCK.ON_SERIAL_SEARCH_REP, off the UI thread; the
		/// spinner stays up until then.
		/// </summary>
		private void Search(string serial)
		{
			dialog = new ProgressDialog(this);
			dialog.SetTitle("Verifying..");
			dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
			dialog.Show();
			// The handler is subscribed before the search starts, so an answer that arrives
			// straight away is still caught.
			BO_STOCK.ON_SERIAL_SEARCH_REP += HandleON_SERIAL_SEARCH_REP;
			BO_STOCK.SearchSerial(serial, CONTACT_ID, this);
		}
		
		/// <summary>
		/// Implimentation for when camera disabled or the user clicks on exit button 
		/// </summary>
		public void DidCancel ()
		{				
			Back();
		}
		
		#region HandleSerialSearch
		
		
		/// <summary>
		/// "" means the item was found and put on the van; any other text is the serial that was
		/// not found, which VAN_STOCK_CONS_SERIAL gets as its reference.
		/// </summary>
		private void HandleON_SERIAL_SEARCH_REP (string LI)
		{
			BO_STOCK.ON_SERIAL_SEARCH_REP -= HandleON_SERIAL_SEARCH_REP;
			RunOnUiThread(() =>
			{
				if (dialog != null)
				{
					dialog.Cancel();
				}
				if (LI == "")
				{
					Back();
				}
				else
				{
					Intent i = new Intent();
					i.SetClass(this, typeof(VAN_STOCK_CONS_SERIAL));
					i.PutExtra("SERIAL", LI);
					i.PutExtra("CONTACT_ID", CONTACT_ID);
					StartActivity(i);
					Finish();
				}
			});
		}
		#endregion
		
		/// <summary>
		/// Implimentation when manual text entered: the typed serial is looked up like a scanned
		/// one.
		/// </summary>
		public void DidManualSearch (string text)
		{			
			Search(text);
		}

		private void Back()
		{
			Intent i = new Intent();
			i.SetClass(this, typeof(VAN_STOCK));
			i.PutExtra("CONTACT_ID", CONTACT_ID);
			StartActivity(i);
			Finish();
		}

		/// <summary>
		/// Back returns to the van stock of the same contact.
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
