/*
 * Shows one incoming message, chosen by the "MESSAGE" intent extra, and lets the user go back to
 * the list, reply, or delete it. Load inflates the layout, picks the menus, fills the fields
 * through LoadData and wires the three buttons. It runs on creation and again on each orientation
 * or screen-size change, which the activity handles itself. Ok and Delete both use the message
 * held in J, so LoadData must have run before either button can fire. The FILTER extra is handed
 * back to the list so it reopens on the same tab.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;

using ELRIZA.MVC.BO;

using Xamarin.Geolocation;

namespace ELRIZA
{
	[Activity (Label = "MESSAGE_DETAILS", ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class MESSAGE_DETAILS : MENU
	{
		private int MESSAGE_ID = 0;
		ImageButton BT;
		
		BO_Message_In J;
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// A missing extra yields 0, and that ID is then looked up as is.
			MESSAGE_ID = Intent.GetIntExtra("MESSAGE", 0);
			// Load runs before the user check, so the layout is already built when the activity
			// redirects to MAIN_SCREEN and finishes.
			Load();
			if (!BO_User.GetCurrent().IsCurrent) {
				Intent intent = new Intent();
				intent.SetClass(this, typeof(MAIN_SCREEN));
				StartActivity(intent);
				this.Finish();
			}
		}
		
		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) {
			base.OnConfigurationChanged(newConfig);
			Load();
		}
		
		private void Load() 
		{
			// Removing the handlers first keeps repeated Load calls, one per configuration change,
			// from stacking duplicate subscriptions.
			OnKeyDownF-=HandleOnKeyDownF;
			OnMenuBtClick-=HandleOnMenuBtClick;
			View child = View.Inflate(this, Resource.Layout.MESSAGE_DETAILS, null);
			FindViewById<ViewSwitcher>(Resource.Id.mSwitcher).AddView(child);
			
			BT = FindViewById<ImageButton>(Resource.Id.ContextMenu);
			
			
			// Menu Screen
			LoadMenu(Resource.Layout.MENU_MAIN);
			
			
			// Test tablet/phone
			if (FindViewById<ViewSwitcher>(Resource.Id.contextMenuSwitcher) == null)
			{
				// Without a contextMenuSwitcher, two context menus are loaded and function keys
				// are routed to the buttons. Otherwise a single context menu is loaded, the main
				// button shows a back image, and its click returns to the list.
				LoadMenuContext1(Resource.Layout.MENU_CONTEXT_MESSAGE_DETAILS);
				LoadMenuContext2(Resource.Layout.MENU_CONTEXT_MESSAGE_DETAILS_2);
				OnKeyDownF+=HandleOnKeyDownF;
			}
			else
			{
				LoadMenuContext(Resource.Layout.MENU_CONTEXT_MESSAGE_DETAILS_SMT);
				SetMainButtonImage(Resource.Drawable.ic_menu_back);
				OnMenuBtClick+=this.HandleOnMenuBtClick;
			}
			
			
			
			LoadData();
			
			
			FindViewById<TextView>(Resource.Id.InJobs).SetText(Resource.String.ID7, TextView.BufferType.Normal);
			// Appends the position counter to the header: POSITION 3 of POSITIONTOTAL 5 gives the
			// ID7 text followed by "(3\5)". The literal "\\" is a single backslash.
			FindViewById<TextView>(Resource.Id.InJobs).Text = FindViewById<TextView>(Resource.Id.InJobs).Text + "(" + Intent.GetIntExtra("POSITION", 0).ToString() +"\\"+ Intent.GetIntExtra("POSITIONTOTAL", 0).ToString() + ")";
			
			
			FindViewById<Button>(Resource.Id.JobBT1).Click += this.Back;
			FindViewById<Button>(Resource.Id.JobBT2).Click += this.Ok;
			FindViewById<Button>(Resource.Id.JobBT3).Click += this.Delete;
			Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateAlwaysHidden);
			
		}
		
		/// <summary>
		/// Maps F1 to Back, F2 to reply (Ok) and F7 to Delete by clicking the matching buttons.
		/// </summary>
		private void HandleOnKeyDownF(Keycode keycode)
		{
			switch(keycode)
			{
				case Keycode.F1:
	            FindViewById<Button>(Resource.Id.JobBT1).PerformClick();
	            break;
	        	
	        	case Keycode.F2:
	            FindViewById<Button>(Resource.Id.JobBT2).PerformClick();
	            break;
	            
	            case Keycode.F7:
	            FindViewById<Button>(Resource.Id.JobBT3).PerformClick();
	            break;
			}
		}
		
		/// <summary>
		/// Returns to the list with the same FILTER as Back, but without hiding the context menu.
		/// </summary>
		private void HandleOnMenuBtClick()
		{
			Intent intent = new Intent();
			intent.SetClass(this, typeof(MESSAGE_LISTL));
			intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
			StartActivity(intent);
			Finish();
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
		
		private void MENU_CLICK (object sender, EventArgs e)
		{
			ShowMenu();
		}
		
		private void MENU_CLICK_CLOSE (object sender, EventArgs e)
		{
			Toggle();
		}
		
		private void Back(object sender, EventArgs e)
		{
			HideContextMenu();
			Intent intent = new Intent();
			intent.SetClass(this, typeof(MESSAGE_LISTL));
			intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
			StartActivity(intent);
			this.Finish();
		}
		
		private void Ok(object sender, EventArgs e)
		{	
			// The reply is addressed back to the original sender, and Parent_ID links it to the
			// message being read. Its timestamp is stored in UTC.
			BO_Message_Out Me = new BO_Message_Out ();
			
			Me.Sender = J.Sender;
			Me.Sender_id = J.Sender_id;
			Me.Sender_Type = J.Sender_Type;
			
			Me.Parent_ID = J.Bo_Id;
			Me.ReceiveDate = DateTime.Now.ToUniversalTime();
			
			Me.Message = "";
			Me.Subject = "";
			
			
			// When the message offers answers, a dialog asks whether to use the spinner's selected
			// answer as the subject. Yes copies it into Subject, and No keeps the subject empty.
			// Both choices then save the reply and open it in MESSAGE_COMPOSE by its ID read after
			// Save.
			if (J.Answers != "" && J.Answers != null) 
			{
				AlertDialog.Builder Alert = new AlertDialog.Builder(this); 
				Alert.SetTitle(Resource.String.ID_MESSAGE_POPUP); 
				Alert.SetIcon(Android.Resource.Drawable.IcDialogEmail );
				Alert.SetMessage (Resource.String.ID_MESSAGE_POPUP_ANSWER); 
				
				Alert.SetPositiveButton(Resource.String.ID_OUI, (Bsender, Be) => 
				{
						Me.Subject = FindViewById<Spinner>(Resource.Id.spin_answers).SelectedItem.ToString();
						Me.Save();
						Intent intent = new Intent();
						intent.SetClass(this, typeof(MESSAGE_COMPOSE));
						intent.PutExtra("MESSAGE", Me.ID);
						StartActivity(intent);
						Finish ();
				});
				Alert.SetNegativeButton(Resource.String.ID_NON, (Bsender, Be) => 
				{						
					Me.Save();
					Intent intent = new Intent();
					intent.SetClass(this, typeof(MESSAGE_COMPOSE));
					intent.PutExtra("MESSAGE", Me.ID);
					StartActivity(intent);
					Finish ();
				});
				
				// Show does not wait for a choice, so the saving and navigation happen later in
				// the button callbacks, and the line below runs first.
				Alert.Show(); 
			}
			else
			{			
				Me.Save();
				Intent intent = new Intent();
				intent.SetClass(this, typeof(MESSAGE_COMPOSE));
				intent.PutExtra("MESSAGE", Me.ID);
				StartActivity(intent);
				this.Finish();
			}
			
			HideContextMenu();
		}
		
		
		private void Delete(object sender, EventArgs e)
		{
			AlertDialog.Builder Alert = new AlertDialog.Builder(this); 
			Alert.SetTitle(Resource.String.ID_MESSAGE_POPUP); 
			Alert.SetIcon(Android.Resource.Drawable.IcDelete );
			Alert.SetMessage (Resource.String.ID_MESSAGE_POPUP_DELETE); 
			Alert.SetPositiveButton(Resource.String.ID_OUI, (Bsender, Be) => 
			{
				
				// After deleting, the list is opened without a FILTER extra, so it starts on
				// filter 0.
				J.Delete();
				
				HideContextMenu();
				Intent intent = new Intent();
				intent.SetClass(this, typeof(MESSAGE_LISTL));
				StartActivity(intent);
				this.Finish();
				
			});
			Alert.SetNegativeButton(Resource.String.ID_NON, (Bsender, Be) => 
			{
				// Toggle is only called when the ContextMenu button was found in the layout.
				if (BT != null)
				{
					Toggle();
				}
			});
			
			Alert.Show(); 
		}
		
		private void OnItemClick(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
		{
		}
		
		private void LoadData()
		{
			J = BO_Message_In.GetByID(MESSAGE_ID); 
			
			
			// A status of 1 triggers ReadMessage when the detail is opened.
			if (J.Status == 1)
			{
				J.ReadMessage();
			}
			
			if (J.Answers != "" && J.Answers != null) 
			{
				// Answers are split on '|', so "Yes|No|Later" gives three spinner entries. With no
				// answers, the whole spinner row is hidden instead.
				var spinnerAdapter = new ArrayAdapter(this , Resource.Layout.SPINNER_LAYOUT, J.Answers.Split( '|' ) ); 
				FindViewById<Spinner>(Resource.Id.spin_answers).Adapter = spinnerAdapter;
			}
			else
			{
				FindViewById<LinearLayout>(Resource.Id.spin_answers_layout).Visibility = Android.Views.ViewStates.Gone ;
			}
			
			// The stored receive date is converted to local time for display.
			FindViewById<TextView>(Resource.Id.JobDate).Text = J.ReceiveDate.ToLocalTime().ToString("ddd dd MMM yyyy - HH:mm");
			FindViewById<TextView>(Resource.Id.Recipient).Text = (J.Sender == null?"":J.Sender);
			FindViewById<TextView>(Resource.Id.Subject).Text = (J.Subject == null?"":J.Subject);
			FindViewById<TextView>(Resource.Id.Message).Text = (J.Message == null?"":J.Message);
			
		}
		
		
	}
}
