/*
 * Runs a background loop that polls the server for messages for the current user and fixed asset
 * and hands them to BO_Inbox. Each pass also refreshes the GPS position and, on Micronet devices,
 * switches signature mode. StartServer runs StartServerOther on a new thread, and the loop
 * continues until StopServer clears IsRun. After a processed message the loop polls again at once;
 * the 5-second wait happens only when there is no message or an error. GetData performs GETs and
 * the two-argument overload posts JSON; both return "ERROR" on any failure.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using ELRIZA.MVC.BO;
using System.Linq;
using Android.OS;
using Java.IO;
using Java.Util.Zip;
using Android.Content;
using Android.Locations;
using Android.Runtime;
using Android.Provider;

using Android.Net;
using System.Threading.Tasks;
using Android.Util;
using Android.App;
using Microsoft;

using Xamarin.Geolocation;
using Java.Text;
using Micronet.Hardware;
using Micronet;

namespace ELRIZA.MVC.SQL
{
	public class ServerHelperBis
	{
		private string Server { get { return BO_Outbox.Server; } }
		/// <summary>
		/// StartServerOther sets this to true when it starts running. StopServer clears it, and the
		/// loop then ends after its current pass.
		/// </summary>
		public bool IsRun = false;
		public bool IsSerialServer = false;
		public Context Context = null;

		/// <summary>
		/// This is static, so it is shared across instances, and it is recomputed on every Micronet
		/// pass.
		/// </summary>
		private static bool IsPalletRun = false;

		public ServerHelperBis (Context CT)
		{
			Context = CT;
		}
			
		public void StartServer()
		{
			// With IsSerialServer set, no polling thread is started.
			if (IsSerialServer) {
				return;
			}
			if (!IsRun) {
				Thread Task = new Thread (StartServerOther);
				Task.Start ();
			}

		}

		#region SERIAL
		private static void HandleOnDataReceived(string Data)
		{
		}

		#endregion

		public void StartServerOther()
		{
			IsRun = true;
			// This counts user-poll passes. The asset poll runs only once the count exceeds 10.
			int timePos = 0;

			while (IsRun) {

				string model = (Android.OS.Build.Manufacturer + "-" + Android.OS.Build.Model);
				if (BO_User.GetLastCurrent () != null) {

					if (BO_User.GetLastCurrent ().TrackProfile != 1) {
					
						Geolocator Geo = new Geolocator (Context);
						// A fresh request with a 1000 ms timeout is made on each pass when
						// TrackProfile is not 1. A successful result is written to GpsHelper
						// later, on another thread, and failures are ignored.
						Geo.DesiredAccuracy = 2000;
					
					
						Geo.GetPositionAsync (1000).ContinueWith (t => {
						
							if (t.Status == TaskStatus.RanToCompletion) {
							
								GpsHelper.CurLatitude = t.Result.Latitude;
								GpsHelper.CurLongitude = t.Result.Longitude;
							
							}
						});
					
					}

				}
			
				if(model.ToUpper().Contains("MICRONET"))
				{
					ActivityManager activityManager = (ActivityManager)Context.GetSystemService (Context.ActivityService);
					IList<Android.App.ActivityManager.RunningAppProcessInfo> apps = activityManager.RunningAppProcesses;

					// The flag is reset before scanning, so it reflects only the processes running
					// on this pass. Any process name containing PALLET turns signature mode on;
					// otherwise it is turned off.
					IsPalletRun = false;

					foreach(Android.App.ActivityManager.RunningAppProcessInfo rapi in apps)
					{

						if (rapi.ProcessName.ToUpper ().Contains ("PALLET")) {
							try {
								IsPalletRun = true;
								MicronetHardware.Instance.SetSignatureMode (true);
								Log.Debug ("PALLET", "SIGNATURE ACTIVED");
							} catch {

							}

						}
					}

					if(!IsPalletRun)
					{
						try{
							IsPalletRun = false;
							MicronetHardware.Instance.SetSignatureMode (false);
							Log.Debug ("PALLET", "SIGNATURE DESACTIVED");
						} catch 
						{
						}
					}

				}
			
				if (!IsSerialServer) {

					timePos++;

					string Server = "";
					string strResult = "";

					if (BO_User.GetCurrent ()!=null)
					{

						/* USER Message Process*/
						Server = string.Format ("{0}?C={1}&D={2}&R={3}&M={4}&O={5}&Z=1", this.Server, BO_Device.GetCurrent ().CustomerID, 
							BO_Device.GetCurrent ().DeviceID, BO_User.GetCurrent ().User_ID, 
							"getMessage", BO_User.GetCurrent ().Last_Message_ID);
					
						// O carries the last processed message id, so the server replies with the
						// message that follows it.
						strResult = GetData (Server);
					
						// A reply counts as a message only if it is not "{}", has no "Error" key
						// and is not "ERROR". The single & evaluates all three tests. A parsed
						// message with OutboxId 0 is skipped.
						if (strResult != "{}" & ( !strResult.Contains ("\"Error\":") ) & strResult != "ERROR") {
							BO_Inbox curBOInbox = new BO_Inbox (strResult);
							if (curBOInbox.OutboxId != 0) {
								curBOInbox.ProcessMessage ();
							}
						} 
						else {
							// A reply containing "Error":"1" deletes the local user and ends the
							// app process.
							if (strResult.Contains ("\"Error\":\"1\"")) {

								BO_User.GetCurrent ().Delete ();

								Android.OS.Process.KillProcess (Android.OS.Process.MyPid ());
							}
							//No new message
							//Resend Failed Message

							BO_Outbox.ProcessData ();

							// This is the idle path: failed outbox items are resent, the loop
							// waits 5 s, and a new thread downloads at most one pending
							// attachment.
							System.Threading.Thread.Sleep (5000);

							Thread T = new Thread (BO_Attach.DownloadFile);
							T.Start ();


						}
					} 
					else {
						//Resend Failed Message

						BO_Outbox.ProcessData ();
						// With no current user, only the outbox resend and the wait happen.
						System.Threading.Thread.Sleep (5000);
					}



					/*ASSET MESSAGE GETTER*/
					if(BO_User.GetCurrent ()!=null)
					{
						if ( BO_Asset.GetByID (BO_User.GetCurrent ().FixedAssetID) != null)
						{
							// Example: timePos reaches 11 on the 11th user poll, so the asset is
							// polled and timePos is reset to 0. If a message was processed,
							// timePos is set to 10, so the very next pass, at 11, polls the asset
							// again.
							if ( timePos > 10 && BO_User.GetCurrent ().FixedAssetID > 0) {
								try {
									Server = string.Format ("{0}?C={1}&A={2}&R={3}&M={4}&O={5}", this.Server, BO_Device.GetCurrent ().CustomerID, 
										BO_User.GetCurrent ().FixedAssetID, BO_User.GetCurrent ().User_ID, "getMessageA", 
										BO_Asset.GetByID(BO_User.GetCurrent ().FixedAssetID).LAST_MESSAGE_ID);
							
									strResult = GetData (Server);

									timePos = 0;

									if (strResult != "{}" & ( !strResult.Contains ("\"Error\":") ) & strResult != "ERROR") {
										BO_Inbox curBOInbox = new BO_Inbox (strResult);
										if (curBOInbox.OutboxId != 0) {
											curBOInbox.ProcessMessage ();
										}
										timePos = 10;
									}
								}
								catch{

								}

							}

						}

					}

					/* END OF ASSET*/
				}

			}

		}

		public void StopServer()
		{

			this.IsRun = false;
		
		}


		public string GetData(string URL)
		{

			string data = string.Empty;

			try
			{
					ConnectivityManager connectivityManager = (ConnectivityManager)Context.GetSystemService (Context.ConnectivityService);

					if (connectivityManager.ActiveNetworkInfo != null) 
					{
					

						if (connectivityManager.ActiveNetworkInfo.IsConnected == true) 
						{

							HttpWebRequest req = (HttpWebRequest)WebRequest.Create (URL);
							req.Timeout = 10000;

							// Network-level failures and HTTP error statuses throw here. The catch
							// turns them into "ERROR", as it does when no network is connected or
							// the 10-second timeout expires.
							HttpWebResponse response = (HttpWebResponse)req.GetResponse ();

							// The Contains check also matches content types that carry parameters,
							// such as a charset suffix.
							if(response.ContentType.Contains("application/json"))
							{
								using (StreamReader sr2 = new StreamReader(response.GetResponseStream())) 
								{
									data = sr2.ReadToEnd();
								}
							
									return data;
							}

							using (StreamReader reader = new StreamReader (response.GetResponseStream ()))
							{
								// Needs the stream to report its Length; a stream without one
								// throws, which the catch turns into "ERROR". A read returning 0
								// before the end also throws and yields "ERROR".
								byte[] dd = new byte[ reader.BaseStream.Length ];

								int numBytesToRead = (int)reader.BaseStream.Length;
								int numBytesRead = 0;

								while (numBytesRead != numBytesToRead)
								{
									int n = reader.BaseStream.Read(dd, numBytesRead, numBytesToRead - numBytesRead);
									if (n == 0)
										throw new EndOfStreamException();
									numBytesRead += n;
								}

								// A non-JSON body is treated as zlib-wrapped deflate data. It is
								// inflated into memory and then decoded as UTF-8.
								MemoryStream ms = new MemoryStream();
								InflaterOutputStream itos = new InflaterOutputStream(ms);
								itos.Write(dd);
								itos.Flush();
								itos.Close();

								string resString = Encoding.UTF8.GetString(ms.ToArray());

								return resString;
							}
						}
					
						return "ERROR";
					
					} 
					else 
						return "ERROR";

			}

			catch {
			
				return "ERROR";
			
			}

		}

		public string GetData(string URL, String JSON)
		{

			string data = string.Empty;

			try 
			{
				ConnectivityManager connectivityManager = (ConnectivityManager)Context.GetSystemService (Context.ConnectivityService);

				if (connectivityManager.ActiveNetworkInfo != null) {


					if (connectivityManager.ActiveNetworkInfo.IsConnected == true) {

						// UploadString sends the JSON as a POST encoded in UTF-8 and returns the
						// reply body as a string.
						var cli = new WebClient () { Encoding = System.Text.Encoding.UTF8 };


						data = cli.UploadString (new System.Uri (URL), JSON);


						return data;


					}
					return "ERROR";
				} else
					return "ERROR";
			} catch {

				return "ERROR";

			}

		}
	}
}
