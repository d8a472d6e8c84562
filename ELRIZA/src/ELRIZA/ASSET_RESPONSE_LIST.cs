/*
 * Shows the defect-check responses of one asset, one group (form) at a time, and lets the user
 * change group, validate every response, enter mileage or registration, and go on to sign-off,
 * outstanding defects, previous checks or another asset. OnCreate wires the buttons, the menu and
 * the function keys but fills nothing; OnResume, or Load after a handled configuration change,
 * calls PopulateTable, which rebuilds the list adapter and decides whether BT_SIGN is active.
 * PopulateTable stores 1 in BT_SIGN's Tag only when every response of the current header is
 * checked, and Sign acts only on that value. Most handlers that leave the screen first copy the
 * mileage field into the asset, then start another activity and Finish this one. CurGroup holds
 * the group on show; it is read from the "FORM" extra and sent again as "FORM" when a response is
 * opened.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;


namespace ELRIZA
{
	/// <summary>
	/// Because keyboard and orientation changes are listed here, Android keeps this activity alive
	/// on those changes and calls OnConfigurationChanged instead of running OnCreate again.
	/// </summary>
	[Activity (Label = "ASSET_RESPONSE_LIST", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation)]			
	public class ASSET_RESPONSE_LIST : MENU
	{

		/// <summary>
		/// Group names for the asset, in the order GetAllGroup returns them; ListClicked maps the
		/// dialog index straight into this list, and GROUPS[0] is the default group.
		/// </summary>
		private List<string> GROUPS = new List<string> ();
		/// <summary>
		/// An empty value means no group was chosen, so OnResume and Load fall back to GROUPS[0].
		/// </summary>
		private string CurGroup = "";
		private ImageButton BT = null;
		/// <summary>
		/// Taken from the "ASSET" extra; it is 0 when the extra is missing.
		/// </summary>
		private int ASSET_ID;
		/// <summary>
		/// Spinner shown by OutStanding while the asset is verified, and cancelled in REPOUT.
		/// </summary>
		private ProgressDialog dialog;
		/// <summary>
		/// Replaced on every PopulateTable call with the responses of the group on show.
		/// </summary>
		protected IList<Bo_Asset_Defect_Response> Responses;
		protected ListView ResponseListView;
		protected ASSET_RESPONSE_ADAPTATOR ResponseListAdapter;

		protected override void OnCreate (Bundle bundle)
		{

			base.OnCreate (bundle);
			ASSET_ID = Intent.GetIntExtra ("ASSET", 0);
             // The screen body is inflated and placed inside the SwitcherMenu container that the
             // base MENU layout provides.
             View inner = View.Inflate(this, Resource.Layout.inner_asset_responses, null);
            this.FindViewById<ViewSwitcher>(Resource.Id.SwitcherMenu).AddView(inner);
            BT = this.FindViewById<ImageButton>(Resource.Id.MENU);
            LoadMenu(Resource.Layout.MENU_TABLET);
            // A Switcher view in the layout picks the tablet path, driven by the menu button;
            // without it, the two context menus are loaded and function keys drive the screen.
            if (this.FindViewById<ViewSwitcher>(Resource.Id.Switcher) != null){
                LoadMenuContext(Resource.Layout.MENU_CONTEXT_TABLET);  
                 this.SetMainButtonImage(Resource.Drawable.BT_NOMENU_TABLET); 
                 this.OnMenuBtClick += new MENU_BT_CLICK(HandleOnMenuBtClick);
            }
            else{
                LoadMenuContext1(Resource.Layout.MENU_CONTEXT_1);  
                LoadMenuContext2(Resource.Layout.MENU_CONTEXT_2);  
                this.OnKeyDownF +=new KeyDownF(HandleOnKeyDownF); 
            }
         
			this.FindViewById<Button> (Resource.Id.BT_CHANGE_ASSET).Click += ChangeAsset;
			this.FindViewById<Button> (Resource.Id.BT_CHANGE).Click += change;
			
            // Only QUICKCHECK users get a working validate-all button; for others its text and
            // icons are cleared and no click handler is attached.
            if (BO_User.GetCurrent().QUICKCHECK)
            {
			    this.FindViewById<Button> (Resource.Id.BT_VALIDATE_ALL).Click += validateall;
            }
            else
            {
                this.FindViewById<TextView>(Resource.Id.BT_VALIDATE_ALL).Text = "";
                this.FindViewById<TextView>(Resource.Id.BT_VALIDATE_ALL).SetCompoundDrawables(null,null,null,null);
            }
			this.FindViewById<Button> (Resource.Id.BT_SIGN).Click += Sign;
			this.FindViewById<Button> (Resource.Id.BT_PREVIOUS).Click += PreviousCheck;
			this.FindViewById<Button> (Resource.Id.BT_OUT).Click += OutStanding;

			
			this.ResponseListView = this.FindViewById<ListView> (Resource.Id.list);

			// Tag is set to the string "0" here and to the int 0 below; Sign compares
			// Tag.ToString() with "1", so both mean not ready.
			this.FindViewById<Button> (Resource.Id.BT_SIGN).Tag = "0";

            GROUPS = BO_Asset_Defect.GetAllGroup(ASSET_ID);

            // The sign button stays blank until PopulateTable finds every response checked.
            this.FindViewById<Button>(Resource.Id.BT_SIGN).Text="";
            this.FindViewById<Button>(Resource.Id.BT_SIGN).SetCompoundDrawables(null,null,null,null);
            this.FindViewById<Button>(Resource.Id.BT_SIGN).Tag=0;

            // A "FORM" extra reopens the screen on that group instead of the first one.
            if (Intent.GetStringExtra("FORM") != null)
            {
                CurGroup = Intent.GetStringExtra("FORM");
            }

            // Not every layout has an EXIT button, so it is wired only when found.
            if (this.FindViewById<Button>(Resource.Id.EXIT) != null)
            {
               this.FindViewById<Button>(Resource.Id.EXIT).Click+=Back1;
            }

            // The window pans instead of resizing for the keyboard, and the keyboard stays hidden
            // until a field is touched.
            this.Window.SetSoftInputMode(SoftInput.AdjustPan|SoftInput.StateAlwaysHidden);

            this.FindViewById<EditText>(Resource.Id.ieditText1).FocusChange+=HandleFocusChange;
            this.FindViewById<EditText>(Resource.Id.ieditText1).Click+=HandleClick;
            
		}

        /// <summary>
        /// With the ConfigurationChanges flags above, the activity is not paused and resumed on
        /// these changes, so Load must repopulate the list itself.
        /// </summary>
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }

        private void Load()
        {
           
            // Removing a new delegate with the same target and method removes a matching
            // subscription, so a second Load does not leave the key or menu handler attached
            // twice.
            this.OnKeyDownF -=new KeyDownF(HandleOnKeyDownF); 
            this.OnMenuBtClick -= new MENU_BT_CLICK(HandleOnMenuBtClick);

            View inner = View.Inflate(this, Resource.Layout.inner_asset_responses, null);
            this.FindViewById<ViewSwitcher>(Resource.Id.SwitcherMenu).AddView(inner);
            BT = this.FindViewById<ImageButton>(Resource.Id.MENU);
            LoadMenu(Resource.Layout.MENU_TABLET);
            if (this.FindViewById<ViewSwitcher>(Resource.Id.Switcher) != null)
            {
                LoadMenuContext(Resource.Layout.MENU_CONTEXT_TABLET);
                this.SetMainButtonImage(Resource.Drawable.BT_NOMENU_TABLET);
                this.OnMenuBtClick += new MENU_BT_CLICK(HandleOnMenuBtClick);
            }
            else
            {
                LoadMenuContext1(Resource.Layout.MENU_CONTEXT_1);
                LoadMenuContext2(Resource.Layout.MENU_CONTEXT_2);
                this.OnKeyDownF += new KeyDownF(HandleOnKeyDownF);
            }
           
            this.FindViewById<Button>(Resource.Id.BT_CHANGE_ASSET).Click += ChangeAsset;
            this.FindViewById<Button>(Resource.Id.BT_CHANGE).Click += change;
            if (BO_User.GetCurrent().QUICKCHECK)
            {
                this.FindViewById<Button>(Resource.Id.BT_VALIDATE_ALL).Click += validateall;
            }
            else
            {
                this.FindViewById<TextView>(Resource.Id.BT_VALIDATE_ALL).Text = "";
                this.FindViewById<TextView>(Resource.Id.BT_VALIDATE_ALL).SetCompoundDrawables(null, null, null, null);
            }
            this.FindViewById<Button>(Resource.Id.BT_SIGN).Click += Sign;
            this.FindViewById<Button>(Resource.Id.BT_PREVIOUS).Click += PreviousCheck;
            this.FindViewById<Button>(Resource.Id.BT_OUT).Click += OutStanding;


            this.ResponseListView = this.FindViewById<ListView>(Resource.Id.list);

            this.FindViewById<Button>(Resource.Id.BT_SIGN).Tag = "0";

            GROUPS = BO_Asset_Defect.GetAllGroup(ASSET_ID);

            this.FindViewById<Button>(Resource.Id.BT_SIGN).Text="";
            this.FindViewById<Button>(Resource.Id.BT_SIGN).SetCompoundDrawables(null,null,null,null);
            this.FindViewById<Button>(Resource.Id.BT_SIGN).Tag=0;

            if (Intent.GetStringExtra("FORM") != null)
            {
                CurGroup = Intent.GetStringExtra("FORM");
            }

            if (this.FindViewById<Button>(Resource.Id.EXIT) != null)
            {
                this.FindViewById<Button>(Resource.Id.EXIT).Click += Back1;
            }
            this.Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateAlwaysHidden);

            this.FindViewById<EditText>(Resource.Id.ieditText1).FocusChange += HandleFocusChange;
            this.FindViewById<EditText>(Resource.Id.ieditText1).Click += HandleClick;



            // Unlike OnCreate, Load fills the list here because OnResume does not run after a
            // handled configuration change.
            if (GROUPS.Count > 0)
                {
                    PopulateTable(CurGroup == "" ? GROUPS[0] : CurGroup);
                }  
        }

        /// <summary>
        /// PopulateTable writes MILEAGE.ToString() into the field, so an asset with no mileage
        /// shows "0"; clearing it lets the user type without deleting it first.
        /// </summary>
        private void HandleClick(object sender, EventArgs e)
        {
            if (this.FindViewById<EditText>(Resource.Id.ieditText1).Text == "0")
            {
                this.FindViewById<EditText>(Resource.Id.ieditText1).Text = "";
            }
        }

        /// <summary>
        /// The same clearing runs on every focus change, whether the field gains or loses focus.
        /// </summary>
        private void HandleFocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if ((this.FindViewById<EditText>(Resource.Id.ieditText1) != null) && (this.FindViewById<EditText>(Resource.Id.ieditText1).Text == "0"))
            {
                this.FindViewById<EditText>(Resource.Id.ieditText1).Text = "";
            }
        }
		private void Back1 (object sender, EventArgs e)
		{

			Intent intent = new Intent ();
			intent.SetClass (this, typeof(MAIN_APP_SCREEN));
			StartActivity (intent);
			Finish ();
		}
		private void ChangeAsset (object sender, EventArgs e)
		{
            Intent intent = new Intent();
            intent.SetClass(this, typeof(ASSET_LIST));
            intent.PutExtra("FROMASSET", 1);
            StartActivity(intent);
            Finish();
		}
		#region MENU

         /// <summary>
         /// Function-key map for the non-tablet layout: F1 exit, F2 change group, F3 validate all
         /// (QUICKCHECK users only), F4 change asset, F7 outstanding, F8 sign, F9 previous check;
         /// other keys are ignored.
         /// </summary>
         private void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    this.FindViewById<Button>(Resource.Id.EXIT).PerformClick();
                    break;
                 case Keycode.F2:
                    this.FindViewById<Button>(Resource.Id.BT_CHANGE).PerformClick();
                    break;
                    case Keycode.F3:
                    if (BO_User.GetCurrent().QUICKCHECK)
                    {
                        this.FindViewById<Button>(Resource.Id.BT_VALIDATE_ALL).PerformClick();
                    }
                    break;
                    case Keycode.F4:
                    this.FindViewById<Button>(Resource.Id.BT_CHANGE_ASSET).PerformClick();
                    break;
                    case Keycode.F7:
                    this.FindViewById<Button>(Resource.Id.BT_OUT).PerformClick();
                    break;
                    case Keycode.F8:
                    // F8 acts only when the sign button has text, which PopulateTable sets only
                    // when every response is checked.
                    if(this.FindViewById<Button>(Resource.Id.BT_SIGN).Text!="")
                    this.FindViewById<Button>(Resource.Id.BT_SIGN).PerformClick();
                    
                    break;
                    case Keycode.F9:
                    this.FindViewById<Button>(Resource.Id.BT_PREVIOUS).PerformClick();
                    break;
                   
            }
          
        }

         /// <summary>
         /// On the tablet layout the main menu button returns to the main screen and closes this
         /// one.
         /// </summary>
         private void HandleOnMenuBtClick()
        {
            Intent intent = new Intent();
            intent.SetClass(this, typeof(MAIN_APP_SCREEN));
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// The activity finishes only when it stops while the screen is still on, such as when the
        /// user leaves it; a stop caused by the screen turning off keeps it.
        /// </summary>
        protected override void OnStop()
        {
            PowerManager pm = PowerManager.FromContext(this);

            base.OnStop();

            if (pm.IsScreenOn)
            {
                this.Finish();
            }

        }

		#region BUTTONS ASSET

		private void OutStanding (object sender, EventArgs e)
		{
			string M = this.FindViewById<EditText> (Resource.Id.ieditText1).Text;

			// Text that is not a whole number within the int range, e.g. "12a" or "3000000000",
			// is not saved, and navigation goes on.
			int mileage;
			if (M != "" && int.TryParse (M, out mileage))
			{
				BO_Asset A = BO_Asset.GetByID (ASSET_ID);
				A.MILEAGE = mileage;

				A.Save ();

			}
			// Verification below runs after the mileage is saved, so it sees the new value.
			HideContextMenu ();

            dialog = new ProgressDialog(this);
            dialog.SetTitle("Please wait..");
            dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            dialog.Show();

            // The handler is attached before VerifyAsset starts, so the result event cannot fire
            // before anyone is listening; REPOUT detaches it again.
            BO_Asset_Open_Defect.ON_ASSET_REP+=new BO_Asset_Open_Defect.ASSET_REP(REPOUT);

            BO_Asset_Open_Defect.VerifyAsset(ASSET_ID, this);
		}

        /// <summary>
        /// Whatever OK reports, the user is taken to the outstanding-defect list for this asset.
        /// </summary>
        private void REPOUT(bool OK)
        {
            BO_Asset_Open_Defect.ON_ASSET_REP -= new BO_Asset_Open_Defect.ASSET_REP(REPOUT);

            

            // Dialog and navigation work is posted to the UI thread because nothing here fixes the
            // thread that raises ON_ASSET_REP.
            this.RunOnUiThread(() =>
                {
                    if (dialog != null)
                    {
                        dialog.Cancel();
                    }

                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(ASSET_OUT_LIST));
                    intent.PutExtra("ASSET", ASSET_ID);
                    StartActivity(intent);
                    Finish();

                }
            );
           
        }

		private void PreviousCheck (object sender, EventArgs e)
		{
			string M = this.FindViewById<EditText> (Resource.Id.ieditText1).Text;

			// A non-empty mileage field is saved before leaving, as in ItemClick and ListClicked.
			if (M != "")
			{
				BO_Asset A = BO_Asset.GetByID (ASSET_ID);
				A.MILEAGE = int.Parse (M);

				A.Save ();

			}
			HideContextMenu ();
			Intent intent = new Intent ();
			intent.SetClass (this, typeof(ASSET_PREVIOUS_CHECK));
			intent.PutExtra ("ASSET", ASSET_ID);
			StartActivity (intent);
			Finish ();
		}

		/// <summary>
		/// Checks every response of the current header before sign-off; the first response with
		/// Status 2 that needs a picture but has none, or that has empty notes, stops the loop and
		/// names it in an alert.
		/// </summary>
		private void Sign (object sender, EventArgs e)
		{
			List<Bo_Asset_Defect_Response> cur_asset_defects = Bo_Asset_Defect_Response.GetAll (BO_ASSET_DEFECT_HEADER.GetCurrent (ASSET_ID).ID);
            bool PICMAND = true;
            bool WOOK = true;
            string NAME = "";
			foreach (Bo_Asset_Defect_Response CUR in cur_asset_defects)
			{
				// The picture test runs first, so a response failing both tests gets the picture
				// message; for example, a Status 2 response with PictureMand true, no picture and
				// empty notes sets only PICMAND to false.
				if ((CUR.Status == 2) && (CUR.PictureMand == true) && (CUR.PICTUREFILE==null))
					{
					NAME = CUR.TYPE_NAME;
					PICMAND = false;
					break;
					}

                if ((CUR.Status == 2) && (CUR.NOTES == ""))
				{
					NAME = CUR.TYPE_NAME;
					WOOK = false;
					break;
				}

			

			}
            if (!PICMAND){
                new AlertDialog.Builder(this)
                .SetTitle(Resource.String.DATA_ERROR)
                .SetIcon(Android.Resource.Drawable.IcDialogAlert)
                .SetMessage(Resources.GetString(Resource.String.SPECIFIC_FAULT)+" : "+NAME )
                .SetPositiveButton(Resource.String.OK, (Bsender, Be) =>
                    {

                       
                        
                    })

             .Show();

            }
            else
                if (!WOOK)
                {
                    new AlertDialog.Builder(this)
                    .SetTitle(Resource.String.DATA_ERROR)
                    .SetIcon(Android.Resource.Drawable.IcDialogAlert)
                    .SetMessage(Resources.GetString(Resource.String.SPECIFIC_FAULT_NOTES) + " : " + NAME)
                    .SetPositiveButton(Resource.String.OK, (Bsender, Be) =>
                    {



                    })

                 .Show();

                }
                else
                {
                    // The response checks above run even when the button is not ready; sign-off
                    // itself goes ahead only when PopulateTable has stored 1 in the Tag.
                    if (((Button)this.FindViewById<Button>(Resource.Id.BT_SIGN)).Tag.ToString() == "1")
                    {
                        BO_Asset A = BO_Asset.GetByID(ASSET_ID);
                        // ASSET_TYPE 1 needs a mileage that is neither empty nor "0"; any other
                        // type needs a non-empty registration from ieditText2 instead.
                        if (A.ASSET_TYPE == 1)
                        {
                            string M = this.FindViewById<EditText>(Resource.Id.ieditText1).Text;
                            if (M != "" && M!="0")
                            {
                               
                                A.MILEAGE = int.Parse(M);

                                A.Save();
                                Intent intent = new Intent();
                                intent.SetClass(this, typeof(ASSET_SIGN_OFF));
                                intent.PutExtra("ASSET", ASSET_ID);
                                StartActivity(intent);
                                Finish();
                            }
                            else
                            {
                                new AlertDialog.Builder(this)
                                .SetTitle(Resource.String.BT_SIGN)
                                .SetIcon(Android.Resource.Drawable.IcDialogAlert)
                                .SetMessage(Resource.String.NO_MILEAGE)
                                .SetPositiveButton(Resource.String.BACK, (Bsender, Be) =>
                                    {



                                    })

                                 .Show();

                            }

                        }
                        else
                        {
                            string M = this.FindViewById<EditText>(Resource.Id.ieditText2).Text;
                            if (M != "")
                            {
                                // The typed registration is stored in the asset before the
                                // sign-off screen opens.
                                A.REG = M;

                                A.Save();
                                Intent intent = new Intent();
                                intent.SetClass(this, typeof(ASSET_SIGN_OFF));
                                intent.PutExtra("ASSET", ASSET_ID);
                                StartActivity(intent);
                                Finish();
                            }
                            else
                            {
                                new AlertDialog.Builder(this)
                                .SetTitle(Resource.String.BT_SIGN)
                                .SetIcon(Android.Resource.Drawable.IcDialogAlert)
                                .SetMessage(Resource.String.NO_REG)
                                .SetPositiveButton(Resource.String.BACK, (Bsender, Be) =>
                                    {



                                    })

                                 .Show();

                            }
                        }


                    }
                }
        }

		#endregion

		/// <summary>
		/// Runs after OnCreate and on every return to this screen, so the list is rebuilt from
		/// stored data; an asset with no groups shows nothing.
		/// </summary>
		protected override void OnResume ()
		{
			
			base.OnResume ();

            if (GROUPS.Count > 0)
            {
                PopulateTable(CurGroup == "" ? GROUPS[0] : CurGroup);
            }
           
		}

		#endregion

		#region BUTTONS FORMS

		/// <summary>
		/// Saves what the user typed, marks every response of the asset as validated, then redraws
		/// the group on show.
		/// </summary>
		private void validateall (object sender, EventArgs e)
		{
            HideContextMenu();

			string v ="";
			BO_Asset A = BO_Asset.GetByID (ASSET_ID);

			// The mileage must be saved first because PopulateTable rewrites ieditText1 from the
			// stored MILEAGE.
			if (A.ASSET_TYPE == 1)
			{
				v = this.FindViewById<EditText> (Resource.Id.ieditText1).Text;
				if (v != "")
				{
					A.MILEAGE = int.Parse (v);
					A.Save ();
				}
			}

            // For ASSET_TYPE 2 the typed registration is kept in v, because PopulateTable
            // overwrites ieditText2 with the stored REG; it is put back afterwards without being
            // saved.
            if (A.ASSET_TYPE == 2)
            {
                v = this.FindViewById<EditText> (Resource.Id.ieditText2).Text;
                
            }

			Bo_Asset_Defect_Response.ValidateAll (ASSET_ID);
			PopulateTable (CurGroup);

			if (A.ASSET_TYPE == 2)
			{
				this.FindViewById<EditText> (Resource.Id.ieditText2).Text = v;
			}
		}

		/// <summary>
		/// Called by the adapter when a response is tapped; ID goes to the details screen as
		/// "RESPONSE" and CurGroup goes with it as "FORM".
		/// </summary>
		private void ItemClick (int ID, int Position)
		{
			string M = this.FindViewById<EditText> (Resource.Id.ieditText1).Text;

			if (M != "")
			{
				BO_Asset A = BO_Asset.GetByID (ASSET_ID);
				A.MILEAGE = int.Parse (M);

				A.Save ();

			}
            
			Intent intent = new Intent ();
			intent.SetClass (this, (typeof(Asset_Response_Details)));
			intent.PutExtra ("RESPONSE", ID);
			intent.PutExtra ("FORM", CurGroup);

			StartActivity (intent);
			Finish ();
		}

		/// <summary>
		/// Lists GROUPS in a dialog; the chosen index goes to ListClicked.
		/// </summary>
		private void change (object sender, EventArgs e)
		{
            HideContextMenu();
			
			AlertDialog.Builder builder = new AlertDialog.Builder (this);
			builder.SetTitle (Resource.String.FORMS);
			builder.SetIcon (global::Android.Resource.Drawable.IcMenuMegaconference);
			builder.SetItems (GROUPS.ToArray (), ListClicked);
			builder.Create ();
			builder.Show ();
		}

		/// <summary>
		/// The mileage is saved before switching, since PopulateTable refills the field from the
		/// stored asset and would drop unsaved text.
		/// </summary>
		void ListClicked (object sender, DialogClickEventArgs e)
		{
			string M = this.FindViewById<EditText> (Resource.Id.ieditText1).Text;

			if (M != "")
			{
				BO_Asset A = BO_Asset.GetByID (ASSET_ID);
				A.MILEAGE = int.Parse (M);

				A.Save ();
			}
			// e.Which is the position in the array built from GROUPS, so it indexes GROUPS
			// directly.
			PopulateTable (GROUPS [e.Which]);
		}

		/// <summary>
		/// Returns to the main screen the same way Back1 does, after hiding the context menu.
		/// </summary>
		private void Back (object sender, EventArgs e)
		{
            HideContextMenu();
				Intent intent1 = new Intent ();
				intent1.SetClass (this, typeof(MAIN_APP_SCREEN));
				StartActivity (intent1);
				Finish ();
		}

		private void MENU_CLICK (object sender, EventArgs e)
		{
			ShowMenu ();
		}

		private void MENU_CLICK_CLOSE (object sender, EventArgs e)
		{
			Toggle ();
		}

		/// <summary>
		/// Rebuilds the screen for one group: sets CurGroup, loads its responses, shows the mileage
		/// or registration field by asset type, attaches a new adapter and sets the sign button
		/// state.
		/// </summary>
		private void PopulateTable (string Group)
		{
            try
            {
                // CurGroup is set before anything can fail, so later redraws use this group even
                // if the rest throws.
                CurGroup = Group;
                Responses = Bo_Asset_Defect_Response.GetAllByGroup(Group, ASSET_ID);
                BO_Asset A = BO_Asset.GetByID(ASSET_ID);
                if (A.ASSET_TYPE == 2)
                {
                    this.FindViewById<EditText>(Resource.Id.ieditText2).Text = A.REG;
                    // When BO_ID is -100 the registration field is left empty instead of showing
                    // REG.
                    if (A.BO_ID == -100)
                    {
                        this.FindViewById<EditText>(Resource.Id.ieditText2).Text = "";
                    }
                    this.FindViewById<LinearLayout>(Resource.Id.lieditText2).Visibility = ViewStates.Visible;
                    this.FindViewById<LinearLayout>(Resource.Id.lieditText1).Visibility = ViewStates.Gone;
                }
                else
                {
                    this.FindViewById<LinearLayout>(Resource.Id.lieditText1).Visibility = ViewStates.Visible;
                    this.FindViewById<LinearLayout>(Resource.Id.lieditText2).Visibility = ViewStates.Gone;
                }

                // A new adapter is built on every call, and ItemClick is attached to that adapter.
                ResponseListAdapter = new ASSET_RESPONSE_ADAPTATOR(this, Responses);
                ResponseListAdapter.OnCLickWorkItem += new ASSET_RESPONSE_ADAPTATOR.CLickWorkItem(ItemClick);
                this.ResponseListView.Adapter = this.ResponseListAdapter;


                // IsAllCheck is given the current header of the asset, not the group, so the sign
                // state covers every group; Tag 1 here is what Sign and F8 depend on.
                if (!Bo_Asset_Defect_Response.IsAllCheck(BO_ASSET_DEFECT_HEADER.GetCurrent(ASSET_ID).ID))
                {
                    this.FindViewById<Button>(Resource.Id.BT_SIGN).Text = "";
                    this.FindViewById<Button>(Resource.Id.BT_SIGN).SetCompoundDrawables(null, null, null, null);
                    this.FindViewById<Button>(Resource.Id.BT_SIGN).Tag = 0;
                }
                else
                {
                    this.FindViewById<Button>(Resource.Id.BT_SIGN).Text = Resources.GetText(Resource.String.ASSET_COMPLETE);
                    this.FindViewById<Button>(Resource.Id.BT_SIGN).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.BT_CHECK), null, null);
                    this.FindViewById<Button>(Resource.Id.BT_SIGN).Tag = 1;
                }

                // The asset is read again, so the field always shows the stored mileage and any
                // unsaved text is replaced.
                this.FindViewById<EditText>(Resource.Id.ieditText1).Text = BO_Asset.GetByID(ASSET_ID).MILEAGE.ToString();
                // The label shows the group and its response count, for example "Brakes (5)" for a
                // group named Brakes with five responses.
                this.FindViewById<TextView>(Resource.Id.GROUP).Text = Group + " (" + Responses.Count.ToString() + ")";
            }
            catch
            {
            }
		    
		}

		#endregion

	

	}

}
