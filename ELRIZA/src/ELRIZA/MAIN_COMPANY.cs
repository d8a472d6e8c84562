/*
 * Company setup activity that checks the device with BO_Device.VerifyDeviceID and closes itself
 * when the check passes. On start it sends the Micronet hardware serial number on Micronet builds,
 * and the telephony device ID otherwise. The next button sends the ID typed into COMPANYID. Each
 * request subscribes DataRep to the static OnVerifyDeviceIDResponse event and shows a spinner,
 * which DataRep cancels.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Telephony;
using Android.Widget;
using ELRIZA.MVC.BO;
using System;






namespace ELRIZA
{
	[Activity (Label = "MAIN_COMPANY")]			
	public class MAIN_COMPANY : Activity
	{
		/// <summary>
		/// Holds the spinner of the most recent request. DataRep cancels it when the answer
		/// arrives.
		/// </summary>
		private ProgressDialog dialog;
		protected override void OnCreate (Bundle bundle)
		{
			
			base.OnCreate (bundle);
			
			SetContentView (Resource.Layout.CustomerInitial);
			
			FindViewById<Button>(Resource.Id.NEXTBUTTON).Click+=Main_Company_Button_Click;
			FindViewById<Button>(Resource.Id.OPENCONTACT).Click+=HandleClick;
			
		
			string deviceInfo = Android.OS.Build.Manufacturer+"-"+ Android.OS.Build.Model;
			if(deviceInfo.ToUpper().Contains("MICRONET"))
			{
				BO_Device.OnVerifyDeviceIDResponse+=new BO_Device.VerifyDeviceIDResponse(DataRep);
				string serialNumber = Micronet.Hardware.Info.Instance.SerialNumber;
				dialog = new ProgressDialog (this);
				dialog.SetTitle ("Verifying..");
				dialog.SetProgressStyle (ProgressDialogStyle.Spinner);
				dialog.Show();
				BO_Device.VerifyDeviceID(serialNumber,this);
			}	
			else
			{
			// If reading the device ID throws, no request is made and the screen waits for a typed
			// company ID.
			try
			{
				
				
			
				BO_Device.OnVerifyDeviceIDResponse+=new BO_Device.VerifyDeviceIDResponse(DataRep);
				var view = (TelephonyManager)GetSystemService (Context.TelephonyService);
			var deviceId = view.DeviceId;
				dialog = new ProgressDialog (this);
				dialog.SetTitle ("Verifying..");
				dialog.SetProgressStyle (ProgressDialogStyle.Spinner);
				dialog.Show();
				BO_Device.VerifyDeviceID(deviceId,this);
			}
			catch
			{
				
			}
			}
		}

		/// <summary>
		/// Opens a fixed web page in the browser through an ActionView intent.
		/// </summary>
		void HandleClick(object sender, EventArgs e)
		{
			var uri = Android.Net.Uri.Parse ("http://www.telremex.com");
			var intent = new Intent (Intent.ActionView);
			intent.SetData (uri);
			StartActivity(intent);
		}
		private void Main_Company_Button_Click(object sender, EventArgs e)
		{
				BO_Device.OnVerifyDeviceIDResponse+=new BO_Device.VerifyDeviceIDResponse(DataRep);
				dialog = new ProgressDialog (this);
				dialog.SetTitle ("Verifying..");
				dialog.SetProgressStyle (ProgressDialogStyle.Spinner);
				dialog.Show();
				BO_Device.VerifyDeviceID(FindViewById<EditText>(Resource.Id.COMPANYID).Text,this);
		}
		/// <summary>
		/// A true result closes this screen. A false result keeps it open behind an alert so the
		/// user can try another company ID. Each request adds DataRep to the static response
		/// event; its answer takes it off again.
		/// </summary>
		private void DataRep(Boolean Rep)
		{
			// Removing a newly created delegate for DataRep takes off one earlier subscription,
			// because delegates compare by target and method.
			BO_Device.OnVerifyDeviceIDResponse-=new BO_Device.VerifyDeviceIDResponse(DataRep);
			dialog.Cancel();
				if(Rep)
				{
					
					Finish();
				}
				else
				{
					try
					{
					// RunOnUiThread posts the alert to the UI thread, whichever thread delivered
					// the answer.
					RunOnUiThread(() => {
						
						AlertDialog.Builder Alrt = new AlertDialog.Builder (this);
				
							Alrt.SetTitle(Resource.String.MAINAPP);
							Alrt.SetIcon(Android.Resource.Drawable.IcDialogInfo);
							Alrt.SetMessage(Resource.String.USERCANNOTUNDERSTAND);
							Alrt.SetPositiveButton(Resource.String.LOGCONTINUE, delegate{
								
							});
							
							Alrt.Show();
						});
					}
					catch(Exception s)
					{
						
					}
					
				}
			
		}
	}
}
