/*
 * Main home screen activity. It inflates the MAIN_MENU layout into the MENU_root switcher, fills
 * in the date, version, user name, unread message count, open job count and a driver score badge,
 * and its tiles lead to the job list, message list or driver score screens. OnCreate also gathers
 * device, Android, screen and IMEI details. When the stored user version differs from the
 * installed version code, it queues those details in the outbox together with a startupdata
 * request. Static change events from BO_Message_In, BO_Job and BO_DRIVER_SCORE refresh the
 * counters through RunOnUiThread, and OnDestroy detaches them. A background thread rewrites the
 * clock every ten seconds from OnCreate or OnRestart until OnStop.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Telephony;
using Android.Util;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;
using ELRIZA.MVC.SQL;
using Micronet.Hardware;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;



namespace ELRIZA
{
	/// <summary>
	/// Orientation and screen size changes go to OnConfigurationChanged instead of recreating the
	/// activity, so Load runs again on the same instance with its existing subscriptions and clock
	/// thread.
	/// </summary>
	[Activity (Label = "MAIN_APP_SCREEN",ConfigurationChanges= Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]			
	public class MAIN_APP_SCREEN : MENU
	{
		ImageButton BT;
		/// <summary>
		/// Clock thread running UpdateTime. OnCreate and OnRestart start a new one, and OnStop
		/// aborts it.
		/// </summary>
		Thread TRUPDATETIME;
		protected override void OnCreate (Bundle bundle)
		{
			// The spinner runs on the UI thread around the layout and Load work, and it is
			// cancelled once the event subscriptions are in place.
			var progressDialog1 = new ProgressDialog (this);
			progressDialog1.SetTitle ("Thinking..");
			progressDialog1.SetProgressStyle (ProgressDialogStyle.Spinner);
			progressDialog1.Show();
			
			
			
			
			base.OnCreate(bundle);
			View vvv = View.Inflate(this, Resource.Layout.MAIN_MENU, null);
			
			
			var PARENT = this.FindViewById<ViewSwitcher>(Resource.Id.MENU_root);
			
			PARENT.AddView(vvv);
            Load();
			
			
			
			
			
			
			
			// Static events hold a reference to each handler, so each of these additions is paired
			// with a removal in OnDestroy.
			BO_Message_In.OnMessageChanged += new BO_Message_In.MessageChanged(HandleOnMessageChanged);
            BO_Job.OnJobChanged +=new BO_Job.JobChanged(HandleOnJobChanged);
			BO_DRIVER_SCORE.ON_DRIVER_SCORE_REP+=new BO_DRIVER_SCORE.DRIVER_SCORE_REP(HandleON_DRIVER_SCORE_REP);
			progressDialog1.Cancel();
		
			DisplayMetrics metrics = Resources.DisplayMetrics;
			string deviceInfo = Android.OS.Build.Manufacturer+"-"+ Android.OS.Build.Model;
			string OSVersion = Android.OS.Build.VERSION.Release;
			
			
			// Each inventory record uses Name as a key and Version as the value. For example,
			// SCREEN gets height, width and dpi, such as "1280X800 240".
			List<BO_APP> APPS = new List<BO_APP>();
			
			BO_APP a = new BO_APP();
			a.Date = DateTime.Now;
			a.Name = "DEVICE";
			a.Version = deviceInfo;
			// Any manufacturer-model string containing MICRONET, in any letter case, sets
			// Util.IsMicronet, which later decides the wallpaper.
			if(deviceInfo.ToUpper().Contains("MICRONET"))
			{
				Util.IsMicronet=true;
			}
			else
			{
				Util.IsMicronet=false;
			}
			APPS.Add(a);
			
			BO_APP b = new BO_APP();
			b.Date = DateTime.Now;
			b.Name = "ANDROID";
			b.Version = OSVersion;
			APPS.Add(b);
			
			BO_APP c = new BO_APP();
			c.Date = DateTime.Now;
			c.Name = "SCREEN";
			c.Version = metrics.HeightPixels+"X"+metrics.WidthPixels+" "+metrics.DensityDpi;
			APPS.Add(c);
			
			// The package info supplies the version code compared below, the version name shown on
			// screen and the uid used for traffic counts.
			PackageInfo info = Application.PackageManager.GetPackageInfo("com.telremex.dalrirex", 0);
			
			// Reading the device ID can throw. The IMEI record is then left out and the other
			// records are still sent.
			try{
			var telephonyManager = (TelephonyManager)GetSystemService (TelephonyService);
			string IMEI = telephonyManager.DeviceId;
			BO_APP d = new BO_APP();
			d.Date = DateTime.Now;
			d.Name = "IMEI";
			d.Version = IMEI;
			APPS.Add(d);
			}
			catch(Exception S)
			{
				
			}
			
			
			
			
			
			
			
			BO_APPS APP_S=new BO_APPS();
			APP_S._APPLICATIONS=APPS;
			
			
			// The inventory is queued once per installed version code. After the APPS message and
			// the new version are saved, later starts skip this block until the version code
			// changes. A startupdata message with an empty JSON object is queued alongside.
			if(BO_User.GetCurrent().VESRSION != info.VersionCode)
			{
				
				BO_Outbox OO = new BO_Outbox();
                OO.MessageType = "APPS";
                OO.JSON = JsonConvert.SerializeObject(APP_S);
				
                OO.Save();
				BO_User.GetCurrent().VESRSION = info.VersionCode;
				BO_User.GetCurrent().Save();
				BO_Outbox OO1 = new BO_Outbox();
                OO1.MessageType = "startupdata";
                OO1.JSON = "{}";
                OO1.Save();
			}
			
			
			
			
			new TrafficStats();
			// Bytes received and sent under this app's uid. They are shown only for the customer
			// checked below.
			var RxBytes = TrafficStats.GetUidRxBytes(info.ApplicationInfo.Uid);
			var TxBytes = TrafficStats.GetUidTxBytes(info.ApplicationInfo.Uid);
			
			
			
			// A dot is placed after the first character of the version name, so "215" shows as
			// "Version 2.15". An empty name throws in Substring.
			this.FindViewById<TextView>(Resource.Id.Main_Screen_Version).Text="Version "+info.VersionName.Substring(0,1)+"."+info.VersionName.Substring(1,info.VersionName.Length-1);
			// For one specific customer ID, the version line also shows traffic in whole KB by
			// integer division. For example, 300000 received plus 700000 sent bytes gives "(976 Ko
			// )".
			if(BO_Device.GetCurrent().CustomerID.ToUpper()=="BD7577B6-4977-4FEE-897B-D42A55ACBBF7")
			{
				this.FindViewById<TextView>(Resource.Id.Main_Screen_Version).Text="Version "+info.VersionName.Substring(0,1)+"."+info.VersionName.Substring(1,info.VersionName.Length-1);
				this.FindViewById<TextView>(Resource.Id.Main_Screen_Version).Text+="("+((RxBytes+TxBytes)/1024)+" Ko )";
			}
			WallpaperManager Wallpaper;
			// The wallpaper is replaced only on Micronet devices.
			if (Util.IsMicronet)
			{
				
				Wallpaper = WallpaperManager.GetInstance (this);
				Wallpaper.SetResource (Resource.Drawable.Hudson_Valley_7);
			}
			
			// The clock thread starts only when the layout contains the time views.
			if(FindViewById<TextView>(Resource.Id.Main_Screen_TIME_Mins)!=null)
			{
				TRUPDATETIME = new Thread(new ThreadStart(UpdateTime));
				TRUPDATETIME.Start();
			}
		}
		
		public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
			// Load is re-run to rebuild the screen after rotation. Any exception it throws here is
			// caught and ignored.
			try
			{
				Load();
			}
			catch(Exception Ex)
			{
				
			}
		}

		/// <summary>
		/// Fills the menu. It loads the context menus when Second_MENU_root exists, then the main
		/// menu, click handlers, date, version, server start, unread count, user name, driver score
		/// and job count. It runs from OnCreate and again on each configuration change, so its
		/// handler and event additions repeat each time.
		/// </summary>
		private void Load()
		{
			
			Util.CheckChildren(FindViewById<LinearLayout>(Resource.Id.ROOT));

            if(FindViewById<ViewSwitcher>(Resource.Id.Second_MENU_root)!=null)
            {
                LoadMenuContext1(Resource.Layout.MAIN_MENU_CONTEXT1);
                LoadMenuContext2(Resource.Layout.MAIN_MENU_CONTEXT2);
            }

			LoadMenu(Resource.Layout.MAIN_MENU);
			
			View vv;
			// If LoadMenu did not put the job tile on screen, the main menu is inflated again into
			// MENU_root so the lookups below find their views.
			if(FindViewById<LinearLayout>(Resource.Id.Main_Menu_Job_Part)==null)
			{
				vv = View.Inflate(this, Resource.Layout.MAIN_MENU, null);
				var PARENT = this.FindViewById<ViewSwitcher>(Resource.Id.MENU_root);
				PARENT.AddView(vv);
			}
			FindViewById<LinearLayout>(Resource.Id.Main_Menu_Job_Part).Click 		+= HandleClick;
			FindViewById<LinearLayout>(Resource.Id.Footer_Messages).Click +=HandleClick1;
			FindViewById<LinearLayout>(Resource.Id.Footer_DriverScore_Area).Click +=HandleClick2;
			
			if(FindViewById<TextView>(Resource.Id.Main_Screen_TIME_Mins)!=null)
			{
				FindViewById<TextView>(Resource.Id.Main_Screen_TIME_Mins).Text=DateTime.Now.ToString("dd");
			   FindViewById<TextView>(Resource.Id.Main_Screen_Time_Month).Text=DateTime.Now.ToString("MMM. yyyy");
			   FindViewById<TextView>(Resource.Id.Main_Screen_TIME_Hours).Text=DateTime.Now.ToString("HH:mm");
			}
			
			
			BT = FindViewById<ImageButton>(Resource.Id.Main_Menu_BT);
			
			PackageInfo info = ApplicationContext.PackageManager.GetPackageInfo(this.PackageName, PackageInfoFlags.Activities | PackageInfoFlags.Services);
			
			
			FindViewById<TextView>(Resource.Id.Main_Screen_Version).Text="Version "+info.VersionName.Substring(0,1)+"."+info.VersionName.Substring(1,info.VersionName.Length-1);
			
			
			// Each time Load runs, the server helper is switched to non-serial mode and started.
			ServerHelper.IsSerialServer=false;
			ServerHelper.StartServer();
			FindViewById<TextView>(Resource.Id.Main_Screen_Messages_Count).Text=BO_Message_In.GetAllUnread().Count.ToString();
			FindViewById<TextView>(Resource.Id.Main_Screen_ID).Text=BO_User.GetCurrent().Name;
			BO_DRIVER_SCORE.ON_DRIVER_SCORE_REP+=new BO_DRIVER_SCORE.DRIVER_SCORE_REP(HandleON_DRIVER_SCORE_REP);
			
			
			// Score data cached in Util.SCOREDATA is reused. Only when it is null is
			// BO_DRIVER_SCORE.GetData called with 30, and its answer arrives through
			// ON_DRIVER_SCORE_REP.
			if(Util.SCOREDATA==null)
			{
				BO_DRIVER_SCORE.GetData(30,this);
			}
			else
			{
				HandleON_DRIVER_SCORE_REP(Util.SCOREDATA);
			}
			
			
			
			
			
			List<BO_Job> Jobs = BO_Job.GetAllOpen();
			
			// For a OneJOB user, the count shows the size of GetOneJob's list instead of all open
			// jobs.
			if(BO_User.GetCurrent().OneJOB)
			{
				
				
				Jobs = BO_Job.GetOneJob();
			}
			FindViewById<TextView>(Resource.Id.Main_Screen_Count).Text=string.Format("{0}", Jobs.Count);
			
			
		}
		
		
		
		
		/// <summary>
		/// Loops for the life of the clock thread. Every 10 seconds it posts to the UI thread a
		/// refresh of the day of month, the "MMM. yyyy" month line and the 24-hour "HH:mm" time. It
		/// ends only when OnStop aborts the thread.
		/// </summary>
		public void UpdateTime()
		{
			
			while(true)
			{
				RunOnUiThread(() =>{ 
					if(FindViewById<TextView>(Resource.Id.Main_Screen_TIME_Mins)!=null)
					{
					   FindViewById<TextView>(Resource.Id.Main_Screen_TIME_Mins).Text=DateTime.Now.ToString("dd");
					   FindViewById<TextView>(Resource.Id.Main_Screen_Time_Month).Text=DateTime.Now.ToString("MMM. yyyy");
					   FindViewById<TextView>(Resource.Id.Main_Screen_TIME_Hours).Text=DateTime.Now.ToString("HH:mm");
					}
					
					});
				// With a 10-second sleep, the minute shown can lag the real time by up to 10
				// seconds.
				Thread.Sleep(10000);
			}
		}
		
		
		/// <summary>
		/// Driver score tile. It opens Driver_Main and finishes this screen, with no time sheet or
		/// check gate.
		/// </summary>
		void HandleClick2(object sender, EventArgs e)
		{
			
			Intent AD = new Intent();
			AD.SetClass(this, typeof(Driver_Main));
			this.StartActivity(AD);
			Finish();
		}

		void HandleClick1(object sender, EventArgs e)
		{
			// The single & evaluates both sides. When the user must start a time sheet and none is
			// started, test2 runs on the UI thread, its result is only logged, and navigation
			// stops.
			if(BO_User.GetCurrent().FORCETIME &! BO_Activity_User.IsTimeSheetStart())
				{
					RunOnUiThread(() =>{ test2((Boolean returnValue) => {	Console.WriteLine (returnValue);}); });
					return;
				}
				
			// The defect check gate comes second, so a missing time sheet is prompted before a
			// missing check.
			if(BO_User.GetCurrent().FORCECHECK &! BO_ASSET_DEFECT_HEADER.IsCheckDone())
				{
					RunOnUiThread(() =>{ test((Boolean returnValue) => {	Console.WriteLine (returnValue); }); });
					return;
				}

			
			
			Intent AD = new Intent();
			AD.SetClass(this, typeof(MESSAGE_LISTL));
			this.StartActivity(AD);
			Finish();
		}

		/// <summary>
		/// Job tile. It applies the same two gates as the message tile, then opens JOB_LISTL and
		/// finishes this screen.
		/// </summary>
		void HandleClick(object sender, EventArgs e)
		{
			if(BO_User.GetCurrent().FORCETIME &! BO_Activity_User.IsTimeSheetStart())
				{
					RunOnUiThread(() =>{ test2((Boolean returnValue) => {	Console.WriteLine (returnValue);}); });
					return;
				}
				
			if(BO_User.GetCurrent().FORCECHECK &! BO_ASSET_DEFECT_HEADER.IsCheckDone())
				{
					RunOnUiThread(() =>{ test((Boolean returnValue) => {	Console.WriteLine (returnValue); }); });
					return;
				}

			
			
			Intent AD = new Intent();
			AD.SetClass(this, typeof(JOB_LISTL));
			this.StartActivity(AD);
			Finish();
		}
		
		
		
		protected override void OnPause()
		{
			
			
			base.OnPause();
		}
		
		protected override void OnDestroy ()
		{
			// These removals match the additions in OnCreate. Each -= takes off one subscription
			// of that handler.
			BO_Message_In.OnMessageChanged -= HandleOnMessageChanged;
			BO_Job.OnJobChanged -= HandleOnJobChanged;
			BO_DRIVER_SCORE.ON_DRIVER_SCORE_REP -= HandleON_DRIVER_SCORE_REP;
			
			base.OnDestroy ();
		}
		
		/// <summary>
		/// The clock starts again when the stopped screen comes back.
		/// </summary>
		protected override void OnRestart()
		{
			base.OnRestart();
			if(FindViewById<TextView>(Resource.Id.Main_Screen_TIME_Mins)!=null)
			{
				TRUPDATETIME = new Thread(new ThreadStart(UpdateTime));
				TRUPDATETIME.Start();
			}
		}
		
		protected override void OnStop()
		{
			// The PowerManager is read before base.OnStop. The thread is aborted on every stop,
			// and OnRestart creates a new one.
			PowerManager PM = PowerManager.FromContext(this);
			base.OnStop();
			if(PM.IsScreenOn && this.IsFinishing)
			{
				Finish();
			}
			if(TRUPDATETIME!=null)
			TRUPDATETIME.Abort();
		}
		/// <summary>
		/// Caches the list in Util.SCOREDATA, unsubscribes itself, and shows the footer badge only
		/// when the first item is of type FILE. Its ITTEXT is parsed as a score: below 3.33 picks
		/// POINT_3, below 6.66 picks POINT_2, and anything else picks POINT_1.
		/// </summary>
		private void HandleON_DRIVER_SCORE_REP (List<BO_DRIVER_SCORE_ITEM> DATA)
		{
			RunOnUiThread(() =>{ 
					Util.SCOREDATA=DATA;
					BO_DRIVER_SCORE.ON_DRIVER_SCORE_REP-=HandleON_DRIVER_SCORE_REP;
					if(DATA.Count>0)
					{
						this.FindViewById<LinearLayout>(Resource.Id.Footer_DriverScore_Area).Visibility=ViewStates.Visible;
						if(DATA[0].ITTYPE==BO_DRIVER_SCORE_ITEM_TYPE.FILE)
					{
						BO_DRIVER_SCORE_ITEM I = DATA[0];
						// Double.Parse throws when ITTEXT is not a number.
						Double SCORE = Double.Parse(I.ITTEXT);
						
						if(SCORE<(3.33))
						{
							(FindViewById<ImageView>(Resource.Id.Footer_DriverScore_Image)).SetImageResource(Resource.Drawable.POINT_3);
						}
						else if(SCORE<(6.66))
						{
							(FindViewById<ImageView>(Resource.Id.Footer_DriverScore_Image)).SetImageResource(Resource.Drawable.POINT_2);
						}
						else
						{
							(FindViewById<ImageView>(Resource.Id.Footer_DriverScore_Image)).SetImageResource(Resource.Drawable.POINT_1);
						}
						
						// A score of exactly 10 shows "10" with the fraction view hidden. Other
						// scores are split at '.', so 7.25 shows "7" and ".25", while 8 shows "8"
						// and an empty fraction.
						if(SCORE==10)
						{
						(FindViewById<TextView>(Resource.Id.Footer_DriverScore_TextV)).Text = "10";	
						(FindViewById<TextView>(Resource.Id.Footer_DriverScore_TextP)).Visibility=ViewStates.Gone;
						return;
						}
						(FindViewById<TextView>(Resource.Id.Footer_DriverScore_TextV)).Text = SCORE.ToString().Split('.')[0];
						(FindViewById<TextView>(Resource.Id.Footer_DriverScore_TextP)).Visibility=ViewStates.Visible;
						(FindViewById<TextView>(Resource.Id.Footer_DriverScore_TextP)).Text = (SCORE.ToString().Split('.').Length>1)?"."+SCORE.ToString().Split('.')[1]:"";
					}
					else
					{
						this.FindViewById<LinearLayout>(Resource.Id.Footer_DriverScore_Area).Visibility=ViewStates.Gone;
					}	
					}
					else
					{
						this.FindViewById<LinearLayout>(Resource.Id.Footer_DriverScore_Area).Visibility=ViewStates.Gone;
					}
					} );
		}
		/// <summary>
		/// Recomputes the job count the same way Load does, for job change events and OnResume.
		/// </summary>
		private void ShowJob()
		{
			List<BO_Job> Jobs = BO_Job.GetAllOpen();
			
			if(BO_User.GetCurrent().OneJOB)
			{
				
				
				Jobs = BO_Job.GetOneJob();
			}
			
			FindViewById<TextView>(Resource.Id.Main_Screen_Count).Text=string.Format("{0}", Jobs.Count);
		}

		/// <summary>
		/// The changed job and state are not used; the whole count is recomputed on the UI thread.
		/// </summary>
		private void HandleOnJobChanged (BO_Job J,int State)
		{
			RunOnUiThread(() =>{ 
					ShowJob();
					} );
		}

		private void HandleOnMessageChanged (BO_Message_In M)
		{
			RunOnUiThread(() =>{ 
					FindViewById<TextView>(Resource.Id.Main_Screen_Messages_Count).Text=BO_Message_In.GetAllUnread().Count.ToString();
					} );
		}
		/// <summary>
		/// Refreshes both counters each time the screen comes to the front, including after
		/// returning from other screens.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			FindViewById<TextView>(Resource.Id.Main_Screen_Messages_Count).Text=BO_Message_In.GetAllUnread().Count.ToString();
			
			ShowJob();
		}
		
	}
}
