/*
 * Lists either incoming messages (filter 0) or outgoing messages (filter 1) in one ListView, and
 * JobBT1 switches between them. PopulateTable is the only place that loads the data, builds a new
 * adapter and records the filter in CurFilter. Item clicks, the toggle and OnResume all read that
 * filter. Load runs on creation and on configuration changes. It wires menus, keys and buttons,
 * and subscribes to the static BO_Message_In.OnMessageChanged so changes refresh the list.
 * Selecting an incoming message opens MESSAGE_DETAILS, while an outgoing message or a new mail
 * opens MESSAGE_COMPOSE.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;

using ELRIZA.MVC.BO;

namespace ELRIZA
{
	[Activity (Label = "MESSAGE_LISTL", ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class MESSAGE_LISTL : MENU
	{
		protected IList<BO_Message_In> MessageIN;
		protected IList<BO_Message_Out> MessageOUT;
		protected ListView JobListView;
		protected MESSAGE_LIST_ADAPTATOR MessageListAdapter;
		private int CurFilter;
		ImageButton BT;
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			Load();
		}
		
		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) {
			base.OnConfigurationChanged(newConfig);
			Load();
		}
		
		private void Load() 
		{
			// Unsubscribing first prevents the key handler from being attached twice when Load
			// reruns after a configuration change.
			OnKeyDownF-=HandleOnKeyDownF;
			
			View child = View.Inflate(this, Resource.Layout.MESSAGE_LIST, null);
			FindViewById<ViewSwitcher>(Resource.Id.mSwitcher).AddView(child);
			
			BT = FindViewById<ImageButton>(Resource.Id.ContextMenu);
			
			
			// Menu Screen
			LoadMenu(Resource.Layout.MENU_MAIN);
			
			
			// Test tablet/phone
			if (FindViewById<ViewSwitcher>(Resource.Id.contextMenuSwitcher) == null)
			{
				LoadMenuContext1(Resource.Layout.MENU_CONTEXT_MESSAGE_LIST);
				LoadMenuContext2(Resource.Layout.MENU_CONTEXT_MESSAGE_LIST_2);
				OnKeyDownF+=HandleOnKeyDownF;
				// Menu1btLink1 is only wired in this branch; its click, also reachable with F6,
				// returns to MAIN_APP_SCREEN.
				FindViewById<Button>(Resource.Id.Menu1btLink1).Click+= this.HandleClick;
				
			}
			else
			{
				LoadMenuContext(Resource.Layout.MENU_CONTEXT_MESSAGE_LIST_SMT);
			}
			
			JobListView = FindViewById<ListView>(Resource.Id.lvJobs);
			// The FILTER extra, defaulting to 0, lets a screen that opened from the outgoing tab
			// return to that tab.
			PopulateTable(Intent.GetIntExtra("FILTER", 0));
			FindViewById<Button>(Resource.Id.JobBT2).Click += this.ClickSendMail;
			FindViewById<Button>(Resource.Id.JobBT1).Click += this.ClickBT1;
			
			if (JobListView != null)
	        {
	            JobListView.ItemClick +=new System.EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(this.JobListItemClick);
	        }
			// Static event, so this subscription keeps the activity reachable from BO_Message_In
			// until OnDestroy removes it.
			BO_Message_In.OnMessageChanged -= this.HandleOnMessageChanged;
			BO_Message_In.OnMessageChanged += this.HandleOnMessageChanged;
			SetCurrentMenu(Resource.Id.MenuMessages);
			
		}

		private void HandleClick (object sender, EventArgs e)
		{
			Intent intent2 = new Intent();
			intent2.SetClass(this, typeof(MAIN_APP_SCREEN));
			StartActivity(intent2);
			Finish();
		}
		
		/// <summary>
		/// F1 toggles the filter through JobBT1, F7 starts a new mail through JobBT2, and F6 clicks
		/// Menu1btLink1.
		/// </summary>
		private void HandleOnKeyDownF(Keycode keycode)
		{
			switch(keycode)
			{
				case Keycode.F1:
	            FindViewById<Button>(Resource.Id.JobBT1).PerformClick();
	            break;
	        	
	        	case Keycode.F7:
	            FindViewById<Button>(Resource.Id.JobBT2).PerformClick();
	            break;
	            
	            case Keycode.F6:
	            FindViewById<Button>(Resource.Id.Menu1btLink1).PerformClick();
	            break;
	            
			}
		}
        
        private void HandleOnMessageChanged(BO_Message_In J)
        {
            // The changed message is ignored and the list is always repopulated with filter 0, so
            // a change while the outgoing tab is shown switches back to incoming. RunOnUiThread
            // keeps the view updates on the UI thread.
            RunOnUiThread(() => PopulateTable(0));
        }
        
        
		
		protected override void OnStop ()
        {
            PowerManager pm = (PowerManager)PowerManager.FromContext(this);
            base.OnStop ();
            if (pm.IsScreenOn && IsFinishing)
            {
                this.Finish();
            }
        }
		
		protected override void OnDestroy ()
		{
			BO_Message_In.OnMessageChanged -= this.HandleOnMessageChanged;
			base.OnDestroy ();
		}
		
		private void ClickBT1(object sender, EventArgs e)
        {			
			// Flips between the two lists: 0 becomes 1, and any other value becomes 0.
			if (CurFilter == 0) PopulateTable(1);
			else PopulateTable(0);
			HideContextMenu();
		}
		
		private void MENU_CLICK (object sender, EventArgs e)
		{
			ShowMenu();
		}
		
		private void MENU_CLICK_CLOSE (object sender, EventArgs e)
		{
			Toggle();
		
		}
		
		
		//Reload The Current Page
		protected override void OnResume() {
			base.OnResume();
			// Reloads with the current filter so changes made elsewhere appear when the screen
			// returns.
			PopulateTable(CurFilter);
		}
		
		private void JobListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            if (CurFilter == 0) {
				BO_Message_In Ms = MessageIN[e.Position];
				Intent intent = new Intent();
				intent.SetClass(this, typeof(MESSAGE_DETAILS));
				intent.PutExtra("MESSAGE", Ms.ID);
				// POSITION is one-based, so the third row sends 3 along with the list's total
				// count.
				intent.PutExtra("POSITION", (e.Position+1));
				intent.PutExtra("POSITIONTOTAL", MessageIN.Count());
				intent.PutExtra("FILTER", CurFilter);
				StartActivity(intent);
				this.Finish();
			}
            else
            {
            	BO_Message_Out Mes = MessageOUT[e.Position];
				Intent intent = new Intent();
				intent.SetClass(this, typeof(MESSAGE_COMPOSE));
				intent.PutExtra("MESSAGE", Mes.ID);
				intent.PutExtra("POSITION", (e.Position+1));
				intent.PutExtra("POSITIONTOTAL", MessageOUT.Count());
				intent.PutExtra("FILTER", CurFilter);
				StartActivity(intent);
				this.Finish();
			}
            
        }
		
		private void ClickSendMail(object sender, EventArgs e)
		{
			HideContextMenu();
			Intent intent = new Intent();
			intent.SetClass(this, typeof(MESSAGE_COMPOSE));
			// Sends -1 instead of a saved message ID.
			intent.PutExtra("MESSAGE", -1);
			StartActivity(intent);
			this.Finish();
		}
		
		private void ClickHome(object sender, EventArgs e)
		{
			HideContextMenu();
			Finish();
		}
		
		//Populates The List
		private void PopulateTable(int Filter)
		{
			// CurFilter is updated before loading, so it changes even if the load below throws.
			CurFilter = Filter;
			// Any exception while loading is swallowed, and the list keeps whatever adapter it
			// had.
			try
            {
				// A filter other than 0 or 1 matches no case, so the previously built adapter is
				// attached again.
				switch (Filter)
					{
						case 0:
							MessageIN = BO_Message_In.GetAllMessage();
							MessageListAdapter = new MESSAGE_LIST_ADAPTATOR(this, MessageIN);
							FindViewById<TextView>(Resource.Id.InJobs).SetText(Resource.String.ID5, TextView.BufferType.Normal);
							FindViewById<TextView>(Resource.Id.InJobs).Text = FindViewById<TextView>(Resource.Id.InJobs).Text + "(" + MessageIN.Count.ToString() +")";
							FindViewById<Button>(Resource.Id.JobBT1).SetText(Resource.String.ID9);
							break;
						case 1:
							FindViewById<TextView>(Resource.Id.InJobs).SetText(Resource.String.ID4, TextView.BufferType.Normal);
							MessageOUT = BO_Message_Out.GetAllMessage();
							MessageListAdapter = new MESSAGE_LIST_ADAPTATOR(this, MessageOUT);
							FindViewById<Button>(Resource.Id.JobBT1).SetText(Resource.String.ID20);
							FindViewById<TextView>(Resource.Id.InJobs).Text = FindViewById<TextView>(Resource.Id.InJobs).Text + "(" + MessageOUT.Count.ToString() +")";
							break;
					}
				JobListView.Adapter = null;
				JobListView.Adapter = MessageListAdapter;
			} 
			catch{}
			
		}
	}
}
