/*
 * Lets the user search contacts for a job and pick one to see that contact's stock. On start it
 * reads the job and usage ids from the launching intent and fills the list from
 * BO_CONTACT.GetForJobCreation. Once the search box holds more than two characters it runs
 * BO_CONTACT.SearchContact, and the reply comes back through a static event that rebuilds the list
 * on the UI thread. Tapping a row opens CONTACT_STOCK. The F2 key, the CT_STOCK button or the main
 * menu button open STOCK_LIST for the job instead. Each of these navigations finishes this
 * activity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Telephony;
using System;
using Android.Widget;
using System.Collections;
using System.Collections.Generic;
using ELRIZA.MVC.BO;
using Android.Views;
using Android.Media;
using Android.Text;
using Android.Graphics;
using Newtonsoft.Json;

namespace ELRIZA
{
	/// <summary>
	/// Because the activity handles keyboard and orientation changes itself, Android does not
	/// recreate it on rotation, and OnConfigurationChanged calls Load instead.
	/// </summary>
	[Activity (Label = "CONTACT_FIND",ConfigurationChanges =( ConfigChanges.KeyboardHidden | ConfigChanges.Orientation))]	

	public class CONTACT_FIND_STOCK : MENU
	{
		private ImageButton BT;
		/// <summary>
		/// Taken from the "USE_IN" extra, defaulting to 0, and passed unchanged to CONTACT_STOCK.
		/// </summary>
		private int USE_IN=0;





		/// <summary>
		/// Read from the "JOB_ID" extra but sent on under the key "JOB" to STOCK_LIST and under
		/// "JOB_ID" to CONTACT_STOCK.
		/// </summary>
		private int JOB_ID=0;
		private ProgressDialog dialog;
		protected IList<BO_CONTACT> Question;
		protected ListView QuestionView;
		protected CONTACT_LIST_ADAPTATER JobListAdapter = null;
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			USE_IN=Intent.GetIntExtra("USE_IN",0);
			JOB_ID=Intent.GetIntExtra("JOB_ID",0);

			// Load has to run first because it sets QuestionView. Without it, PopulateTable's
			// adapter assignment throws inside its try block and the list stays empty.
			Load ();
			PopulateTable(BO_CONTACT.GetForJobCreation ());
		}
		public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
			Load ();
		}
		void Load()
		{
			// Removing both handlers before Load attaches one of them keeps a repeated Load, such
			// as after rotation, from subscribing twice. Removing a handler that was never added
			// does nothing.
			this.OnKeyDownF-=HandleOnKeyDownF;
			this.OnMenuBtClick-=HandleOnMenuBtClick;
			View V1= View.Inflate(this, Resource.Layout.CON_FIND_LIST, null);
			this.FindViewById<ViewSwitcher> (Resource.Id.container).AddView (V1);


			this.BT = FindViewById<ImageButton> (Resource.Id.BT);
			

			FindViewById<TextView> (Resource.Id.TXT).TextChanged+=HandleTextChanged;

			QuestionView = FindViewById<ListView>(Resource.Id.PersonListView);
			
			
			this.SlidingMenu.IsSlidingEnabled = false;

			// The layout's teammu switcher decides the mode. Without it, the context menus, the F2
			// key handler and the CT_STOCK button are wired. With it, the main button shows the
			// back image and its click opens STOCK_LIST.
			if (this.FindViewById<ViewSwitcher> (Resource.Id.teammu) == null) {
				this.LoadMenuContext1 (Resource.Layout.J_DETAIL_CONTEXT); ;
				this.LoadMenuContext2 (Resource.Layout.J_DETAIL_CONTEXT2); ;
				this.OnKeyDownF+=HandleOnKeyDownF;

				Button CTSTOCK=this.FindViewById<Button>(Resource.Id.CT_STOCK);
				CTSTOCK.Click+=HandleClick2;

			} else {
				this.SetMainButtonImage(Resource.Drawable.BACKV2);
				this.OnMenuBtClick+=HandleOnMenuBtClick;

			}
			

			FindViewById<TextView> (Resource.Id.MES).SetText (Resource.String.CONTACT_FIND);
		}



		void HandleClick2 (object sender, EventArgs e)
		{
			Intent INT1 = new Intent ();
			INT1.SetClass (this, typeof(STOCK_LIST));
			INT1.PutExtra ("JOB", JOB_ID);
			this.StartActivity (INT1);
			
			this.Finish ();
		}

		void HandleClick1 (object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Only F2 acts. Every other key is ignored here.
		/// </summary>
		void HandleOnKeyDownF (Keycode keycode)
		{
			if (keycode == Keycode.F2) 
			{
				Intent INT1=new Intent();
				INT1.SetClass(this,typeof(STOCK_LIST));
				INT1.PutExtra("JOB",JOB_ID);
				this.StartActivity(INT1);
				
				this.Finish();
			}
			
		}
		void HandleOnMenuBtClick()
		{
			Intent INT1=new Intent();
			INT1.SetClass(this,typeof(STOCK_LIST));
			INT1.PutExtra("JOB",JOB_ID);
			this.StartActivity(INT1);
			
			this.Finish();
		}
		protected override void OnStop()
		{
			PowerManager pm = PowerManager.FromContext(this);
			base.OnStop();
			
			if(pm.IsScreenOn & this.IsFinishing)
			{
				this.Finish();
			}
			
		}






		void HandleClick (object sender, EventArgs e)
		{
			
			HideContextMenu ();
			
		}

		void HandleTextChanged (object sender, TextChangedEventArgs e)
		{
			TextView TX=FindViewById<TextView>(Resource.Id.TXT);
			int i = TX.Length ();
			// A search starts only from three characters on. For example, "ab" does nothing, while
			// "abc" subscribes and searches.
			if (2 < i) {
				// The handler is attached before SearchContact is called, so it is already
				// listening when the reply event fires.
				BO_CONTACT.ON_CONTACT_SEARCH_REP+=HandleON_CONTACT_SEARCH_REP;
				BO_CONTACT.SearchContact(TX.Text,this);
			}

			
		}
		void HandleON_CONTACT_SEARCH_REP (List<BO_CONTACT> LI)
		{
			// The handler detaches itself, so each subscription handles one reply. The list is
			// then rebuilt on the UI thread, because Android views may only be changed there.
			BO_CONTACT.ON_CONTACT_SEARCH_REP-=HandleON_CONTACT_SEARCH_REP;
			this.RunOnUiThread (()=>{
				PopulateTable(LI);
				if(dialog!=null)
				{
					dialog.Cancel ();
				}
			});
		}
		
		
		
	
		/// <summary>
		/// Each call builds a new adapter over the given list and hooks its row click. Any
		/// exception is swallowed, which leaves the previously bound list on screen.
		/// </summary>
		void PopulateTable(List<BO_CONTACT> LI)
		{
			try
			{
				Question = LI;
				JobListAdapter = new CONTACT_LIST_ADAPTATER (this,Question);
				QuestionView.Adapter = JobListAdapter;
				JobListAdapter.OnCLickWorkItem+=HandleOnCLickWorkItem1;
			}
			catch
			{
				
			}
		}

		/// <summary>
		/// The tapped contact's id goes to CONTACT_STOCK along with the job and usage ids.
		/// </summary>
		void HandleOnCLickWorkItem1 (BO_CONTACT CT)
		{
					Intent INT1 = new Intent ();
					INT1.SetClass (this, typeof(CONTACT_STOCK));
					INT1.PutExtra ("JOB_ID", JOB_ID);
					INT1.PutExtra ("CONTACT_ID", CT.ContactId);
					INT1.PutExtra ("USE_IN", USE_IN);
					this.StartActivity (INT1);
					this.Finish ();
		}
		BO_CONTACT CT1=null;

		/// <summary>
		/// e.Which indexes the list from BO_JobTYpe.GetAllId() to choose the job type.
		/// </summary>
		void ListClicked (object sender, DialogClickEventArgs e)
		{
			int i = BO_JobTYpe.GetAllId () [e.Which];

			BO_JOBNEWBO J = new BO_JOBNEWBO ();
			
			J._DATE = null;
			J._NOW = true;
			J._CONTACT_ID = CT1.ContactId;
			J._NOTE = "My Job";
			J._TYPE_ID = i;
			J._UID = null;
			
			BO_Outbox o = new BO_Outbox ();
			o.MessageType = "JOBNEW";
			o.JSON = JsonConvert.SerializeObject (J);
			
			string Server = string.Format (BO_Outbox.Server + "?C={0}&U={1}&R={2}&M={3}&O={4}&returnJob=1", BO_Device.GetCurrent ().CustomerID, BO_User.GetCurrent ().Web_User_ID, o.ResID, o.MessageType, 0);
			
			string r = "ERROR";
			

			
			if (r != "ERROR") {
				try {
					BO_Job BOJ = new BO_Job (); 
					BOJ.LoadJob(r);
					Intent i1=new Intent();
					i1.SetClass(this,typeof(JOB_DETAILSL));
					i1.PutExtra("JOB",BOJ.ID);
					i1.PutExtra("POSITION",0);
					i1.PutExtra("POSITIONTOTAL",0);
					i1.PutExtra("FILTER",0);
					this.StartActivity(i1);
					
					this.Finish ();
					
				} catch {

					RunOnUiThread (() => {
						SendMES(msg =>
						        {
							Console.WriteLine(msg);
						},"Can't create this job ..");
					});
					
				}
			} else {
				
				// This is the local path. It stamps the job with the current UTC time and a new
				// GUID and saves it, then CreateJob returns an id. An id above 0 opens
				// JOB_DETAILSL at position 0 with no filter, and any other id shows an error
				// alert.
				J._DATE = DateTime.Now.ToUniversalTime ();
				J._NOW = false;
				J._UID = Guid.NewGuid ().ToString ();
				J.Save ();
				BO_Job j = new BO_Job ();
				
				int ID = j.CreateJob (J._UID, J._CONTACT_ID, i);
				if (ID > 0) {
					Intent i1=new Intent();
					i1.SetClass(this,typeof(JOB_DETAILSL));
					i1.PutExtra("JOB",ID);
					i1.PutExtra("POSITION",0);
					i1.PutExtra("POSITIONTOTAL",0);
					i1.PutExtra("FILTER",0);
					this.StartActivity(i1);
					
					this.Finish ();
				} else {

					RunOnUiThread (() => {
						SendMES(msg =>
						        {
							Console.WriteLine(msg);
						},"Error creating job ...");
					});
				}
			}
			
			
		}


		/// <summary>
		/// Shows an alert with a single OK button. The callback runs, with true, only when OK is
		/// pressed.
		/// </summary>
		public void SendMES(Action<bool> callback, string Message)
		{
			AlertDialog.Builder Dialog = new AlertDialog.Builder (this);   
			Dialog.SetTitle (Android.Resource.String.DialogAlert);
			Dialog.SetIcon (Android.Resource.Drawable.IcDialogAlert);
			Dialog.SetMessage (Message);
			Dialog.SetPositiveButton (Resource.String.OK, (sender, e) => { callback(true); });
			Dialog.Show ();  
		}
	}
}
