/*
 * Activity that lists stock items and, when a job is given, records a tapped item as used in a
 * target stock item. Intent extras supply the contact, job and target stock ids, and zero means
 * not given. Consumable items ask for a quantity, queue a STOCKMOVE outbox message, add to the
 * job's record of that stock and reduce or delete the source item. Other items are moved whole.
 * Buttons and F-keys open contact search, consumption creation, scanning or the previous list, and
 * Load runs again on rotation because the activity handles configuration changes itself.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using ELRIZA.MVC;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
	[Activity(Label = "STOCK_LIST", ConfigurationChanges=ConfigChanges.ScreenSize|ConfigChanges.Orientation)]			
	public class VAN_STOCK_USEIN : MENU
	{
		
		private ImageButton BT;
		private int CONTACT_ID = 0;
		private int JOB_ID = 0;
		/// <summary>
		/// Id of the target stock item that tapped items are recorded as used in, taken from the
		/// STOCK_ID extra.
		/// </summary>
		private int STOCK = 0;

		protected override void OnCreate(Bundle bundle)
		{
			
			base.OnCreate (bundle);
			CONTACT_ID = Intent.GetIntExtra("CONTACT_ID",0);
			JOB_ID=Intent.GetIntExtra("JOB_ID",0);// Get WorkID 
			STOCK = Intent.GetIntExtra("STOCK_ID",0);
				
			Load();
		}
		
		
		public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			
			base.OnConfigurationChanged (newConfig);
			
			Load();
		}
		
		private void Load()
		{
			
			// Detaching first keeps a second Load, run on rotation, from subscribing these
			// handlers twice.
			base.OnMenuBtClick-=HandleOnMenuBtClick;
			base.OnKeyDownF-=HandleOnKeyDownF;
			
			View o = View.Inflate(this,Resource.Layout.CONTACT_MAIN,null);
			FindViewById<ViewSwitcher>(Resource.Id.ViewSwitcher01).AddView(o);
			
			BT =  FindViewById<ImageButton>(Resource.Id.mainmenubt);
			
			SlidingMenu.IsSlidingEnabled = false;			
			
			// Without that view, two side menus, F-key handling and a back button on ContactMenuBt
			// are set up. With it, a single context menu is loaded and the main button shows a
			// back image.
			if(FindViewById<ViewSwitcher>(Resource.Id.VIEWSWITHER)==null)
			{
				base.LoadMenuContext1(Resource.Layout.MENU1);
				base.LoadMenuContext2(Resource.Layout.MENU2);
				base.OnKeyDownF+=HandleOnKeyDownF;
				FindViewById<Button>(Resource.Id.ContactMenuBt).Click+=HandleClick1;
			}
			else
			{
				base.LoadMenuContext(Resource.Layout.MENU_CONTEXT_ONLY);
				SetMainButtonImage(Resource.Drawable.BACK);			
				base.OnMenuBtClick+=HandleOnMenuBtClick;
			}
			
			FindViewById<Button>(Resource.Id.ContactMenuBt2).Click+=HandleClick2;	
			FindViewById<Button>(Resource.Id.ContactMenuBt3).Click+=ScanStock;
			
			// On other devices the third button reads "Scan", and ScanStock opens the camera
			// scanner there.
			if(!Util.IsMicronet)
			{
				FindViewById<Button>(Resource.Id.ContactMenuBt3).SetText(Resource.String.Scan);	
			}
			
			QuestionView = FindViewById<ListView> (Resource.Id.listView1);
			PopulateTable(JOB_ID);			
			// The key handler is detached before it is attached here, so it is subscribed once
			// whichever branch ran above.
			OnKeyDownF-=HandleOnKeyDownF;
			OnKeyDownF+=HandleOnKeyDownF;
			Window.SetSoftInputMode(Android.Views.SoftInput.StateAlwaysHidden|Android.Views.SoftInput.AdjustPan);
		}
		
		/// <summary>
		/// With no contact, opens contact search marked VANSTOCK=2. Otherwise it opens serial entry
		/// on Micronet devices or the scanner elsewhere, passing the contact, and then closes this
		/// screen.
		/// </summary>
		private void ScanStock(object sender, EventArgs e)
		{
			
			if(CONTACT_ID==0)
			{
				Intent in4 = new Intent();
				in4.SetClass(this, typeof(CONTACT_FIND));
				in4.PutExtra("VANSTOCK",2);
				StartActivity(in4);
				Finish();
			}
			else
			{
				Intent in4 = new Intent();		
				if(Util.IsMicronet)
				{
					in4.SetClass(this, typeof(VAN_STOCK_CONS_SERIAL));
				}
				else
				{
					in4.SetClass(this, typeof(VAN_SCAN));
				}
				in4.PutExtra("CONTACT_ID",CONTACT_ID);
				StartActivity(in4);
				Finish();
			}
		}
		
		
		/// <summary>
		/// With no contact, opens contact search with VANSTOCK=1 and the job. Otherwise it opens
		/// consumption creation for the contact and job.
		/// </summary>
		private void HandleClick2(object sender, EventArgs e)
		{
			if(CONTACT_ID==0)
			{
				
				Intent in4 = new Intent();
				in4.SetClass(this, typeof(CONTACT_FIND));
				in4.PutExtra("VANSTOCK",1);
				in4.PutExtra("JOB",JOB_ID);
				StartActivity(in4);
				Finish();
				
			}
			else
			{
				Intent in4 = new Intent();		
				in4.SetClass(this, typeof(VAN_STOCK_CONS_CREATE));
				in4.PutExtra("CONTACT",CONTACT_ID);
				in4.PutExtra("JOB",JOB_ID);
				in4.PutExtra("VANSTOCK",1);
				StartActivity(in4);
				Finish();
				
			}
		}
		
		
		private void HandleOnBtPressedMenu ()
		{
			
			HandleOnMenuBtClick();
			
		}
		#region Handle Binding
		
		private void HandleClick1(object sender, EventArgs e)
		{
			HandleOnMenuBtClick ();
		}
		
		/// <summary>
		/// F7 and F8 click the same buttons a tap would, so keys and touches share one path.
		/// </summary>
		private void HandleOnKeyDownF (Keycode keycode)
		{
			
			if (keycode == Keycode.F1)
			{			
				HandleOnMenuBtClick ();
			
			}
			
			if (keycode == Keycode.F7) {
				FindViewById<Button>(Resource.Id.ContactMenuBt2).PerformClick ();
			}
	
			if (keycode == Keycode.F8) {
				FindViewById<Button>(Resource.Id.ContactMenuBt3).PerformClick ();
			}
	
		}
		
		#endregion
		
		#region HandleMenu
		
		/// <summary>
		/// With no job, returns to the job list and forwards the FILTER extra. Otherwise it returns
		/// to the stock list of that job.
		/// </summary>
		private void HandleOnMenuBtClick ()
		{
			if(JOB_ID==0)
			{
				Intent in4 = new Intent();
				in4.SetClass(this, typeof(JOB_LISTL));
				in4.PutExtra("FILTER",this.Intent.GetIntExtra("FILTER",0));
				StartActivity(in4);
				Finish();
			}
			else
			{
				Intent in4 = new Intent();
				in4.SetClass(this, typeof(STOCK_LIST));
				in4.PutExtra("JOB",JOB_ID);
				StartActivity(in4);
				Finish();
			}
			
		}
		
		private void HandleClick(object sender, EventArgs e)
		{
			HideContextMenu ();
		}
		
		protected override void OnStop ()
		{
			PowerManager pm;
			pm = PowerManager.FromContext(this);
			base.OnStop ();
			if (pm.IsScreenOn && (IsFinishing ==true)) 
			{
				Finish ();
			}
		}
		
		//My DataStruct
		protected IList<BO_STOCK_ITEM2> Question;
		protected ListView QuestionView;
		protected STOCK_LIST_ADAPTATER JobListAdapter;
		private int CurrentWID=0; 	
		
		/// <summary>
		/// The list is loaded with BO_STOCK.GetList(0,0), and the adapter also receives STOCK. The
		/// header gets the count added, for example "(3)" for three items. The tap handler is
		/// attached only when a job is set, and any exception is swallowed.
		/// </summary>
		private void PopulateTable(int WID)
		{
			
			CurrentWID = WID;
			
			try
			{
				if(WID>0)
				{
					WID = BO_Job.GetByID(WID).JobId;
				}
				
				Question  = BO_STOCK.GetList(0,0); 
							
				JobListAdapter =  new STOCK_LIST_ADAPTATER(this, Question,0,STOCK);
				
				FindViewById<TextView>(Resource.Id.textView4).SetText(Resource.String.StockList);
				FindViewById<TextView>(Resource.Id.textView4).Text+="("+Question.Count.ToString()+")";
				QuestionView.Adapter= JobListAdapter;
						
				if(JOB_ID>0)
				{
					JobListAdapter.OnCLickWorkItem+=HandleOnCLickWorkItem;
				}
			}
			catch
			{
				
			}
		}
		
		
		void HandleOnCLickWorkItem1 (int ID,int Position)
		{
			
			BO_STOCK STI = BO_STOCK.GetByID(ID);
			BO_STOCK sti = BO_STOCK.GetByID(STOCK);
			sti.JST_ID= STI.JST_ID;
			STI.Delete();
			sti.Save();
			
			Intent in4 = new Intent();		
				in4.SetClass(this, typeof(STOCK_LIST));
				in4.PutExtra("JOB",BO_Job.GetByBOID(sti.JOB_ID).ID);
				StartActivity(in4);
				Finish();	
		
		}
		
		/// <summary>
		/// Consumables return right after opening the quantity dialog, and their work runs when its
		/// Set button is pressed. Other items are reassigned below.
		/// </summary>
		void HandleOnCLickWorkItem (int ID,int Position)
		{
			
			BO_STOCK STI = BO_STOCK.GetByID(ID);
			int QTY = 1;
			
			if(STI.JST_Consumable)
			{ 
				Dialog pd = new Dialog(this);
				pd.SetTitle("Select Quantity");
				pd.SetContentView(Resource.Layout.PICKER);

				Button setDateTime = pd.FindViewById<Button>(Resource.Id.SetBt);
				NumberPicker np = pd.FindViewById<NumberPicker>(Resource.Id.NumberPicker);
				np.WrapSelectorWheel = false;
				// For example, a held quantity of 5 limits the choice to 1 through 5.
				np.MaxValue = STI.JST_QTY;
				np.MinValue = 1;

				setDateTime.Click += (object sender, EventArgs e) =>{
					np.ClearFocus();
					QTY = np.Value;
					pd.Cancel();			
					
					if(STI.JST_Consumable)
					{ 
							// Looks up the job's existing record of this stock, which may be null.
							// The branches below handle both cases.
							BO_STOCK sti = BO_STOCK.GetByJSID(BO_Job.GetByID(JOB_ID).JobId, STI.STOCK_ID);
							BO_STOCK movesti = BO_STOCK.GetByID(STOCK);
							
							STOCKMOVE sm = new STOCKMOVE();
							// An item id of 0 is sent as null.
							sm._ITEM_ID = STI.JST_ID!=0? (int?)STI.JST_ID:null;
							sm._JOB_ID = BO_Job.GetByID(JOB_ID).JobId;
							sm._STOCK_ID = STI.STOCK_ID;
						
							// If the job already holds this stock, its dates are reused and the
							// quantities are cumulative: 2 held plus 3 picked reports 5. If not,
							// the current UTC time and the picked quantity are used.
							sm._PICKUP_DATE = (sti==null)? DateTime.Now.ToUniversalTime() : sti.PickupDoneDT;
							sm._PICKUP_LATITUDE = GpsHelper.CurLatitude;
							sm._PICKUP_LONGITUDE = GpsHelper.CurLongitude;
							sm._PICKUP_QUANTITY = (sti==null)? QTY : QTY+sti.JST_QTY ;
							sm._PICKUP_ASSET_ID = MVC.BO.BO_User.GetCurrent().FixedAssetID;
							
							// The drop-off side names the target item.
							sm._DROPOFF_ITEM_ID = movesti.JST_ID;
							sm._DROPOFF_DATE = (sti==null)? DateTime.Now.ToUniversalTime() : sti.Drop_DoneDT;
							sm._DROPOFF_LATITUDE = GpsHelper.CurLatitude;
							sm._DROPOFF_LONGITUDE = GpsHelper.CurLongitude;
							sm._DROPOFF_QUANTITY = (sti==null)? QTY : QTY+sti.JST_QTY;
							
							BO_Outbox outbox = new BO_Outbox();
							outbox.MessageType = "STOCKMOVE";
							outbox.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(sm);
                            if(BO_Job.GetByID(JOB_ID) != null && BO_Job.GetByID(JOB_ID).uid != null)
		                    {
			                    // The uid is read from the same job that the check above uses.
			                    outbox._UID = BO_Job.GetByID(JOB_ID).uid;
			                }
							outbox.Save();

							BO_STOCK sti1= null;
							
							// Without an existing record, a new one is saved with item id 0, Move
							// 7 and the picked quantity. It is then marked picked up and dropped
							// with the move's dates, given UsedIn and saved again.
							if(sti==null)
							{
								sti1 = new BO_STOCK();
								sti1.JST_Consumable = STI.JST_Consumable;
								sti1.JST_ID = 0;
								sti1.JOB_ID = sm._JOB_ID.Value;
								sti1.STOCK_ID = sm._STOCK_ID.Value;
								sti1.Type = STI.Type;
								sti1.Ref= STI.Ref;
								sti1.Usage = 0;
								sti1.Move= 7;
								sti1.Name= STI.Name;
								sti1.JST_QTY= sti1.JST_QTY+QTY;
								sti1.Save();
								
								sti1.SetPickupWithOut(sm._PICKUP_DATE.Value);
								sti1.Drop_Done= true;
								sti1.Drop_DoneDT = sm._DROPOFF_DATE.Value;
								// Hand-built JSON that describes the target: its item id, its
								// stock id, Type as Make, Name as Model and an empty Number.
								sti1.UsedIn  = "{\"ItemId\":"+movesti.JST_ID.ToString()+",\"StockId\":"+movesti.STOCK_ID.ToString()+",\"Make\":\""+movesti.Type+"\",\"Model\":\""+movesti.Name+"\",\"Number\":\"\"}";
								sti1.Save();
							}
							else
							{
								sti.JST_QTY= sti.JST_QTY+QTY;
								sti.Save();
							}												
							
							// Reduces the source quantity: 5 held with 3 used saves 2, and 5 held
							// with 5 used deletes the item.
							if(STI.JST_QTY-QTY<=0)
							{
								STI.Delete();
							}
							else
							{
								STI.JST_QTY= STI.JST_QTY -QTY;
								STI.Save();
							}
							
							
							Intent in4 = new Intent();	
							in4.SetClass(this, typeof(STOCK_LIST));
							in4.PutExtra("JOB",JOB_ID);
							StartActivity(in4);
							Finish();
						}
					} ;
				pd.Show ();    
				return;
				}
			
			// Non-consumables move whole. The item is assigned to the job's JobId and given Move 7
			// and a UsedIn that describes the target. It is saved before pickup and drop are set.
			BO_STOCK target = BO_STOCK.GetByID(STOCK);
			STI.JOB_ID = BO_Job.GetByID(JOB_ID).JobId;
			STI.UsedIn  = "{\"ItemId\":"+target.JST_ID+",\"StockId\":"+target.STOCK_ID+",\"Make\":\""+target.Type+"\",\"Model\":\""+target.Name+"\",\"Number\":\"\"}";
			STI.Move = 7;
			
			STI.Save();
			STI.SetPickup();
			STI.SetDrop();
			Intent in5 = new Intent();		
			in5.SetClass(this, typeof(STOCK_LIST));
			in5.PutExtra("JOB",JOB_ID);
			StartActivity(in5);
			Finish();
		}
		
		


		#endregion
	}
}
