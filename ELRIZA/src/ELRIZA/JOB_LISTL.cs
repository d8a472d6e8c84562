/*
 * Shows the job list screen: Load inflates the list layout into a view switcher, wires filter
 * buttons, function keys and a battery receiver, then fills the list. PopulateTable is the single
 * place that loads jobs for a filter value, computes each job's distance from the current GPS
 * position and rebuilds the adapter, and it stores that value in CurFilter. Filter buttons, the
 * job-change event and the distance buttons all go through PopulateTable. Every screen opened from
 * here gets CurFilter as the "FILTER" extra, and on create Load reads the same extra.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using ELRIZA.MVC;
using ELRIZA.MVC.BO;
using Android.Util;


namespace ELRIZA
{
	/// <summary>
	/// Orientation and screen-size changes are handled in OnConfigurationChanged rather than by
	/// recreating the activity.
	/// </summary>
	[Activity (Label = "JOB_LISTL", ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation|Android.Content.PM.ConfigChanges.ScreenSize)]			
	public class JOB_LISTL : MENU
	{
		/// <summary>
		/// Replaced by a new instance in each Load before it is registered for battery-changed
		/// broadcasts; OnStop unregisters it.
		/// </summary>
		private MrBat1 DDD = new MrBat1(); 

		private ImageButton BT;		
		private double? CurLattitude=0;
		private double? CurLongitude=0;

		/// <summary>
		/// Jobs shown in the list; JobListItemClick indexes into it by row position, so it must
		/// match the adapter built in PopulateTable.
		/// </summary>
		protected IList<BO_Job> Jobs;
		protected ListView JobListView;
		protected JOB_LIST_ADAPTATER JobListAdapter;
		/// <summary>
		/// Current filter value, overwritten by every PopulateTable call and passed on to the
		/// screens this one opens.
		/// </summary>
		private int CurFilter=0;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);
			// Load also runs on configuration changes, so everything it wires up must tolerate a
			// second pass.
			Load ();
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
			Load ();
		}

		private void Load()
		{
			// Detached first so a repeated Load leaves at most one key handler, and none when the
			// layout has ViewSpitGlobal.
			OnKeyDownF -= HandleOnKeyDownF;

			View Base = View.Inflate (this, Resource.Layout.JOB_LIST, null);
			ViewSwitcher VS = FindViewById<ViewSwitcher> (Resource.Id.ViewSpitJoblist);
			VS.AddView (Base);

			BT = FindViewById<ImageButton> (Resource.Id.JOBLIST_BT);			

			LoadMenu (Resource.Layout.MENU_MAIN);

			// Without a ViewSpitGlobal switcher the two split context menus, the function-key
			// handler and the back-to-home button are used; otherwise a single global context menu
			// is loaded.
			if (FindViewById<ViewSwitcher> (Resource.Id.ViewSpitGlobal) == null)
			{
				LoadMenuContext1 (Resource.Layout.MENU_JOBLIST_CONTEXT1);
				LoadMenuContext2 (Resource.Layout.MENU_JOBLIST_CONTEXT2);

				OnKeyDownF += HandleOnKeyDownF;

				FindViewById<Button> (Resource.Id.BTNJOBListContext2backtohome).Click += HandleClick2;
			}
			else
			{
				LoadMenuContext (Resource.Layout.MENU_JOBLIST_CONTEXTGLOBAL);
			}

			JobListView = FindViewById<ListView> (Resource.Id.joblist);

			// Uses the filter handed in by the calling screen, defaulting to the open-jobs filter.
			PopulateTable (Intent.GetIntExtra ("FILTER", (int)Filtre_joblist.Ouverts));


			FindViewById<Button> (Resource.Id.jobfilter1).Click += ClickJobListALL;
			FindViewById<Button> (Resource.Id.jobfilter2).Click += ClickJobListALLOpen;

			FindViewById<Button> (Resource.Id.jobfilter3).Click += ClickJobListTodayOpen;

			FindViewById<Button> (Resource.Id.jobfilter7).Click += ClickJobMileage;
			FindViewById<Button> (Resource.Id.jobfilter8).Click += ClickAcceptAll;

			FindViewById<Button> (Resource.Id.jobfilter12).Click += ClickJobDistLess;
			FindViewById<Button> (Resource.Id.jobfilter11).Click += ClickJobDistMore;


			FindViewById<Button> (Resource.Id.jobfilter13).Click += HandleClick;
			FindViewById<Button> (Resource.Id.jobfilter14).Click += HandleClick1;

			// Without EDITJOB the contact button loses its handler, text and icon, so it does
			// nothing.
			if (!BO_User.GetCurrent().EDITJOB)
			{
				FindViewById<Button>(Resource.Id.jobfilter14).Click -= HandleClick1;
				FindViewById<Button>(Resource.Id.jobfilter14).Text = "";
				FindViewById<Button>(Resource.Id.jobfilter14).SetCompoundDrawables(null,null,null,null);
			}

			if (JobListView != null)
			{
				JobListView.DescendantFocusability = DescendantFocusability.BeforeDescendants;
				JobListView.ItemClick += JobListItemClick;
			}


			// Static event: removing before adding prevents duplicate refreshes when Load runs
			// again, and OnDestroy removes it.
			BO_Job.OnJobChanged -= HandleOnJobChanged;
			BO_Job.OnJobChanged += HandleOnJobChanged;
			OnBtPressed-= HandleOnBtPressed;
			OnBtPressed+= HandleOnBtPressed;

			SetCurrentMenu (Resource.Layout.MENU_JOBLIST);

			// With NOASSET only the label and icon are cleared; the click handler stays attached,
			// and HandleClick checks the flag again.
			if (BO_User.GetCurrent().NOASSET)
			{
				FindViewById<Button>(Resource.Id.jobfilter13).Text = "";
				FindViewById<Button>(Resource.Id.jobfilter13).SetCompoundDrawables (null, null, null, null);
			}

			DDD = new MrBat1();
			DDD.Bat=FindViewById<ImageView>(Resource.Id.JOBLIST_BAT);
			RegisterReceiver(DDD,new IntentFilter(Intent.ActionBatteryChanged));

			// CurFilter already holds the value set by the PopulateTable call above, so this
			// reloads the same filter.
			PopulateTable(CurFilter);
		}

		private void HandleClick2 (object sender, EventArgs e)
		{
			Intent intent = new Intent ();
			intent.SetClass (this, typeof(MAIN_APP_SCREEN));
			StartActivity (intent);
			Finish ();
		}

		/// <summary>
		/// Maps F1–F11 (no F10) to the matching buttons; F1 and F2 also leave their button shown as
		/// pressed after the click.
		/// </summary>
		private void HandleOnKeyDownF (Keycode keycode)
		{

			FindViewById<Button> (Resource.Id.jobfilter1).Pressed = false;
			FindViewById<Button> (Resource.Id.jobfilter3).Pressed = false;

			switch (keycode)
			{

			case Keycode.F1: 
				FindViewById<Button> (Resource.Id.jobfilter1).PerformClick ();
				FindViewById<Button> (Resource.Id.jobfilter1).Pressed = true;
				break;

			case Keycode.F2: 
				FindViewById<Button> (Resource.Id.jobfilter3).PerformClick ();
				FindViewById<Button> (Resource.Id.jobfilter3).Pressed = true;
				break;

			case Keycode.F3:
				FindViewById<Button> (Resource.Id.jobfilter8).PerformClick ();
				break;

			case Keycode.F4:
				FindViewById<Button> (Resource.Id.jobfilter13).PerformClick ();
				break;

			case Keycode.F5:
				FindViewById<Button> (Resource.Id.jobfilter14).PerformClick ();
				break;

			case Keycode.F6:
				FindViewById<Button> (Resource.Id.BTNJOBListContext2backtohome).PerformClick ();
				break;
			
			case Keycode.F7:
				FindViewById<Button> (Resource.Id.jobfilter2).PerformClick ();
				break;

			case Keycode.F8:
				FindViewById<Button> (Resource.Id.jobfilter7).PerformClick ();
				break;

			case Keycode.F9:
				FindViewById<Button> (Resource.Id.jobfilter11).PerformClick ();
				break;

			case Keycode.F11:
				FindViewById<Button> (Resource.Id.jobfilter12).PerformClick ();
				break;
			}
		}

		private void HandleClick1 (object sender, EventArgs e)
		{
			Intent intent = new Intent ();
			intent.SetClass (this, typeof(CONTACT_FIND));
			// The current filter is passed along so the contact screen receives the list's filter.
			intent.PutExtra ("FILTER", CurFilter);
			StartActivity (intent);
			Finish ();
		}

		private void HandleClick (object sender, EventArgs e)
		{
			if (!BO_User.GetCurrent().NOASSET)
			{
				Intent intent = new Intent ();
				intent.SetClass (this, typeof(VAN_STOCK));
				intent.PutExtra ("JOB", 0);
				intent.PutExtra ("FILTER", CurFilter);
				StartActivity (intent);
				Finish ();
			}
		}

		protected override void OnStop()
		{
			PowerManager powerManager = PowerManager.FromContext (this);
			try
			{
				// Unregistering a receiver that is not registered throws, which is ignored here.
				UnregisterReceiver(DDD);
			}catch 
			{
				
			}
			base.OnStop();
			// The activity is finished only while the screen is on and it is already finishing.
			if (powerManager.IsScreenOn && IsFinishing)
			{
				Finish ();
			}
		}

		private void HandleOnBtPressed()
		{
		}

		private void HandleOnJobChanged(BO_Job J,int State)
		{
			// Refreshing runs on the UI thread because the list and title views are changed there.
			RunOnUiThread (() =>
			{
				PopulateTable (CurFilter);
			});
		}

		void ClickAcceptAll(object sender, EventArgs e)
		{
			// Only OPEN jobs are selected; each is moved to ACCEPTED through SetStatus, then the
			// list is rebuilt with the current filter.
			List<BO_Job> L = BO_Job.GetAll ().FindAll (x => x.JobStatus ==(int)BO_JOB_JobStatus.OPEN);

			foreach (BO_Job Q in L)
			{
				if (Q.JobStatus == (int)BO_JOB_JobStatus.OPEN)
				{
					Q.SetStatus (BO_JOB_JobStatus.ACCEPTED);
				}
			}

			HideContextMenu();
			PopulateTable (CurFilter);
		}

		protected override void OnResume ()
		{

			base.OnResume ();
		}

		protected override void OnDestroy ()
		{
			BO_Job.OnJobChanged -= HandleOnJobChanged;
			base.OnDestroy ();
		}

		private void JobListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// Row position indexes directly into Jobs, which is the list the adapter was built
			// from.
			BO_Job Job=Jobs[(int)e.Position];

			Intent intent = new Intent ();
			intent.SetClass (this, typeof(JOB_DETAILSL));
			intent.PutExtra ("JOB", Job.ID);
			// Position is sent 1-based with the total, e.g. the third of eight rows sends 3 and 8.
			intent.PutExtra ("POSITION", (int)e.Position+1);
			intent.PutExtra ("POSITIONTOTAL", (int)Jobs.Count());
			intent.PutExtra ("FILTER",CurFilter);
			StartActivity (intent);
			Finish ();
		}



		void ClickJobDistLess (object sender, EventArgs e)
		{
			
			// The distance limit is read from jobfilter10's text, so that text must parse as an
			// integer.
			int Dist = int.Parse (FindViewById<Button> (Resource.Id.jobfilter10).Text);

			// Steps of 1 from 10 down to 1, otherwise steps of 10: 10 becomes 9, 30 becomes 20.
			if (Dist <= 10 & Dist>0)
			{
				Dist -= 1;
			}
			else
			{
				Dist -= 10;
			}

			FindViewById<Button> (Resource.Id.jobfilter10).Text = Dist.ToString();

			// The list is rebuilt with filter value 3, not with CurFilter.
			PopulateTable (3);
		}

		void ClickJobDistMore (object sender, EventArgs e)
		{
			int Dist = int.Parse (FindViewById<Button> (Resource.Id.jobfilter10).Text);

			// Mirrors ClickJobDistLess: 9 becomes 10, 10 becomes 20.
			if (Dist < 10)
			{
				Dist += 1;
			}
			else 
			{
				Dist += 10;
			}

			FindViewById<Button> (Resource.Id.jobfilter10).Text = Dist.ToString();

			PopulateTable (3);
		}

		void ClickJobListALL(object sender, EventArgs e)
		{
			HideContextMenu();
			PopulateTable((int)Filtre_joblist.Tous);
		}

		void ClickJobMileage(object sender, EventArgs e)
		{
			HideContextMenu();
			PopulateTable((int)Filtre_joblist.Distance);
		}

		void ClickJobListALLOpen(object sender, EventArgs e)
		{
			HideContextMenu();
			PopulateTable((int)Filtre_joblist.Ouverts);
		}
		void ClickJobListTodayOpen(object sender, EventArgs e)
		{
			HideContextMenu();
			PopulateTable((int)Filtre_joblist.Jour);
		}

		void ClickHome(object sender, EventArgs e)
		{
			HideContextMenu();
			Finish ();
		}

		private void PopulateTable(Int32 Filter)
		{
			// The position is captured once per rebuild, so distances reflect the GPS fix at the
			// time of the last refresh.
			CurLattitude = GpsHelper.CurLatitude;
			CurLongitude = GpsHelper.CurLongitude;
			CurFilter = Filter;


			// All four filter buttons are cleared before the active one gets focus, so only the
			// chosen filter stands out.
			FindViewById<Button> (Resource.Id.jobfilter1).Pressed = false;
			FindViewById<Button> (Resource.Id.jobfilter2).Pressed = false;
			FindViewById<Button> (Resource.Id.jobfilter3).Pressed = false;
			FindViewById<Button> (Resource.Id.jobfilter7).Pressed = false;

			switch (Filter)
			{
				case (Int32)Filtre_joblist.Jour: 
				FindViewById<Button> (Resource.Id.jobfilter3).RequestFocus(); 
				break;

				case (Int32)Filtre_joblist.Ouverts: 
				FindViewById<Button> (Resource.Id.jobfilter2).RequestFocus(); 
				break;

				case (Int32)Filtre_joblist.Tous: 
				FindViewById<Button> (Resource.Id.jobfilter1).RequestFocus(); 
				break;

				case (Int32)Filtre_joblist.Distance: 
				FindViewById<Button> (Resource.Id.jobfilter7).RequestFocus(); 
				break;
			}
				
			try
			{

				// With OneJOB the filter is ignored and no distances are computed or applied.
				if (BO_User.GetCurrent().OneJOB)
				{
					FindViewById<TextView> (Resource.Id.joblisttitle).SetText (Resource.String.TodayOpen);
					Jobs = BO_Job.GetOneJob ();
				}
				else
				{
					switch (Filter)
					{
						case (Int32)Filtre_joblist.Jour: 
							FindViewById<TextView> (Resource.Id.joblisttitle).SetText (Resource.String.TodayOpen);
							Jobs = BO_Job.GetAllToday ();
							break;
				
						case (Int32)Filtre_joblist.Ouverts: 
							FindViewById<TextView> (Resource.Id.joblisttitle).SetText (Resource.String.AllOpen);
							Jobs = BO_Job.GetAllOpen (); 
							break;
				
						case (Int32)Filtre_joblist.Tous: 
							FindViewById<TextView> (Resource.Id.joblisttitle).SetText (Resource.String.All);
							Jobs = BO_Job.GetAll ();
							break;
		
						case (Int32)Filtre_joblist.Distance: 
							FindViewById<TextView> (Resource.Id.joblisttitle).SetText (Resource.String.Mileage);
							Jobs = BO_Job.GetAllOpen ();
							break;
					}
					// Distances are computed when the latitude is non-zero or null; a latitude of
					// exactly 0 skips them and keeps every job.
					if (CurLattitude!=0 || CurLattitude==null)
					{
						List<BO_Job> ListToRemove = new List<BO_Job> ();
						foreach (BO_Job Q in Jobs)
						{
							//Distance
							// A job without coordinates is measured from 0, 0, as GetDistance does for a
							// missing position.
							if (BO_User.GetCurrent ().Distance == "mi")
							{
								Q.LastDistance = (double)GpsHelper.GetDistance (CurLattitude, Q.JobContact_ContactCenter_Latitude ?? 0, CurLongitude, Q.JobContact_ContactCenter_Longitude ?? 0, Units.Miles);
							}
							else
							{
								Q.LastDistance = (double)GpsHelper.GetDistance (CurLattitude, Q.JobContact_ContactCenter_Latitude ?? 0, CurLongitude, Q.JobContact_ContactCenter_Longitude ?? 0, Units.Kilometers);
							}

							// The Distance filter drops jobs farther than the limit; e.g. with
							// limit 20, a job at 23.5 is removed and one at 20 stays.
							if (Filter == (Int32)Filtre_joblist.Distance)
							{
								Int32 Dist = int.Parse (FindViewById<Button> (Resource.Id.jobfilter10).Text);
								if (Q.LastDistance > Dist)
								{
									ListToRemove.Add (Q);
								}
							}
						}

						// Removal happens after the loop because removing from Jobs while
						// enumerating it would break the foreach.
						foreach (BO_Job Job in ListToRemove)
						{
							Jobs.Remove (Job);
						}
					}
				}
				// The job count is appended to the title set above, e.g. a title of "All" with
				// five jobs becomes "All (5)".
				FindViewById<TextView>(Resource.Id.joblisttitle).Text =FindViewById<TextView>(Resource.Id.joblisttitle).Text+" ("+Jobs.Count.ToString()+")";
				FindViewById<TextView>(Resource.Id.joblisttitle).RefreshDrawableState();
				// A new adapter is built on every call, so the list always shows the current Jobs
				// instance.
				JobListView.Adapter= JobListAdapter = new JOB_LIST_ADAPTATER(this, Jobs);
			}
			catch { }
		}
	}
}
