/*
 * Lets the user search contacts, pick one, and then opens the next screen based on how this
 * activity was started. OnCreate reads the VANSTOCK and JOB extras and builds the layout through
 * Load. It then fills the list with BO_CONTACT.GetForJobCreation, and typing starts
 * BO_CONTACT.SearchContact, whose replies arrive through a static event and replace the list.
 * Tapping a row either reuses a contact whose ContactUsed is above zero, which in job mode can
 * lead to creating a job through a job-type dialog, or fetches its details first.
 * HandleON_CONTACT_SEARCH_REP2 then opens the job, van-stock or scan screen and finishes this one,
 * while the F1 key, the menu button and Button02 go back to the job list or van stock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using ELRIZA.MVC.BO;
using System.Collections;
using Android.Text;
using Newtonsoft.Json;
namespace ELRIZA
{
    [Activity(Label = "CONTACT_FIND",
      ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]			
    public class CONTACT_FIND : MENU
    {
        private ImageButton BT;
		/// <summary>
		/// Mode read from the VANSTOCK extra: 0 leads to job screens, 1 to van-stock consumption,
		/// and any other value to the serial or scan screen.
		/// </summary>
		private int VANSTOCK = 0;
        /// <summary>
        /// Job id from the JOB extra; together with VANSTOCK it decides whether the new-contact
        /// button is offered, and it is passed on to van-stock consumption.
        /// </summary>
        private int JOB_ID = 0;
        /// <summary>
        /// Spinner shown while a tapped contact is processed; kept in a field so the later handlers
        /// can cancel it.
        /// </summary>
        private ProgressDialog dialog;

        /// <summary>
        /// The list currently bound to QuestionView; each PopulateTable call replaces it.
        /// </summary>
        protected IList<BO_CONTACT> Question;
        protected ListView QuestionView;
        protected CONTACT_LIST_ADAPTATER JobListAdapter;
        /// <summary>
        /// Contact confirmed for job creation, kept so ListClicked can use it after the job-type
        /// dialog returns.
        /// </summary>
        private BO_CONTACT CT1=null;
        /// <summary>
        /// Number of SearchContact calls still waiting for a reply; it controls subscribing to and
        /// unsubscribing from the static reply event.
        /// </summary>
        private int searches;
		protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
			
			VANSTOCK = Intent.GetIntExtra("VANSTOCK",0);
            JOB_ID = Intent.GetIntExtra("JOB", 0);
			// Load must run before PopulateTable because it sets QuestionView, which PopulateTable
			// binds the adapter to.
			this.Load();
			
            this.PopulateTable(BO_CONTACT.GetForJobCreation());
        }
        /// <summary>
        /// Orientation and screen-size changes come here instead of recreating the activity, so the
        /// layout is built again through Load.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            this.Load();
        }
    
        private void Load()
        {
            // Removing the handlers first keeps them from being attached twice when Load runs
            // again after a configuration change.
            OnKeyDownF -= new KeyDownF(HandleOnKeyDownF);
            OnMenuBtClick -= new MENU_BT_CLICK(HandleOnMenuBtClick);
            View view = View.Inflate(this, Resource.Layout.CONTACT_FIND_L, null);
            // The inflated layout goes into the ViewSwitcher of the base MENU layout, so the
            // FindViewById calls below find views inside it.
            ViewSwitcher viewswitch =this.FindViewById<ViewSwitcher>(Resource.Id.ViewSwitcher);
	        viewswitch.AddView(view);
		
	        BT = this.FindViewById<ImageButton>(Resource.Id.imageButton1);
            this.FindViewById<EditText>(Resource.Id.EditText02).TextChanged += HandleTextChanged;
            QuestionView = this.FindViewById<ListView>(Resource.Id.job_list);
	        SlidingMenu.IsSlidingEnabled =false;
            // When ViewSwitcher2 is absent, the layout with context buttons and the F1 key handler
            // is used; when it is present, the main menu button handles back navigation.
            if (this.FindViewById<ViewSwitcher>(Resource.Id.ViewSwitcher2)==null)
            {

            	LoadMenuContext1(Resource.Layout.CONTACT_NEW_CONTEXT_BUTTON1_L);
                // The new-contact button is offered only when the activity was opened with both
                // VANSTOCK and JOB at 0.
                if (VANSTOCK == 0 & JOB_ID==0)
                    LoadMenuContext2(Resource.Layout.CONTACT_NEW_CONTEXT_BUTTON2_NEW_L);
                else
            	    LoadMenuContext2(Resource.Layout.CONTACT_NEW_CONTEXT_BUTTON2_L);

                
                	OnKeyDownF += new KeyDownF(HandleOnKeyDownF);
            		this.FindViewById<Button>(Resource.Id.Button02).Click +=  HandleClick2;
            		if (VANSTOCK==0 & JOB_ID == 0)
                		this.FindViewById<Button>(Resource.Id.Button04).Click +=  NewContact;
            		
        	        
        	}
        	else
        	{
        		SetMainButtonImage(Resource.Drawable.JOB_D);
                if (VANSTOCK == 0 & JOB_ID == 0)
                   LoadMenuContext(Resource.Layout.CONTACT_NEW_CONTEXT_BUTTON2_NEW_L);
            	if (VANSTOCK==0 & JOB_ID == 0)
                		this.FindViewById<Button>(Resource.Id.Button04).Click +=  NewContact;
            	
            	OnMenuBtClick +=new MENU_BT_CLICK(HandleOnMenuBtClick);
        	}
            this.FindViewById<TextView>(Resource.Id.TextView01).SetText(Resource.String.Contact_Details, TextView.BufferType.Normal);
           }
        /// <summary>
        /// Opens the new-contact screen and finishes this one, so returning from it does not come
        /// back here.
        /// </summary>
        private void NewContact(object sender,EventArgs e)
        {
			Intent intent = new Intent();
            intent.SetClass(this, typeof (NEW_CONTACT));
     		StartActivity(intent);
			Finish();
        }
        /// <summary>
        /// Back navigation goes to the job list, carrying the incoming FILTER extra along, or to
        /// van stock when VANSTOCK is not 0.
        /// </summary>
        private void HandleClick2(object sender, EventArgs e)
		{
			if (VANSTOCK==0)
			{
				Intent intent = new Intent();
           	 	intent.SetClass(this, typeof (JOB_LISTL));
				intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
          		StartActivity(intent);
				Finish();
			}
			else
			{	
				Intent intent = new Intent();
           	 	intent.SetClass(this, typeof (VAN_STOCK));
          		StartActivity(intent);
				Finish();
			}
		}
		
		private void HandleClick1(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Same navigation as HandleClick2, but only for the F1 key; other keys are ignored.
		/// </summary>
		private void HandleOnKeyDownF(Keycode keycode)
        {
            if (keycode == Keycode.F1)
            {
            	if (VANSTOCK==0)
				{
					Intent intent = new Intent();
	           	 	intent.SetClass(this, typeof (JOB_LISTL));
					intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
	          		StartActivity(intent);
					Finish();
				}
				else
				{
					Intent intent = new Intent();
	           	 	intent.SetClass(this, typeof (VAN_STOCK));
	          		StartActivity(intent);
					Finish();
				}
        		
            }        
        }
        /// <summary>
        /// Same navigation, raised by the main menu button in the layout that has ViewSwitcher2.
        /// </summary>
        private void HandleOnMenuBtClick()
        {
            
            if (VANSTOCK==0)
			{
				Intent intent = new Intent();
           	 	intent.SetClass(this, typeof (JOB_LISTL));
				intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
          		StartActivity(intent);
				Finish();
			}
			else
			{
				Intent intent = new Intent();
           	 	intent.SetClass(this, typeof (VAN_STOCK));
          		StartActivity(intent);
				Finish();
			}
		}
       
        /// <summary>
        /// PowerManager is obtained before base.OnStop; Finish is called only when the screen is on
        /// and the activity is already finishing.
        /// </summary>
        protected override void OnStop()
        {
            PowerManager pw = PowerManager.FromContext(this);
            base.OnStop();
            if (pw.IsScreenOn&& IsFinishing)
            {
                Finish();
            }
        }
        private void HandleClick(object sender, EventArgs e)
        {
            HideContextMenu();
        }
        private void HandleTextChanged(object sender, TextChangedEventArgs e)
        {

            TextView text1 = this.FindViewById<TextView>(Resource.Id.EditText02);

            // Searches start from the third character, so "ab" keeps the current list while "abc"
            // sends a search, and every later keystroke sends another one.
            if (text1.Length() >= 3)
            {
                // The handler is added by the first of the searches waiting for a reply, and the
                // last reply removes it, so each reply fills the list once and none is lost.
                if (++searches == 1)
                    BO_CONTACT.ON_CONTACT_SEARCH_REP += HandleON_CONTACT_SEARCH_REP;

                // The result does not come back as a return value; it comes back through the
                // static ON_CONTACT_SEARCH_REP event handled below.
                BO_CONTACT.SearchContact(text1.Text, this);
            }

        }

        /// <summary>
        /// Handles a search reply by replacing the list with its contacts and closing any open
        /// progress dialog.
        /// </summary>
        private void HandleON_CONTACT_SEARCH_REP(List<BO_CONTACT> LI)
        {
            // The reply may arrive off the UI thread, so the count, list and dialog are updated on
            // it.
            this.RunOnUiThread(() =>
            {
                // For example, with two searches pending, the first reply takes the count from 2
                // to 1 and the handler stays; the second takes it to 0 and the handler is removed.
                if (--searches == 0)
                    BO_CONTACT.ON_CONTACT_SEARCH_REP -= HandleON_CONTACT_SEARCH_REP;
                PopulateTable(LI);

                if (dialog != null)
                {
                    dialog.Cancel();
                }
            
            });
        }

        /// <summary>
        /// Builds a new adapter for each list and subscribes to its row-click event; any exception
        /// during binding is caught and ignored.
        /// </summary>
        private void PopulateTable(List<BO_CONTACT> LI)
        {
            try
            {
                this.Question = LI;
                this.JobListAdapter = new CONTACT_LIST_ADAPTATER(this, this.Question);
                QuestionView.Adapter = this.JobListAdapter;
                this.JobListAdapter.OnCLickWorkItem += HandleOnCLickWorkItem1;
            }
            catch
            { }
        }

        /// <summary>
        /// Row tap handler. A contact with ContactUsed above 0 has its count raised and saved and
        /// is handled at once; any other contact has its details requested, and
        /// HandleON_CONTACT_SEARCH_REP2 runs when they arrive.
        /// </summary>
        private void HandleOnCLickWorkItem1(BO_CONTACT CT)
        {


            dialog = new ProgressDialog(this);
            dialog.SetTitle("Please wait..");
            dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            dialog.Show();

            // For example, ContactUsed 2 becomes 3 and is saved before any navigation.
            if (CT.ContactUsed > 0)
            {
                CT.ContactUsed++;
                CT.Save();
                // In job mode the user is first asked whether to create a job for this contact:
                // Yes leads to the job-type list, and No leads to the normal contact flow.
                if (VANSTOCK == 0)
                {

                    if (dialog != null)
                    {
                        dialog.Cancel();
                    }
                    var builder = new Android.App.AlertDialog.Builder(this);
                    builder.SetTitle(Resource.String.Confirmation);
                    builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
                    builder.SetMessage(Resource.String.Contact_Exist_Create);
                    builder.SetPositiveButton(Resource.String.Yes, (Bsender, Be) =>
                    {
                        // Stored because ListClicked receives only the clicked index, not the
                        // contact.
                        CT1 = CT;

                        var builder2 = new Android.App.AlertDialog.Builder(this);
                        builder2.SetTitle(Resource.String.Select_job_type);
                        builder2.SetIcon(Android.Resource.Drawable.IcDialogList);


                        // The names come in the same order as GetAllId, so ListClicked turns the
                        // clicked index into a type id by position.
                        builder2.SetItems(
                        BO_JobTYpe.GetAllName().ToArray()
                        , new EventHandler<Android.Content.DialogClickEventArgs>(ListClicked));
                        builder2.Create();
                        builder2.Show();
                    });
                    builder.SetNegativeButton(Resource.String.No, (Bsender, Be) =>
                    {
                        HandleON_CONTACT_SEARCH_REP2(CT);
                    });


                    builder.Show();
                    return;
                }
                else
                {
                    HandleON_CONTACT_SEARCH_REP2(CT);
                    return;
                }
            }


            // Subscribing before GetDetails means a reply raised during that call still reaches
            // the handler.
            CT.ON_CONTACT_SEARCH_REP2 += HandleON_CONTACT_SEARCH_REP2;

            CT.GetDetails(this);
        }

        /// <summary>
        /// Creates a job for CT1 using the job type whose position matches the clicked list item.
        /// </summary>
        private void ListClicked(Object sender, DialogClickEventArgs e)
        {
            // For example, clicking the third name gives e.Which 2, so the third id from GetAllId
            // is used.
            int WORK_ID = BO_JobTYpe.GetAllId()[e.Which];

            BO_JOBNEWBO BO = new BO_JOBNEWBO();
            BO._DATE = null;
            BO._NOW = true;
            BO._CONTACT_ID = CT1.ContactId;
            BO._NOTE = "My Job";
            BO._TYPE_ID = WORK_ID;
            BO._UID = null;

            BO_Outbox OUT = new BO_Outbox();
            OUT.MessageType = "JOBNEW";
            OUT.JSON = JsonConvert.SerializeObject(BO);
            string requestUri = System.String.Format(BO_Outbox.Server + "?C={0}&U={1}&R={2}&M={3}&O={4}&returnJob=1", BO_Device.GetCurrent().CustomerID, BO_User.GetCurrent().Web_User_ID, OUT.ResID, OUT.MessageType, 0);

            string Results = "ERROR";
            if (Results != "ERROR")
            {
                try
                {
                    BO_Job JB = new BO_Job();

                    JB.LoadJob(Results);

                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(JOB_DETAILSL));


                    intent.PutExtra("JOB", JB.ID);
                    intent.PutExtra("POSITION", 0);
                    intent.PutExtra("POSITIONTOTAL", 0);
                    intent.PutExtra("FILTER", 0);
                    StartActivity(intent);
                    Finish();
                }
                catch { this.RunOnUiThread(() => { 
                 SendMES((returnValue) => {
                    Console.WriteLine(returnValue);
                 }, Resources.GetString(Resource.String.Create_this_job)); }); }
                
            }
            else
            {
                // The job gets the current UTC time and a new GUID as its UID and is saved;
                // CreateJob then builds the job record from that UID, the contact and the type.
                BO._DATE = DateTime.Now.ToUniversalTime();
                BO._NOW = false;
                BO._UID = Guid.NewGuid().ToString();
                BO.Save();
                BO_Job JOB = new BO_Job();
                int ID = JOB.CreateJob(BO._UID, CT1.ContactId, WORK_ID);
                // A positive id means the job was created, so its details screen opens; otherwise
                // an error alert is shown.
                if (ID > 0)
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(JOB_DETAILSL));


                    intent.PutExtra("JOB", ID);
                    intent.PutExtra("POSITION", 0);
                    intent.PutExtra("POSITIONTOTAL", 0);
                    intent.PutExtra("FILTER", 0);
                    StartActivity(intent);
                    Finish();
                }
                else
                {
                    this.RunOnUiThread(() => { 
                    SendMES((returnValue) => {
                         Console.WriteLine(returnValue);
                     }, Resources.GetString(Resource.String.Error_createing_job)); }); 
                }
            }

        }
        /// <summary>
        /// Shows an alert with a single OK button; only pressing OK calls the callback, with true.
        /// </summary>
        public void SendMES(Action<bool> callback,String Message)
        {

            var builder = new AlertDialog.Builder(this);
            builder.SetTitle(Android.Resource.String.DialogAlert);
            builder.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            builder.SetMessage(Message);
            builder.SetPositiveButton(Resource.String.Ok, (sender, e) =>
            {
                callback(true);
            });
         
            builder.Show();
        }
		
        /// <summary>
        /// Final routing after a contact is chosen. VANSTOCK 0 opens job creation with CT.ID, 1
        /// opens van-stock consumption with CT.ContactId and JOB_ID, and any other value opens the
        /// serial or scan screen, depending on Util.IsMicronet.
        /// </summary>
        void HandleON_CONTACT_SEARCH_REP2(BO_CONTACT CT)
        {
                        // Runs on the UI thread because it can be raised by the reply to
                        // GetDetails as well as called directly.
                        this.RunOnUiThread(() =>
                        {

                            if (dialog != null)
                            {
                                dialog.Cancel();
                            }

                            if (VANSTOCK == 0)
                            {
                                Intent intent = new Intent();
                                intent.SetClass(this, typeof(CONTACT_NEW_JOB));


                                intent.PutExtra("CONTACT", CT.ID);
                                intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
                                StartActivity(intent);
                                Finish();
                                return;
                            }
                            if (VANSTOCK == 1)
                            {
                                Intent intent = new Intent();
                                intent.SetClass(this, typeof(VAN_STOCK_CONS_CREATE));
                                intent.PutExtra("CONTACT", CT.ContactId);
                                intent.PutExtra("JOB_ID", JOB_ID);
                                intent.PutExtra("VANSTOCK", Intent.GetIntExtra("VANSTOCK", 0));
                                StartActivity(intent);
                                Finish();
                                return;
                            }

                            {
                                Intent intent = new Intent();
                                if (Util.IsMicronet)
                                    intent.SetClass(this, typeof(VAN_STOCK_CONS_SERIAL));
                                else
                                    intent.SetClass(this, typeof(VAN_SCAN));
                                intent.PutExtra("CONTACT_ID", CT.ContactId);
                                intent.PutExtra("VANSTOCK", Intent.GetIntExtra("VANSTOCK", 0));
                                StartActivity(intent);
                                Finish();
                                return;
                            }
                        
                        });
        }
    }
}
