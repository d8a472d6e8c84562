/*
 * Shows one worksheet question's stored response, lets the user answer it in a way chosen by the
 * question type, and writes the answer back to the response record before moving to another
 * screen. OnCreate and OnConfigurationChanged both call Load, which reads the WORKSHEET and WID
 * extras, fills the controls in LoadData and wires buttons and function keys. Save and
 * HandleOnBtPressedMenu copy the on-screen values into a freshly fetched BO_WorkSheetReponse, per
 * question type; the latter then asks the question's verifyaction for a routing string and opens
 * the screen it names. The static BO_WorkSheetReponse.PREVIOUS map links a response reached by
 * GOTO to the response it came from, so HandleOnBtPressed can go back. Util._file carries the
 * current photo file across capture, reload and the next activity.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.IO;
using Scandit;
using Android.Text;
using ELRIZA.MVC.BO;
using MultiSelectSpinnerExample;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Globalization;
using SlidingMenuSharp.App;
using Micronet.Hardware;


using Android.App;
using Android.Content.PM;
using Android.Provider;

namespace ELRIZA
{
	/// <summary>
	/// Orientation and screen-size changes are declared here, so rotating does not recreate the
	/// activity; OnConfigurationChanged runs instead and rebuilds the layout itself.
	/// </summary>
	[Activity (Label = "JOB_WORKSHEET_DETAILS", ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize)]			
	public class JOB_WORKSHEET_DETAILS : MENU , Scandit.Interfaces.IScanditSDKListener
	{
		/// <summary>
		/// ID of the response being edited, read from the WORKSHEET extra; every save reloads the
		/// record by this ID.
		/// </summary>
		int WORK_ID;
		/// <summary>
		/// Created only for SIGNATURE questions in LoadData; Save, HandleOnBtPressedMenu and
		/// ClearSign read it for that type.
		/// </summary>
		Signature mSignature;
		/// <summary>
		/// Worksheet ID from the WID extra, forwarded to every screen this one opens.
		/// </summary>
		int WID;
		ImageButton BT;
		/// <summary>
		/// Date picker built when TV_DATE is tapped on a DATETIME question.
		/// </summary>
		DatePickerDialog dialog ;	
		/// <summary>
		/// Date and time being built by the picker dialogs or parsed from the stored answer; it
		/// stays default(DateTime), year 1, until one of these sets it.
		/// </summary>
		DateTime DT ;
		ScanditSDKBarcodePicker picker;
		int CONTACT_ID = 0;
		/// <summary>
		/// Set while a time picker is pending, so OnDateSet ignores a further DateSet callback
		/// instead of opening a second time picker.
		/// </summary>
		bool dialset;
		Bitmap bmp;
		BitmapDrawable bmp1;
		/// <summary>
		/// The response record; it is reloaded from WORK_ID before each save, so what gets saved is
		/// the stored record plus the fields on screen.
		/// </summary>
		BO_WorkSheetReponse WK;
		/// <summary>
		/// Picture folder, set by CreateDirectoryForPictures before TakeAPicture builds a file
		/// inside it.
		/// </summary>
		Java.IO.File _dir;

        public static string appKey = "YOUR_SCANDIT_APP_KEY";

        /// <summary>
        /// Set to true just before the camera opens and to false on each navigation; OnStop reads
        /// it together with the screen state and IsFinishing.
        /// </summary>
        bool Pic = true;

        /// <summary>
        /// GUID part of the photo file name; it is kept between captures so a retake writes to the
        /// same JOB_{guid}.jpg, and it is reset only when a capture fails.
        /// </summary>
        string PICFILE = "";


        /// <summary>
        /// Clearing Util._file before Load keeps a photo from an earlier screen from being shown or
        /// saved here; for picture questions LoadData sets it again from the stored PICTUREFILE.
        /// </summary>
        protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

            Util._file = null;

			Load ();
		}

		/// <summary>
		/// Save must run before Load, because Load refills every field from the stored record;
		/// without it, text typed before the rotation would be lost.
		/// </summary>
		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			Save();

			base.OnConfigurationChanged(newConfig);

			Load();
		}
		void Load()
		{		
			// Load can run more than once (on each configuration change), so the menu handlers are
			// removed first and only the branches below subscribe them again, keeping one
			// subscription each.
			OnMenuBtClick -= HandleOnBtPressed;
			OnBtPressedMenu -= HandleOnBtPressedMenu;

			// The question layout is inflated and added to viewSwitcher1, so the FindViewById
			// calls below find its views.
			View c = View.Inflate(this, Resource.Layout.JOB_WORKSHEET_DETAILS, null);

			FindViewById<ViewSwitcher> (Resource.Id.viewSwitcher1).AddView(c);

			BT = FindViewById<ImageButton>(Resource.Id.imageButton3);
			SlidingMenu.IsSlidingEnabled = false;

			FindViewById<LinearLayout>(Resource.Id.LINEAR_PHOTO).Visibility = ViewStates.Gone;

            // Both extras default to 0 when they are missing.
            WORK_ID = Intent.GetIntExtra("WORKSHEET", 0);

            WID = Intent.GetIntExtra("WID", 0);

            // LoadData must run before the question-type test below, because it is what sets WK.
            LoadData();
			LoadImage();

            //ADD CONTEXT MENU

            if (WK.QUESTION_TYPE != (int)BO_WorksheetQuestionType.SIGNATURE && WK.QUESTION_TYPE != (int)BO_WorksheetQuestionType.BOOLEAN)
            {
				// Removing and then adding KEY keeps a single subscription across repeated Load
				// calls; the same pattern is used for KEYBOOL and KEYSIGN.
				OnKeyDownF -= KEY;
				OnKeyDownF += KEY;

				// With no viewSwitcher2 in the layout, the context buttons are loaded through
				// LoadMenuContext1 and LoadMenuContext2 and wired directly; otherwise the base
				// menu button images are set and its menu events call the same back and next
				// handlers.
				if (FindViewById<ViewSwitcher>(Resource.Id.viewSwitcher2) == null)
				{				
					LoadMenuContext1(Resource.Layout.USER_CONTEXT_NEW_SMALL);		

					LoadMenuContext2(Resource.Layout.WORKSHEET_CONTEXT);

					// button1 goes back without saving (HandleOnBtPressed); buttonNext saves and
					// routes (HandleOnBtPressedMenu).
					FindViewById<Button>(Resource.Id.button1).Click += HandleClick2;
					FindViewById<Button>(Resource.Id.buttonNext).Click += HandleClick3;
				}
				else 
				{
					SetMainButtonImage(Resource.Drawable.CONTEXT_MENU);


					SetMainMenuButtonImage(Resource.Drawable.HOME);
					OnMenuBtClick += HandleOnBtPressed;
					OnBtPressedMenu += HandleOnBtPressedMenu;

					LoadMenuContext(Resource.Layout.WORKSHEET_CONTEXT_OTHER);

				}
			}
			else if (WK.QUESTION_TYPE == (int)BO_WorksheetQuestionType.BOOLEAN)
			{
				// BOOLEAN questions also map F8 and F9 to the YES and NO buttons.
				OnKeyDownF -= KEYBOOL;
				OnKeyDownF += KEYBOOL;

				if (FindViewById<ViewSwitcher>(Resource.Id.viewSwitcher2) == null)
				{				
					LoadMenuContext1(Resource.Layout.USER_CONTEXT_NEW_SMALL);		

					LoadMenuContext2(Resource.Layout.WORKSHEET_CONTEXTBOOL);

					FindViewById<Button>(Resource.Id.button1).Click += HandleClick2;
					FindViewById<Button>(Resource.Id.button2).Click += HandleClick3;

					// YES and NO are the only ways to change the boolean answer, because LoadData
					// disables editText for this type.
					FindViewById<Button>(Resource.Id.buttonYES).Click += HandleBTYES;

					FindViewById<Button>(Resource.Id.buttonNO).Click += HandleBTNO;
				}
				else 
				{                    
                    LoadMenuContext(Resource.Layout.WORKSHEET_CONTEXTBOOL);

					SetMainButtonImage(Resource.Drawable.CONTEXT_MENU);
					OnMenuBtClick += HandleOnBtPressed;

					FindViewById<Button>(Resource.Id.button2).Click += HandleClick3;

					FindViewById<Button>(Resource.Id.buttonYES).Click += HandleBTYES;

					FindViewById<Button>(Resource.Id.buttonNO).Click += HandleBTNO;
				}
			}
			else
			{
				// Signature questions add button3, which clears the drawn signature.
				OnKeyDownF -= KEYSIGN;
				OnKeyDownF += KEYSIGN;
				if (FindViewById<ViewSwitcher>(Resource.Id.viewSwitcher2) == null)
				{				
					LoadMenuContext1(Resource.Layout.USER_CONTEXT_NEW_SMALL);		

					LoadMenuContext2(Resource.Layout.WORKSHEET_CONTEXTSIGN);


					FindViewById<Button>(Resource.Id.button1).Click += HandleClick2;
					FindViewById<Button>(Resource.Id.button2).Click += HandleClick3;

					FindViewById<Button>(Resource.Id.button3).Click += ClearSign;
				}
				else 
				{                    
                    // In this branch the CONTEXT layout is used, and only button2 (next) and
                    // button3 (clear) are wired; back comes from the menu event.
                    LoadMenuContext(Resource.Layout.CONTEXT);

					SetMainButtonImage(Resource.Drawable.CONTEXT_MENU);
					OnMenuBtClick += HandleOnBtPressed;

					FindViewById<Button>(Resource.Id.button2).Click += HandleClick3;


					FindViewById<Button>(Resource.Id.button3).Click += ClearSign;
				}
			}


			//LOAD OTHER BUTTON
			FindViewById<Button>(Resource.Id.buttonSign).Click += HandleClick;


			FindViewById<TextView>(Resource.Id.textview5).SetText(Resource.String.System_Date_Time);
			FindViewById<TextView>(Resource.Id.TV_DATE).Focusable=false;
			// The TV_DATE tap handler reads the Tag that LoadData set: date and time, time only,
			// or barcode scan.
			FindViewById<TextView>(Resource.Id.TV_DATE).Click += HandleClick1;

			Button fab = FindViewById<Button>(Resource.Id.fab);
			// The floating button either takes a photo or, when one already exists, opens the edit
			// screen for it.
			fab.Click += PICTAKE;

			// The keyboard starts hidden, and the window pans rather than resizes when it appears.
			Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateAlwaysHidden);
        }

		/// <summary>
		/// Function keys call PerformClick, so a key press runs exactly the same handler as a tap:
		/// F1 goes back and F7 goes next.
		/// </summary>
		void KEY(Keycode keycode)
		{
			switch(keycode)
			{
			case Keycode.F1:
				FindViewById<Button>(Resource.Id.button1).PerformClick();
				break;
			case Keycode.F7:
				FindViewById<Button>(Resource.Id.buttonNext).PerformClick();
				break;
			}
		}
		/// <summary>
		/// Key map for boolean questions: F1 back, F7 next, F8 yes, F9 no.
		/// </summary>
		void KEYBOOL(Keycode keycode)
		{
			switch(keycode)
			{
			case Keycode.F1:
				FindViewById<Button>(Resource.Id.button1).PerformClick();
				break;
			case Keycode.F7:
				FindViewById<Button>(Resource.Id.button2).PerformClick();
				break;
			case Keycode.F8:
				FindViewById<Button>(Resource.Id.buttonYES).PerformClick();
				break;
			case Keycode.F9:
				FindViewById<Button>(Resource.Id.buttonNO).PerformClick();
				break;
			}
		}
		/// <summary>
		/// Key map for signature questions: F1 back, F7 next, F8 clear signature.
		/// </summary>
		void KEYSIGN(Keycode keycode)
		{
			switch(keycode)
			{
			case Keycode.F1:
				FindViewById<Button>(Resource.Id.button1).PerformClick();
				break;
			case Keycode.F7:
				FindViewById<Button>(Resource.Id.button2).PerformClick();
				break;
			case Keycode.F8:
				FindViewById<Button>(Resource.Id.button3).PerformClick();
				break;
			}
		}

		/// <summary>
		/// Only the answer text changes here; it is stored when the user goes next or the activity
		/// saves on rotation.
		/// </summary>
		void HandleBTNO(object sender, EventArgs e)
		{
			HideContextMenu();

			FindViewById<TextView>(Resource.Id.editText).SetText(Resource.String.Booleannno);
		}
		void HandleBTYES(object sender, EventArgs e)
		{
			HideContextMenu();

			FindViewById<TextView>(Resource.Id.editText).SetText(Resource.String.Booleannyes);
		}

        /// <summary>
        /// Has two paths. When a photo file is already set, it saves the answer, the note and the
        /// picture bytes, then opens JOB_WORKSHEET_EDIT for that file and closes this screen.
        /// Otherwise it saves the text fields and starts the camera, provided an app can take
        /// pictures.
        /// </summary>
        void PICTAKE(object sender, EventArgs e)
        {
            if (Util._file != null)
            {
                // The record is reloaded before the fields are copied, so only the on-screen
                // answer and note replace stored values.
                WK = BO_WorkSheetReponse.GetByID(WORK_ID);

                WK.WORKSHEET_REPONSE_ANSWER = FindViewById<EditText>(Resource.Id.editText).Text;

                WK.WORKSHEET_REPONSE_NOTE = FindViewById<EditText>(Resource.Id.EditText1).Text;

                if (Util._file != null && System.IO.File.Exists(Util._file.Path))
                {
                    WK.PICTUREFILE = Util._file.Path;

                    // The whole file is read into one byte array sized to the stream length, and
                    // that array is stored on the record alongside the path.
                    StreamReader reader = new StreamReader(Util._file.Path);

                    byte[] bytes = new byte[reader.BaseStream.Length];
                    reader.BaseStream.Read(bytes, 0, (int)bytes.Length);

                    WK.PICTURE = bytes;

                    reader.Dispose();

                    // An empty answer becomes "Photo", so a response that holds only a picture
                    // still has answer text.
                    if (WK.WORKSHEET_REPONSE_ANSWER == "")
                    {
                        WK.WORKSHEET_REPONSE_ANSWER = "Photo";
                    }
                }

                WK.Save(true);

                Intent intent = new Intent();

                intent.SetClass (this, typeof (JOB_WORKSHEET_EDIT));
                intent.PutExtra ("WID", WID);
                intent.PutExtra ("WORKSHEET", WORK_ID);
                // The Java.IO.File object itself is passed as a serializable extra.
                intent.PutExtra ("PICTURE", Util._file);

                StartActivity (intent);
                Finish();

                return;
            }

            WK = BO_WorkSheetReponse.GetByID(WORK_ID);

            WK.WORKSHEET_REPONSE_ANSWER = FindViewById<EditText>(Resource.Id.editText).Text;

            WK.WORKSHEET_REPONSE_NOTE = FindViewById<EditText>(Resource.Id.EditText1).Text;

            // The text fields are saved before the camera opens, so they survive even if this
            // activity is stopped while the camera runs.
            WK.Save(true);

            // Pic is set before the camera opens, so the !Pic test in OnStop does not close this
            // screen while the capture activity is in front.
            Pic = true;

            if (IsThereAnAppToTakePictures())
            {
                CreateDirectoryForPictures();
                TakeAPicture();
            }
        }


        void HandleClick3(object sender, EventArgs e)
		{
			HandleOnBtPressedMenu();
		}

		void HandleClick2(object sender, EventArgs e)
		{
			HandleOnBtPressed();
		}

		/// <summary>
		/// The Tag set in LoadData picks the action: "0" asks for a date and then a time, "1" asks
		/// for a time only, and anything else (2 for barcode questions) opens WORKSHEET_SCAN and
		/// closes this screen.
		/// </summary>
		void HandleClick1(object sender, EventArgs e)
		{
			if (FindViewById<TextView>(Resource.Id.TV_DATE).Tag.ToString () == "0")
			{
				// Whatever month the constructor receives, UpdateDate right below moves the picker
				// to today.
				dialog = new DatePickerDialog (this, OnDateSet, DateTime.Now.Year, DateTime.Now.AddMonths(-1).Month, DateTime.Now.Day);

				dialog.UpdateDate(DateTime.Now);

				dialog.DismissEvent +=HandleDismissEvent;

				dialog.SetTitle("Select date");

				dialog.Show();
			}
			else if (FindViewById<TextView>(Resource.Id.TV_DATE).Tag.ToString () == "1")
			{
				// For a time-only pick, DT is reset to a fixed date at midnight so that
				// OnTimeSet's Hour == 0 test passes. Picking 14:30 gives DT at 14:30 on that date,
				// and TV_DATE shows "14:30".
				dialset = true;					
				DT = new DateTime(2015,1,1,0,0,0);

				// The time picker opens at 12:00 in 24-hour mode.
				TimePickerDialog di = new TimePickerDialog (this,OnTimeSet, 12, 0, true);

				di.SetTitle("Select time");
				di.DismissEvent +=HandleDismissEvent;
				di.Show();
			}
			else
			{
				Intent intent = new Intent();

				intent.SetClass (this, typeof (WORKSHEET_SCAN));
				intent.PutExtra ("WORKSHEET", WORK_ID);
				intent.PutExtra ("WID", WID);

				StartActivity (intent);
				Finish();
			}
        }

		//Scandit
		public void DidManualSearch(string text) { }

		/// <summary>
		/// A scanned code replaces the answer text; it is stored on the next save.
		/// </summary>
		public void DidScanBarcode(string barcode, string symbology)
		{ 
			FindViewById<TextView>(Resource.Id.editText).Text = barcode;
		}

		public void DidCancel() { }

		/// <summary>
		/// Dismissing either dialog clears dialset, so a later DateSet can open a time picker
		/// again.
		/// </summary>
		void HandleDismissEvent(object sender, EventArgs e) {
			dialset = false;
		}

		/// <summary>
		/// e.Date carries the chosen day at midnight; DT keeps it, and the time picker then adds
		/// the hour and minute.
		/// </summary>
		void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
		{
			if (!dialset)
			{
				dialset = true;					
				DT = e.Date;

				TimePickerDialog di = new TimePickerDialog (this,OnTimeSet, 12, 0, true);
				di.SetTitle("Select time");
				di.DismissEvent +=HandleDismissEvent;
				di.Show();
			}
		}

		/// <summary>
		/// Hours are added only while DT's hour is 0, meaning DT still holds a bare date. A date
		/// plus 9 h 15 min becomes that date at 09:15, shown as "dd/MM/yyyy 09:15" for tag "0" or
		/// as "09:15" for tag "1".
		/// </summary>
		void OnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e) {
			if (DT.Hour == 0)
			{
				dialset = false;
				DT = DT.AddHours(e.HourOfDay).AddMinutes(e.Minute);
				if (FindViewById<TextView>(Resource.Id.TV_DATE).Tag.ToString () == "0")
				{					
					FindViewById<TextView>(Resource.Id.TV_DATE).Text = DT.ToString("dd/MM/yyyy HH:mm");
				}
				else if (FindViewById<TextView>(Resource.Id.TV_DATE).Tag.ToString () == "1")
				{					
					FindViewById<TextView>(Resource.Id.TV_DATE).Text = DT.ToString("HH:mm");
				}

			}
		}
		/// <summary>
		/// Writes the current fields into the record without leaving the screen; it is used on
		/// configuration change. It saves nothing when a note was typed but the answer is empty.
		/// After saving, it passes the answer stored before this call to verifyaction with true,
		/// but only when that earlier answer was non-empty.
		/// </summary>
		void Save()
		{
			WK = BO_WorkSheetReponse.GetByID(WORK_ID);

			// The stored answer is captured before the screen value overwrites it, so verifyaction
			// below receives the earlier answer.
			string LASTREPONSE = WK.WORKSHEET_REPONSE_ANSWER;

			WK.WORKSHEET_REPONSE_ANSWER = FindViewById<EditText>(Resource.Id.editText).Text;

			WK.WORKSHEET_REPONSE_NOTE = FindViewById<EditText>(Resource.Id.EditText1).Text;

			bool OK = true;

			// Both tests are plain comparisons, so the non-short-circuit & gives the same result
			// as &&.
			if (WK.WORKSHEET_REPONSE_NOTE != "" & WK.WORKSHEET_REPONSE_ANSWER == "")
			{
				OK = false;
			}

			if (OK)
			{
				// Question types not listed here keep the editText value copied above as their
				// answer.
				switch (((BO_WorksheetQuestionType)WK.QUESTION_TYPE))
				{
				case BO_WorksheetQuestionType.PICTURE:
						if (Util._file != null && System.IO.File.Exists(Util._file.Path))
						{
							WK.PICTUREFILE = Util._file.Path;

							StreamReader reader = new StreamReader(Util._file.Path);

							byte[] bytes = new byte[reader.BaseStream.Length];
							reader.BaseStream.Read(bytes, 0, (int)bytes.Length);

							WK.PICTURE = bytes;

							reader.Dispose();

							if (WK.WORKSHEET_REPONSE_ANSWER == "")
							{
								WK.WORKSHEET_REPONSE_ANSWER = "Photo";
							}
						}
					break;

				case BO_WorksheetQuestionType.MULITCHOICE:
				case BO_WorksheetQuestionType.SINGLECHOICE:
					// For choice questions, editText is hidden, so the answer comes from the
					// spinner's selected items instead.
					WK.WORKSHEET_REPONSE_ANSWER = FindViewById<MultiSelectSpinner>(Resource.Id.picker).BuildSelectedItemString();
					break;

				case BO_WorksheetQuestionType.DATETIME:
					// DT is still its default (year 1) when no date was stored or picked, so the
					// current time is saved instead. The time-only base date uses 2015 and also
					// passes this test.
					if (DT.Year > 2000)
					{
						WK.WORKSHEET_REPONSE_ANSWER = DT.ToString("dd/MM/yyyy HH:mm");
					}
					else
					{
						WK.WORKSHEET_REPONSE_ANSWER = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
					}
					break;
				case BO_WorksheetQuestionType.TIME:
					// With no time stored or picked, the default DT formats as "00:00".
					WK.WORKSHEET_REPONSE_ANSWER = (DT.ToString("HH:mm"));
					break;
				case BO_WorksheetQuestionType.PRODUCT:

					// When the text lacks the current culture's decimal separator, the separator
					// and "0" are appended before parsing: with "," as the separator, "3" becomes
					// "3,0", which is 3. Parsing uses the current culture, and it also accepts the
					// group separators that the N2 formatting in the focus handlers adds.
					double QTY = double.Parse((FindViewById<EditText>(Resource.Id.kktextviewPROD).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
						FindViewById<EditText>(Resource.Id.kktextviewPROD).Text :
						FindViewById<EditText>(Resource.Id.kktextviewPROD).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0");

					double AMOUNTHT = double.Parse((FindViewById<EditText>(Resource.Id.kktextview1).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
						FindViewById<EditText>(Resource.Id.kktextview1).Text :
						FindViewById<EditText>(Resource.Id.kktextview1).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0");

					double VATPERCENT = double.Parse((FindViewById<EditText>(Resource.Id.kktextview2).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
						FindViewById<EditText>(Resource.Id.kktextview2).Text :
						FindViewById<EditText>(Resource.Id.kktextview2).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0");

					double AMOUNTTTC = double.Parse((FindViewById<EditText>(Resource.Id.kktextview3).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
						FindViewById<EditText>(Resource.Id.kktextview3).Text :
						FindViewById<EditText>(Resource.Id.kktextview3).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0");

					WK.WORKSHEET_REPONSE_QTY = QTY;
					WK.WORKSHEET_AMOUNTHT = AMOUNTHT;
					WK.WORKSHEET_VATPERCENT = VATPERCENT;
					WK.WORKSHEET_AMOUNTTTC = AMOUNTTTC;
					break;

				case BO_WorksheetQuestionType.SIGNATURE:
					// The Signature view supplies both stored forms of the drawing.
					WK.WORKSHEET_REPONSE_POD = mSignature.Data;
					WK.WORKSHEET_REPONSE_PODBO = mSignature.DataBO;
					break;

				}

				WK.Save(true);

				////////////////////EVENT
				BO_WorksheetQuestion question = new BO_WorksheetQuestion();

				// The question definition is loaded by the record's question ID to run its action
				// check.
				question = BO_WorksheetQuestion.GetByID(WK.WORKSHEET_QUESTION_ID);

				if (LASTREPONSE != "")
				{
					question.verifyaction(LASTREPONSE, WK.JOB_ID, true);
				}
			}
		}

		/// <summary>
		/// Saves the answer and moves on. It mirrors Save, with three differences: the
		/// note-without-answer check applies only to TEXT questions and shows an alert; for PRODUCT
		/// questions the earlier value is the total including tax; and it then routes to the next
		/// screen from the result of verifyaction.
		/// </summary>
		void HandleOnBtPressedMenu()
        {
            WK = BO_WorkSheetReponse.GetByID(WORK_ID);

			string LASTREPONSE = WK.WORKSHEET_REPONSE_ANSWER;

			if (WK.QUESTION_TYPE == (int)BO_WorksheetQuestionType.PRODUCT)
			{
				LASTREPONSE = WK.WORKSHEET_AMOUNTTTC.ToString();
			}

			WK.WORKSHEET_REPONSE_ANSWER = FindViewById<TextView>(Resource.Id.editText).Text;

			WK.WORKSHEET_REPONSE_NOTE = FindViewById<TextView>(Resource.Id.EditText1).Text;

			bool OK = true;

			// When this check fails, OK stays false, so nothing is saved and the screen stays open
			// behind the alert.
			if ((WK.WORKSHEET_REPONSE_NOTE != "" & WK.WORKSHEET_REPONSE_ANSWER == "") & WK.QUESTION_TYPE == ((int)BO_WorksheetQuestionType.TEXT))
			{
				AlertDialog.Builder alert = new AlertDialog.Builder(this);

				alert.SetTitle (Resource.String.error_message);
				alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				alert.SetMessage (Resource.String.ENTER_MANDATORY_FIELD);

				// The positive button only closes the alert.
				alert.SetPositiveButton (Resource.String.continue_text, delegate {
					return;
				});

				alert.Show();

				OK= false;
			}

			if (OK)
			{
				switch (((BO_WorksheetQuestionType)WK.QUESTION_TYPE))
				{
				case BO_WorksheetQuestionType.PICTURE:
					if (Util._file != null && System.IO.File.Exists(Util._file.Path))
					{
						WK.PICTUREFILE = Util._file.Path;

						StreamReader reader = new StreamReader(Util._file.Path);

						byte[] bytes = new byte[reader.BaseStream.Length];
						reader.BaseStream.Read(bytes, 0, (int)bytes.Length);

						WK.PICTURE = bytes;

						reader.Dispose();

						if (WK.WORKSHEET_REPONSE_ANSWER == "")
						{
							WK.WORKSHEET_REPONSE_ANSWER = "Photo";
						}
					}
					break;

				case BO_WorksheetQuestionType.MULITCHOICE:
				case BO_WorksheetQuestionType.SINGLECHOICE:
					WK.WORKSHEET_REPONSE_ANSWER = FindViewById<MultiSelectSpinner>(Resource.Id.picker).BuildSelectedItemString();
					break;

				case BO_WorksheetQuestionType.TIME:
					WK.WORKSHEET_REPONSE_ANSWER = (DT.ToString("HH:mm"));
					break;

				case BO_WorksheetQuestionType.DATETIME:
					if (DT.Year > 2000)
					{
						WK.WORKSHEET_REPONSE_ANSWER = DT.ToString("dd/MM/yyyy HH:mm");
					}
					else
					{
						WK.WORKSHEET_REPONSE_ANSWER = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
					}
					break;

				case BO_WorksheetQuestionType.PRODUCT:

					double QTY = double.Parse((FindViewById<EditText>(Resource.Id.kktextviewPROD).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
						FindViewById<EditText>(Resource.Id.kktextviewPROD).Text :
						FindViewById<EditText>(Resource.Id.kktextviewPROD).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0");

					double AMOUNTHT = double.Parse((FindViewById<EditText>(Resource.Id.kktextview1).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
						FindViewById<EditText>(Resource.Id.kktextview1).Text :
						FindViewById<EditText>(Resource.Id.kktextview1).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0");

					double VATPERCENT = double.Parse((FindViewById<EditText>(Resource.Id.kktextview2).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
						FindViewById<EditText>(Resource.Id.kktextview2).Text :
						FindViewById<EditText>(Resource.Id.kktextview2).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0");

					double AMOUNTTTC = double.Parse((FindViewById<EditText>(Resource.Id.kktextview3).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
						FindViewById<EditText>(Resource.Id.kktextview3).Text :
						FindViewById<EditText>(Resource.Id.kktextview3).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0");

					WK.WORKSHEET_REPONSE_QTY = QTY;
					WK.WORKSHEET_AMOUNTHT = AMOUNTHT;
					WK.WORKSHEET_VATPERCENT = VATPERCENT;
					WK.WORKSHEET_AMOUNTTTC = AMOUNTTTC;
					break;


				case BO_WorksheetQuestionType.SIGNATURE:
					WK.WORKSHEET_REPONSE_POD = mSignature.Data;
					WK.WORKSHEET_REPONSE_PODBO = mSignature.DataBO;
					break;
				}

                WK.Save(true);//SAVE CLASS

				////////////////////EVENT
				BO_WorksheetQuestion question = new BO_WorksheetQuestion();

				question = BO_WorksheetQuestion.GetByID(WK.WORKSHEET_QUESTION_ID);

				if (LASTREPONSE != "")
				{
					question.verifyaction(LASTREPONSE, WK.JOB_ID, true);
				}

				//GO TO


				Intent intent = new Intent();

				string action = "";

				try
				{
					// The first call's result is replaced by the branch below, where PRODUCT
					// questions check the total including tax. If a call throws, action keeps the
					// last value it received (empty at first), which leads to the worksheet list.
					action = question.verifyaction(WK.WORKSHEET_REPONSE_ANSWER, WK.JOB_ID);

					if (WK.QUESTION_TYPE == (int)BO_WorksheetQuestionType.PRODUCT)
					{
						action = question.verifyaction(WK.WORKSHEET_AMOUNTTTC.ToString(), WK.JOB_ID);
					}
					else
					{
						action = question.verifyaction(WK.WORKSHEET_REPONSE_ANSWER, WK.JOB_ID);
					}

				}
				catch
				{

				}

				// An empty result or "OK" takes the else branch to the worksheet list; anything
				// else is read as a routing string.
				if (action != "" & action != "OK")
				{
					Pic = false;

					// The routing string has the form "KIND|value". For example, "GOTO|17" opens
					// this job's response to question 17, and GOSHEET reads a worksheet ID from
					// the same second part.
					string[] infos = action.Split('|');
				

					if (infos[0].ToString ()== "GOTO")
					{
						// The photo reference is dropped so the next question does not pick up
						// this one's picture.
						Util._file = null;

						FindViewById<LinearLayout>(Resource.Id.LINEAR1).Visibility = ViewStates.Gone;
						FindViewById<LinearLayout>(Resource.Id.LINEAR5).Visibility = ViewStates.Gone;
						FindViewById<LinearLayout>(Resource.Id.LINAR_PAGE).Visibility = ViewStates.Gone;
						FindViewById<LinearLayout>(Resource.Id.LINAR_PAGECOST).Visibility = ViewStates.Gone;
						FindViewById<LinearLayout>(Resource.Id.LINEAR_SIGN).Visibility = ViewStates.Gone;
						FindViewById<LinearLayout>(Resource.Id.LINEAR_PDF).Visibility = ViewStates.Gone;
						FindViewById<LinearLayout>(Resource.Id.LINEAR_PHOTO).Visibility = ViewStates.Gone;
						FindViewById<MultiSelectSpinner>(Resource.Id.picker).Visibility = ViewStates.Gone;
						FindViewById<TextView>(Resource.Id.TV_DATE).Visibility = ViewStates.Gone;

						intent.SetClass (this, typeof (JOB_WORKSHEET_DETAILS));
						intent.PutExtra ("WID", WID);
						// The target response is found from the job ID and the question ID taken
						// from the action.
						intent.PutExtra ("WORKSHEET", BO_WorkSheetReponse.GetWithJobIDandWQId(WK.JOB_ID,int.Parse(infos[1].ToString())).ID);
						intent.PutExtra("SCROLLY", Intent.GetIntExtra("SCROLLY",0));
						intent.PutExtra("PAGE", Intent.GetIntExtra("PAGE", 0));

						// Only the first path into a question is recorded, mapping target to
						// current, and HandleOnBtPressed follows this entry back.
						if(!BO_WorkSheetReponse.PREVIOUS.ContainsKey(BO_WorkSheetReponse.GetWithJobIDandWQId(WK.JOB_ID,int.Parse(infos[1].ToString())).ID))
						{
							BO_WorkSheetReponse.PREVIOUS.Add(BO_WorkSheetReponse.GetWithJobIDandWQId(WK.JOB_ID,int.Parse(infos[1].ToString())).ID,WK.ID);
						}
						
						StartActivity (intent);
						Finish();
					}
					// The kinds are tested with separate ifs. A kind that matches none of them
					// starts no activity, but the Finish below still closes this screen.
					if (infos[0].ToString ()== "RESULT")
					{
						// The job is looked up by WK.JOB_ID, and its own ID goes in the JOB extra.
						BO_Job job = BO_Job.GetByBOID(WK.JOB_ID);

						intent = new Intent();

						intent.SetClass (this, typeof (JOB_RESULT));
						intent.PutExtra ("JOB", job.ID);
						intent.PutExtra ("FILTER", Intent.GetIntExtra("FILTER",0));
						StartActivity (intent);
						Finish();
					}
					if (infos[0].ToString ()== "Library")
					{
						intent = new Intent();

						intent.SetClass (this, typeof (File_List));
						StartActivity (intent);
						Finish();
					}
					// GOSHEET clears the back-links and opens the worksheet list for the worksheet
					// ID given in the action.
					if (infos[0].ToString ()== "GOSHEET")
					{
						BO_Job job = BO_Job.GetByBOID(WK.JOB_ID);

						BO_WorkSheetReponse.PREVIOUS.Clear();

						intent.SetClass (this, typeof (JOB_WORKSHEET_LIST));
						intent.PutExtra ("JOB", job.ID);
						intent.PutExtra ("WID", int.Parse(infos[1].ToString()));
						StartActivity (intent);
						Finish();
					}
					 // WORK returns to the current worksheet's list, keeping the scroll position
					 // and page extras that this screen received.
					 if (infos[0].ToString ()== "WORK")
					{
						BO_Job job = BO_Job.GetByBOID(WK.JOB_ID);

						BO_WorkSheetReponse.PREVIOUS.Clear();

						intent.SetClass (this, typeof (JOB_WORKSHEET_LIST));

						intent.PutExtra ("JOB", job.ID);
						intent.PutExtra ("WID", WID);
						intent.PutExtra("SCROLLY", Intent.GetIntExtra("SCROLLY",0));
						intent.PutExtra("PAGE", Intent.GetIntExtra("PAGE",0));
						StartActivity (intent);
						Finish();
					}

				}
				else
				{
					// Leaving for the list ends the GOTO chain, so the back-links are cleared.
					BO_WorkSheetReponse.PREVIOUS.Clear();
					intent.SetClass (this, typeof (JOB_WORKSHEET_LIST));

					// The job is found from the stored record again, not from the edited WK.
					BO_Job job = BO_Job.GetByBOID(BO_WorkSheetReponse.GetByID(WORK_ID).JOB_ID);

					intent.PutExtra ("JOB", job.ID);
					intent.PutExtra ("WID", WID);

					intent.PutExtra("SCROLLY", Intent.GetIntExtra("SCROLLY",0));
					intent.PutExtra("PAGE", Intent.GetIntExtra("PAGE",0));

					StartActivity (intent);
				}

				// Reached after every successful save, whichever screen was opened.
				Finish();
            }
		}

		/// <summary>
		/// Goes back without saving. If this response was reached by GOTO, the response recorded in
		/// PREVIOUS is reopened; otherwise the back-links are cleared and the worksheet list opens.
		/// </summary>
		void HandleOnBtPressed()
        {
            Pic = false;
            WK = BO_WorkSheetReponse.GetByID(WORK_ID);

            Intent intent = new Intent();
			
			if (BO_WorkSheetReponse.PREVIOUS.ContainsKey(WK.ID))
			{
				intent.SetClass (this, typeof (JOB_WORKSHEET_DETAILS));
				intent.PutExtra ("WID", WID);
				intent.PutExtra ("WORKSHEET", BO_WorkSheetReponse.PREVIOUS[WK.ID]);
				intent.PutExtra("SCROLLY", Intent.GetIntExtra("SCROLLY",0));
				intent.PutExtra("PAGE", Intent.GetIntExtra("PAGE", 0));
			}
			else
			{
				BO_WorkSheetReponse.PREVIOUS.Clear();
				intent.SetClass (this, typeof (JOB_WORKSHEET_LIST));
				BO_Job job = BO_Job.GetByBOID(BO_WorkSheetReponse.GetByID(WORK_ID).JOB_ID);
				intent.PutExtra ("JOB", job.ID);
				intent.PutExtra ("WID", WID);
				intent.PutExtra("SCROLLY", Intent.GetIntExtra("SCROLLY",0));
				intent.PutExtra("PAGE", Intent.GetIntExtra("PAGE", 0));
			}
				
		StartActivity (intent);
	 		Finish();
        }

		/// <summary>
		/// Saves the answer and note, then opens WORKSHEET_SIGN with this response as WORKQ,
		/// forwarding the WID, WORKSHEET, POSITION, POSITIONTOTAL, SCROLLY and PAGE extras it
		/// received.
		/// </summary>
		void HandleClick(object sender, EventArgs e)
		{
            Pic = false;
            WK = BO_WorkSheetReponse.GetByID(WORK_ID);

            WK.WORKSHEET_REPONSE_ANSWER = FindViewById<TextView>(Resource.Id.editText).Text;

			WK.WORKSHEET_REPONSE_NOTE = FindViewById<TextView>(Resource.Id.EditText1).Text;

			WK.Save(true);

			Intent intent = new Intent();

			intent.SetClass (this, typeof (WORKSHEET_SIGN));
			intent.PutExtra ("WORKQ", WORK_ID);
			intent.PutExtra ("WID", Intent.GetIntExtra ("WID", 0));
			intent.PutExtra ("WORKSHEET", Intent.GetIntExtra ("WORKSHEET", 0));
			intent.PutExtra ("POSITION", Intent.GetIntExtra ("POSITION", 0));
			intent.PutExtra ("POSITIONTOTAL", Intent.GetIntExtra ("POSITIONTOTAL", 0));
			intent.PutExtra("SCROLLY", Intent.GetIntExtra("SCROLLY",0));
			intent.PutExtra("PAGE", Intent.GetIntExtra("PAGE",0));

			StartActivity (intent);
			Finish();
        }

		/// <summary>
		/// Signature mode is switched off whenever the screen stops, and any exception from that
		/// call is ignored.
		/// </summary>
		protected override void OnStop()
		{
			// The power manager is read before base.OnStop, for the screen-on test below.
			var pm = PowerManager.FromContext (this);
			try
			{
				MicronetHardware.Instance.SetSignatureMode(false);
			}
			catch
			{
			}

			base.OnStop ();

			// Finish runs again only when no photo is pending, the screen is on and the activity
			// is already finishing.
			if (!Pic && pm.IsScreenOn && IsFinishing)
			{
				Finish ();
			}
		}

		void MENU_CLICK (object sender, EventArgs e)
		{
			ShowMenu();
		}

		void MENU_CLICK_CLOSE (object sender, EventArgs e)
		{
			Toggle();
		}


		/// <summary>
		/// Shows the photo as the background of the fab button and reveals the photo section;
		/// nothing changes when no file is set or the file is missing.
		/// </summary>
		void LoadImage()
		{
			if (Util._file != null  && System.IO.File.Exists(Util._file.Path))
			{
                Button PicButton = FindViewById<Button> (Resource.Id.fab);

                FindViewById<LinearLayout>(Resource.Id.LINEAR_PHOTO).Visibility = ViewStates.Visible;

                // The file is decoded at its stored size; OnActivityResult has already resized and
                // recompressed it after capture.
                bmp = BitmapFactory.DecodeFile(Util._file.Path);
    
                bmp1 = new BitmapDrawable(bmp);

                PicButton.SetBackgroundDrawable(bmp1);
            }
		}

		void CreateDirectoryForPictures ()
		{
			// Points _dir to a subfolder of the public Pictures directory; TakeAPicture builds its
			// file inside _dir, so _dir must be set first.
			_dir = new Java.IO.File (
				Android.OS.Environment.GetExternalStoragePublicDirectory (
					Android.OS.Environment.DirectoryPictures), "DalriRexPic");
			if (_dir.Exists())
			{
				_dir.Mkdirs();
			}
		}

		/// <summary>
		/// Returns false when no installed activity handles the image-capture action, and then
		/// PICTAKE opens no camera.
		/// </summary>
		bool IsThereAnAppToTakePictures() {
			Intent intent = new Intent("android.media.action.IMAGE_CAPTURE");
			IList<Android.Content.PM.ResolveInfo> availableActivities =
				PackageManager.QueryIntentActivities (intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
			return availableActivities != null && availableActivities.Count > 0;
		}

		void TakeAPicture()
		{
            IsMenuLoad = false;

            // A new GUID is made only when no file name is held, so retakes reuse one file until a
            // capture fails.
            if (PICFILE == "")
            {
                PICFILE = Guid.NewGuid().ToString();
            }

            Intent intent = new Intent("android.media.action.IMAGE_CAPTURE");

            // The file is stored in Util._file, so OnActivityResult, Save and the next screen all
            // find the same path.
            Util._file = new Java.IO.File(_dir, string.Format("JOB_{0}.jpg", PICFILE));

            // Parent folders are created, and an empty file is made, so the camera app has an
            // existing target path.
            Util._file.ParentFile.Mkdirs();
			
			Util._file.CreateNewFile();

            // "output" is the image-capture extra that tells the camera app where to write the
            // full image; request code 0 is matched in OnActivityResult.
            intent.PutExtra("output", Android.Net.Uri.FromFile(Util._file));

            this.StartActivityForResult(intent, 0);
        }


		/// <summary>
		/// After a successful capture, it loads the image through BitmapHelpers with 640 and 480,
		/// rotates it when the display is portrait, and rewrites the file as a JPEG of under 500 KB
		/// before showing it. Any exception in this method is ignored.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
		{
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                if (resultCode == Result.Ok && requestCode == 0)
                {
                    Bitmap bitmap = BitmapHelpers.LoadAndResizeBitmap(Util._file.Path, 640, 480);

                    // Truncate opens the captured file emptied, so the recompressed image replaces
                    // the original.
                    FileStream outStream = new FileStream(Util._file.Path, FileMode.Truncate);

                    Display disp = this.WindowManager.DefaultDisplay;

                    int rotation = 0;

                    Point size = new Point();

                    disp.GetSize(size);

                    // Rotation is taken from the display's shape, not from the photo: a portrait
                    // display rotates the image by 90 degrees.
                    if (size.Y > size.X)
                    {
                        rotation = 90;
                    }

                    Matrix matrix = new Matrix();

                    matrix.PostRotate(rotation);

                    Bitmap rotatedBitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);

                    bool tooLarge = true;

                    int quality = 100;

                    // Each pass writes the JPEG at the current quality and keeps it if the size in
                    // whole KB is under 500; otherwise the file is reopened empty and the next
                    // pass tries 2 lower. For example, 620 KB at 100 leads to a retry at 98, and
                    // 511,999 bytes counts as 499 KB and is kept.
                    while (tooLarge)
                    {
                        rotatedBitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, outStream);

                        if (outStream.Length / 1024 < 500)
                        {
                            tooLarge = false;
                        }
                        else
                        {
                            outStream.Close();
                            outStream = new FileStream(Util._file.Path, FileMode.Truncate);
                        }

                        quality = quality - 2;
                    }

                    rotatedBitmap.Dispose();

                    outStream.Close();

                    LoadImage();
                }
                else
                {
                    // A cancelled or failed capture keeps no file name, so the next capture gets a
                    // new one, and its empty file is dropped.
                    PICFILE = "";
                    // A failed or cancelled capture leaves Util._file null, so PICTAKE starts a
                    // new capture on the next tap.
                    if (Util._file != null)
                    {
                        Util._file.Delete();
                        Util._file = null;
                    }
                }
            }
            catch
            {

            }
		}

        /// <summary>
        /// Hides every optional section, then shows and fills only those needed for the record's
        /// question type; Load's wiring that follows depends on WK being set here.
        /// </summary>
        void LoadData()
		{
            FindViewById<TextView>(Resource.Id.tv).Text = Resources.GetString(Resource.String.Worksheet);

			WK = BO_WorkSheetReponse.GetByID(WORK_ID);

			FindViewById<TextView>(Resource.Id.editText2).Text = WK.QUESTION_TEXT;

            // The answer field is re-enabled first, since BOOLEAN and INFORMATION questions
            // disable it below.
            FindViewById<EditText>(Resource.Id.editText).Enabled=true;

			FindViewById<LinearLayout>(Resource.Id.LINEAR1).Visibility = ViewStates.Gone;
			FindViewById<LinearLayout>(Resource.Id.LINEAR5).Visibility = ViewStates.Gone;
			FindViewById<LinearLayout>(Resource.Id.LINAR_PAGE).Visibility = ViewStates.Gone;
			FindViewById<LinearLayout>(Resource.Id.LINAR_PAGECOST).Visibility = ViewStates.Gone;
			FindViewById<LinearLayout>(Resource.Id.LINEAR_SIGN).Visibility = ViewStates.Gone;
			FindViewById<LinearLayout>(Resource.Id.LINEAR_PDF).Visibility = ViewStates.Gone;
			FindViewById<LinearLayout>(Resource.Id.LINEAR_PHOTO).Visibility = ViewStates.Gone;
			FindViewById<MultiSelectSpinner>(Resource.Id.picker).Visibility = ViewStates.Gone;
			FindViewById<TextView>(Resource.Id.TV_DATE).Visibility = ViewStates.Gone;

			FindViewById<EditText>(Resource.Id.EditText1).Text = WK.WORKSHEET_REPONSE_NOTE;

			// Types without a case here keep the plain editText, which is empty at this point.
			switch ((BO_WorksheetQuestionType)WK.QUESTION_TYPE)
			{
			case BO_WorksheetQuestionType.PICTURE:
				FindViewById<LinearLayout>(Resource.Id.LINEAR_PHOTO).Visibility = ViewStates.Visible;
				FindViewById<EditText>(Resource.Id.editText).Text = WK.WORKSHEET_REPONSE_ANSWER;

				if (WK.PICTUREFILE!=null && WK.PICTUREFILE != "")
				{
					// Save stores PICTUREFILE as a full path.
					Util._file = new Java.IO.File (WK.PICTUREFILE);
					LoadImage ();
				}

				break;

			case BO_WorksheetQuestionType.TEXT:
					
					FindViewById<EditText> (Resource.Id.editText).Text = WK.WORKSHEET_REPONSE_ANSWER;
					
					// The answer's maximum length comes from QUESTION_EXTRA. TryParse leaves 0
					// when parsing fails, so a failed parse and an explicit "0" both fall back to
					// 2000; "150" allows 150 characters.
					int maxLength = 2000;
					int.TryParse (WK.QUESTION_EXTRA, out maxLength);

					if (maxLength == 0)
					{
						maxLength = 2000;
					}

					IInputFilter[] filterArray = new IInputFilter[1];
					filterArray [0] = new InputFilterLengthFilter (maxLength);
					FindViewById<EditText> (Resource.Id.editText).SetFilters (filterArray);
				
				break;

				case BO_WorksheetQuestionType.BARCODE:
					FindViewById<TextView>(Resource.Id.TV_DATE).SetText(Resource.String.Scan_Barcode);
					FindViewById<TextView>(Resource.Id.TV_DATE).Visibility = ViewStates.Visible;
					// Tag 2 makes the TV_DATE tap open the barcode scanner.
					FindViewById<TextView>(Resource.Id.TV_DATE).Tag = 2;

					FindViewById<EditText>(Resource.Id.editText).Text = WK.WORKSHEET_REPONSE_ANSWER;
				break;
					
				case BO_WorksheetQuestionType.SCAN:
						// SCAN answers accept digits only.
						FindViewById<EditText>(Resource.Id.editText).InputType = Android.Text.InputTypes.ClassNumber;
						FindViewById<EditText>(Resource.Id.editText).Text = WK.WORKSHEET_REPONSE_ANSWER;
				break;
				
				
				case BO_WorksheetQuestionType.NUMERIC:
					// NUMERIC answers accept digits and a decimal point.
					FindViewById<EditText>(Resource.Id.editText).InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
					FindViewById<EditText>(Resource.Id.editText).Text = WK.WORKSHEET_REPONSE_ANSWER;
				break;

				case BO_WorksheetQuestionType.SIGNATURE:

					FindViewById<EditText>(Resource.Id.editText).Text = WK.WORKSHEET_REPONSE_ANSWER;

					FindViewById<TextView>(Resource.Id.tv).Text = "PRINT NAME";

				LinearLayout CANVAS = FindViewById<LinearLayout>(Resource.Id.LINEARSIGN);

				// The context section is hidden so the signature area has room.
				FindViewById<LinearLayout>(Resource.Id.CONTEXT).Visibility = ViewStates.Gone;


                    // A new Signature view is created on each load and added to LINEARSIGN, with
                    // the scroll view passed through V.
                    mSignature = new Signature(this);
                    mSignature.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.box));

                    mSignature.V = FindViewById<ScrollView>(Resource.Id.scrollView1);

                CANVAS.AddView(mSignature, LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);

				FindViewById<LinearLayout>(Resource.Id.LINEAR_SIGN).Visibility = ViewStates.Visible;

                // Redraws the signature from its two stored forms.
                mSignature.LoadData(WK.WORKSHEET_REPONSE_POD,WK.WORKSHEET_REPONSE_PODBO);
				break;
				
				case BO_WorksheetQuestionType.TIME:
					FindViewById<TextView>(Resource.Id.TV_DATE).SetText(Resource.String.Select_Time);
					FindViewById<TextView>(Resource.Id.TV_DATE).Visibility = ViewStates.Visible;
					FindViewById<TextView>(Resource.Id.TV_DATE).Tag = 1;
					// A stored answer is shown and kept in DT, so saving again keeps it.
					if (DateTime.TryParseExact(WK.WORKSHEET_REPONSE_ANSWER, "HH:mm", CultureInfo.CurrentCulture, DateTimeStyles.None, out DT))
					{
						FindViewById<TextView>(Resource.Id.TV_DATE).Text = WK.WORKSHEET_REPONSE_ANSWER;
					}

					FindViewById<EditText>(Resource.Id.editText).Visibility = ViewStates.Gone;

				break;
				case BO_WorksheetQuestionType.DATETIME:
					FindViewById<TextView>(Resource.Id.TV_DATE).SetText(Resource.String.Date_Time);
					FindViewById<TextView>(Resource.Id.TV_DATE).Visibility = ViewStates.Visible;
					FindViewById<TextView>(Resource.Id.TV_DATE).Tag = 0;
					// On a parse failure, out sets DT to default(DateTime), which Save treats as
					// no date picked.
					if (DateTime.TryParseExact(WK.WORKSHEET_REPONSE_ANSWER, "dd/MM/yyyy HH:mm", CultureInfo.CurrentCulture, DateTimeStyles.None, out DT))
					{
						FindViewById<TextView>(Resource.Id.TV_DATE).Text = WK.WORKSHEET_REPONSE_ANSWER;
					}

					FindViewById<EditText>(Resource.Id.editText).Visibility = ViewStates.Gone;

					break;

			case BO_WorksheetQuestionType.BOOLEAN:
					// The answer field is read-only; only the YES and NO buttons change it.
					FindViewById<EditText>(Resource.Id.editText).Enabled = false;
					FindViewById<EditText>(Resource.Id.editText).Text = WK.WORKSHEET_REPONSE_ANSWER;
				break;
				
				
				// Shows the quantity, price excluding tax, VAT rate and total fields with decimal
				// input. A stored VAT of 0 is shown as "20". Edits to the first three fields
				// recompute the total, and their focus handlers clear and reformat zeros.
				case BO_WorksheetQuestionType.PRODUCT:
				{
					FindViewById<LinearLayout>(Resource.Id.LINEAR1).Visibility = ViewStates.Visible;
					FindViewById<LinearLayout>(Resource.Id.LINEAR5).Visibility = ViewStates.Visible;

					FindViewById<LinearLayout>(Resource.Id.LINAR_PAGE).Visibility = ViewStates.Visible;
					FindViewById<LinearLayout>(Resource.Id.LINAR_PAGECOST).Visibility = ViewStates.Visible;

					FindViewById<EditText>(Resource.Id.kktextview1).InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
					FindViewById<EditText>(Resource.Id.kktextview2).InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
					FindViewById<EditText>(Resource.Id.kktextview3).InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
					FindViewById<EditText>(Resource.Id.kktextviewPROD).InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;

					FindViewById<EditText>(Resource.Id.kktextview1).Text = WK.WORKSHEET_AMOUNTHT.ToString();
					FindViewById<EditText>(Resource.Id.kktextview2).Text = WK.WORKSHEET_VATPERCENT==0? "20" : WK.WORKSHEET_VATPERCENT.ToString();
					FindViewById<EditText>(Resource.Id.kktextview3).Text = WK.WORKSHEET_AMOUNTTTC.ToString();
					FindViewById<EditText>(Resource.Id.kktextviewPROD).Text = WK.WORKSHEET_REPONSE_QTY.ToString();

					FindViewById<EditText>(Resource.Id.editText).InputType = Android.Text.InputTypes.ClassText;

					// The total field itself has no TextChanged handler, so writing the computed
					// total does not trigger another calculation.
					FindViewById<EditText>(Resource.Id.kktextviewPROD).TextChanged += TextChangeCost;

					FindViewById<EditText>(Resource.Id.kktextview1).TextChanged += TextChangeCost;

					FindViewById<EditText>(Resource.Id.kktextview2).TextChanged += TextChangeCost;



					FindViewById<EditText>(Resource.Id.editText).Text = WK.WORKSHEET_REPONSE_ANSWER;

					EditText ObjectType = FindViewById<EditText>(Resource.Id.kktextviewPROD);

					ObjectType.FocusChange += QuantityFocusChange;

					EditText ObjectTypeHT = FindViewById<EditText>(Resource.Id.kktextview1);

					ObjectTypeHT.FocusChange += AmountHtFocusChange;

					EditText ObjectTypeTVA = FindViewById<EditText>(Resource.Id.kktextview2);

					ObjectTypeTVA.FocusChange += VatFocusChange;

				}

					break;
				// Options come from QUESTION_EXTRA split on commas without trimming; the selection
				// comes from the answer split on commas and trimmed. With options "Red,Blue" and
				// answer "Red, Blue", both are selected. _isSimple is true for single-choice
				// questions.
				case BO_WorksheetQuestionType.SINGLECHOICE:
				case BO_WorksheetQuestionType.MULITCHOICE:
				{
                    FindViewById<MultiSelectSpinner>(Resource.Id.picker).Visibility = ViewStates.Visible;
                    FindViewById<EditText>(Resource.Id.editText).Visibility = ViewStates.Gone;

                    List<string> itemsExtra = new List<string>();
                    List<string> itemsSelected = new List<string>();

                    string EXTRA = WK.QUESTION_EXTRA;

                    string[] Extra = EXTRA.Split(',');

                    foreach (string s in Extra)
                    {
                        itemsExtra.Add(s);
                    }


                    string DEVICES = WK.WORKSHEET_REPONSE_ANSWER;

                    string[] Select = DEVICES.Split(',');

                    foreach (string s in Select)
                    {
                        itemsSelected.Add(s.Trim());
                    }

                    FindViewById<MultiSelectSpinner>(Resource.Id.picker).SetItems(itemsExtra);

                    FindViewById<MultiSelectSpinner>(Resource.Id.picker).SetSelection(itemsSelected);



                    FindViewById<MultiSelectSpinner>(Resource.Id.picker)._isSimple = WK.QUESTION_TYPE == (int)BO_WorksheetQuestionType.SINGLECHOICE;
                }
					break;
					
				// Information questions show fixed read-only text and QUESTION_EXTRA, hide the
				// context section and show the PDF section.
				case BO_WorksheetQuestionType.INFORMATION:
					{
						FindViewById<EditText>(Resource.Id.editText).Enabled=false;
						FindViewById<EditText>(Resource.Id.editText).SetText(Resource.String.NO_EDIT);
		
		FindViewById<TextView>(Resource.Id.EditText2).Text = WK.QUESTION_EXTRA;

				FindViewById<LinearLayout>(Resource.Id.CONTEXT).Visibility = ViewStates.Gone;
				FindViewById<LinearLayout>(Resource.Id.LINEAR_PDF).Visibility = ViewStates.Visible;
					}
					break;
			}
		}

		public void Fin(object sender, EventArgs e)
		{
			
		}

		public void FinSave(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Clears the drawing and the record's signature fields in memory; nothing is stored until
		/// the next save, which reads mSignature again.
		/// </summary>
		public void ClearSign(object sender, EventArgs e)
		{
			HideContextMenu();

			mSignature.ClearSignature();

			WK.WORKSHEET_REPONSE_POD="";
			WK.WORKSHEET_REPONSE_PODBO="";
		}

		/// <summary>
		/// Recomputes the total including tax from the three other product fields; when a field
		/// lacks the current culture's decimal separator, the separator and "0" are appended before
		/// parsing.
		/// </summary>
		public void TextChangeCost(object sender, EventArgs e)
		{
			double QTY = double.Parse("0" + ((FindViewById<EditText>(Resource.Id.kktextviewPROD).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
				FindViewById<EditText>(Resource.Id.kktextviewPROD).Text :
				FindViewById<EditText>(Resource.Id.kktextviewPROD).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0"));

			double AMOUNTHT = double.Parse("0" + ((FindViewById<EditText>(Resource.Id.kktextview1).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
				FindViewById<EditText>(Resource.Id.kktextview1).Text :
				FindViewById<EditText>(Resource.Id.kktextview1).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0"));

			double VATPERCENT = double.Parse("0" + ((FindViewById<EditText>(Resource.Id.kktextview2).Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString())) ?
				FindViewById<EditText>(Resource.Id.kktextview2).Text :
				FindViewById<EditText>(Resource.Id.kktextview2).Text + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() + "0"));

			// Total including tax = quantity × price excluding tax × (1 + VAT/100), shown with two
			// decimals. Example: 2 × 10 × (1 + 20/100) = 24.00. This runs on every keystroke in
			// the three hooked fields; the leading "0" lets a number begin with its decimal
			// separator, as in ".5".
			FindViewById<EditText>(Resource.Id.kktextview3).Text = (QTY*AMOUNTHT*(1 + (VATPERCENT/100))).ToString("N2");
		}

		/// <summary>
		/// On focus, a zero value is cleared so typing starts fresh. On leaving, an empty field
		/// becomes "0" plus the default locale's separator plus "00", and any other value is
		/// reformatted with two decimals and group separators, so "1234" becomes "1,234.00" in a
		/// culture that uses "," for groups.
		/// </summary>
		private void QuantityFocusChange(object sender, Android.Views.View.FocusChangeEventArgs e)
		{
			EditText text = FindViewById<EditText>(Resource.Id.kktextviewPROD);

			if (e.HasFocus)
			{
				if (text.Text == "0"  | text.Text =="0.00" | text.Text =="0,00")
				{
					text.Text ="";
				}
			}
			else
			{
				string TEXT = text.Text ;

				if (TEXT == "") {
					TEXT = "0" + Java.Text.DecimalFormatSymbols.GetInstance(Java.Util.Locale.Default).DecimalSeparator + "00";
				} else {
					TEXT = float.Parse(TEXT).ToString("N2");
				}
					
				text.Text = TEXT;
			}
		}
		/// <summary>
		/// Same focus handling as QuantityFocusChange, applied to the price excluding tax.
		/// </summary>
		private void AmountHtFocusChange(object sender, Android.Views.View.FocusChangeEventArgs e)
		{
			EditText text = FindViewById<EditText>(Resource.Id.kktextview1);

			if (e.HasFocus)
			{
				if (text.Text == "0"  | text.Text =="0.00" | text.Text =="0,00")
				{
					text.Text ="";
				}
			}
			else
			{
				string TEXT = text.Text ;

				if (TEXT == "") {
					TEXT = "0" + Java.Text.DecimalFormatSymbols.GetInstance(Java.Util.Locale.Default).DecimalSeparator + "00";
				} else {
					TEXT = float.Parse(TEXT).ToString("N2");
				}

				text.Text = TEXT;
			}
		}
		/// <summary>
		/// Same focus handling as QuantityFocusChange, applied to the VAT rate.
		/// </summary>
		private void VatFocusChange(object sender, Android.Views.View.FocusChangeEventArgs e)
		{
			EditText text = FindViewById<EditText>(Resource.Id.kktextview2);

			if (e.HasFocus)
			{
				if (text.Text == "0"  | text.Text =="0.00" | text.Text =="0,00")
				{
					text.Text ="";
				}
			}
			else
			{
				string TEXT = text.Text ;

				if (TEXT == "") {
					TEXT = "0" + Java.Text.DecimalFormatSymbols.GetInstance(Java.Util.Locale.Default).DecimalSeparator + "00";
				} else {
					TEXT = float.Parse(TEXT).ToString("N2");
				}

				text.Text = TEXT;
			}
		}
    }
}
