/*
 * Binds worksheet answer records to the rows of a list and handles taps on those rows. GetView
 * builds each row from the record's question type. Yes/no questions (type 0) get Yes and No
 * buttons wired to CLICKYENO, while other types show the stored answer and, for type 7, quantity
 * and amount lines. A tap on a row raises OnCLickWorkItem. A tap on Yes or No toggles and saves
 * the answer, makes the hosting JOB_WORKSHEET_LIST rebuild its page buttons and redraw, then asks
 * the question definition for a follow-up action that may open another activity. The row position
 * stored in each view's tag is the link from a tapped view back to its record in Question.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;
using System.Collections.Generic;
using System.Runtime;
using System;

using Android.Locations;


using Android.Provider;
using Android.Graphics;


namespace ELRIZA
{
	/// <summary>
	/// Reads and writes the records it shows: GetView may rewrite a stored answer and CLICKYENO
	/// saves new ones, so Question must hold records whose Save can be called.
	/// </summary>
	public class WORKSHEET_LIST_ADAPTATOR : BaseAdapter<BO_WorkSheetReponse>,ISectionIndexer
	{				
		/// <summary>
		/// Host activity used to inflate rows, read string resources and start activities;
		/// CLICKYENO casts it to JOB_WORKSHEET_LIST, so yes/no taps need that activity as host.
		/// </summary>
		protected Activity context;
        /// <summary>
        /// The constructor replaces this with the caller's list reference, so the adapter and its
        /// caller share the same records and an edit on one side shows on the other.
        /// </summary>
        protected IList<BO_WorkSheetReponse> Question = new List<BO_WorkSheetReponse>();
		
		string[] sections; // section titles
		Java.Lang.Object[] sectionsO; // section titles boxed
		/// <summary>
		/// Maps a section title to its first row; the constructor leaves it empty, so sections and
		/// sectionsO also end up as empty arrays.
		/// </summary>
		Dictionary<string,Int32> alphaIndexer;
		
		

        public WORKSHEET_LIST_ADAPTATOR(Activity context, IList<BO_WorkSheetReponse> exhibitors) : base()
        {
			
			
            this.context = context;
			
            Question = exhibitors;
			
			
			alphaIndexer = new Dictionary<string, int>();
			
			sections = new string[alphaIndexer.Keys.Count];
			
			alphaIndexer.Keys.CopyTo(sections,0);
			
			sectionsO = new Java.Lang.Object[sections.Length];
						
			for (int i = 0; i < sections.Length; i++) {
				// Each title is wrapped as a Java string because the Android section indexer hands
				// the titles to Java code.
				sectionsO[i] = new Java.Lang.String(sections[i]);
			}
			
			
			
        }

        public override BO_WorkSheetReponse this[int position]
        {
            get { return Question[position]; }
        }

        /// <summary>
        /// Row IDs are simply the positions; a record's own ID reaches listeners only through
        /// OnCLickWorkItem.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
		
		

        public override int Count
        {
            get { return Question.Count; }
        }

       
		
		/// <summary>
		/// Raised with the tapped record's ID and its row position.
		/// </summary>
		public delegate void CLickWorkItem(int ID,int Position);
		public event CLickWorkItem OnCLickWorkItem;
		
        /// <summary>
        /// Inflates a fresh row on every call rather than reusing convertView, so the click
        /// handlers attached here belong to that row alone and never pile up on a recycled view.
        /// The type branch sets answer and note visibility first, and the mandatory checks after it
        /// run last and may override answerText.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {

			var item = Question[position];
			
            var view = context.LayoutInflater.Inflate(Resource.Layout.WORKSHEET_LIST_ITEMS, parent, false) as LinearLayout;
			
			
			// CLICKITEM reads this position to find the record again.
			view.Tag = position;
			
			view.Clickable =true;
			
			view.Click+= CLICKITEM;
				
			
			// Keeps the Yes/No buttons from taking focus, so a tap on the row body still reaches
			// the row's Click handler.
			view.DescendantFocusability = Android.Views.DescendantFocusability.BlockDescendants;
			
			
			view.FindViewById<TextView>(Resource.Id.questionText).SetText(Question[position].QUESTION_TEXT,TextView.BufferType.Normal);

			
			
			// Type 0 is shown as a yes/no question with buttons; every other type shows its answer
			// as text.
			if (Question[position].QUESTION_TYPE == 0)
			{
			
				// Answers stored as "1" or "0" are converted once into the localized Yes/No
				// strings and saved, so the comparisons below and in CLICKYENO can match them.
				if (Question[position].WORKSHEET_REPONSE_ANSWER == "1")
				{
					Question[position].WORKSHEET_REPONSE_ANSWER = context.Resources.GetString(Resource.String.MESSAGE_ANSWER_YES);
					Question[position].Save(false);
				}
				else if (Question[position].WORKSHEET_REPONSE_ANSWER == "0")
				{
					Question[position].WORKSHEET_REPONSE_ANSWER = context.Resources.GetString(Resource.String.MESSAGE_ANSWER_NO);
					Question[position].Save(false);
				}
				
				
				
				view.FindViewById<LinearLayout>(Resource.Id.actionsbar).Visibility = ViewStates.Visible;
				
				
				// These tags let CLICKYENO find this row's record.
				view.FindViewById<ImageButton>(Resource.Id.btnYes).Tag =position;
				view.FindViewById<ImageButton>(Resource.Id.btnNo).Tag  =position;
				
				view.FindViewById<ImageButton>(Resource.Id.btnYes).Click+= CLICKYENO;
				view.FindViewById<ImageButton>(Resource.Id.btnNo).Click+= CLICKYENO;
				
				if (Question[position].WORKSHEET_REPONSE_ANSWER == "")
				{
					view.FindViewById<ImageButton>(Resource.Id.btnNo).SetBackgroundResource(Resource.Drawable.NOBUTTON);
					view.FindViewById<ImageButton>(Resource.Id.btnYes).SetBackgroundResource(Resource.Drawable.YESBUTTON);
				}
				else
				{
					// "true" also counts as Yes; any other non-empty value, such as the No string
					// or "false", selects No.
					if ((Question[position].WORKSHEET_REPONSE_ANSWER == context.Resources.GetString(Resource.String.MESSAGE_ANSWER_YES)) || (Question[position].WORKSHEET_REPONSE_ANSWER == "true"))
					{
						view.FindViewById<ImageButton>(Resource.Id.btnNo).SetBackgroundResource(Resource.Drawable.NOBUTTON);
						view.FindViewById<ImageButton>(Resource.Id.btnYes).SetBackgroundResource(Resource.Drawable.YESBUTTON_SELECT);
					}
					else
					{
						view.FindViewById<ImageButton>(Resource.Id.btnNo).SetBackgroundResource(Resource.Drawable.NOBUTTON_SELECT);
						view.FindViewById<ImageButton>(Resource.Id.btnYes).SetBackgroundResource(Resource.Drawable.YESBUTTON);
					}
				}
				
				
				// A yes/no row shows its answer through the button images, so the answer text is
				// hidden.
				view.FindViewById<TextView>(Resource.Id.answerText).Visibility = ViewStates.Gone;
				if (Question[position].WORKSHEET_REPONSE_NOTE == "")
				{
					view.FindViewById<TextView>(Resource.Id.noteText).Visibility = ViewStates.Gone;
				}
				else
				{
					
					view.FindViewById<TextView>(Resource.Id.noteText).Visibility = ViewStates.Visible;
					view.FindViewById<TextView>(Resource.Id.noteText).Text=Question[position].WORKSHEET_REPONSE_NOTE;
				}
				
				
			}
			else
			{
				
				if (Question[position].WORKSHEET_REPONSE_ANSWER == "")
				{
					view.FindViewById<TextView>(Resource.Id.answerText).Visibility = ViewStates.Gone;
					view.FindViewById<TextView>(Resource.Id.noteText).Visibility = ViewStates.Gone;
				} 
				else
				{
					view.FindViewById<TextView>(Resource.Id.answerText).Visibility = ViewStates.Visible;
					view.FindViewById<TextView>(Resource.Id.answerText).Text=Question[position].WORKSHEET_REPONSE_ANSWER;
					
					// Type 7 always shows the note area, because it carries the quantity and money
					// lines even when no note was written.
					if ((Question[position].WORKSHEET_REPONSE_NOTE != "") || (Question[position].QUESTION_TYPE==7))
					{
						view.FindViewById<TextView>(Resource.Id.noteText).Visibility = ViewStates.Visible;
						
						
						if (Question[position].QUESTION_TYPE==7)
						{
							
							// N2 formats with two decimals and group separators in the current
							// culture, so an amount of 1234.5 shows as 1,234.50 under en-US,
							// prefixed by the current user's currency string.
							view.FindViewById<TextView>(Resource.Id.noteText).Text  =context.Resources.GetString(Resource.String.MESSAGE_QTY)+" : "+Question[position].WORKSHEET_REPONSE_QTY;
							
							
							view.FindViewById<TextView>(Resource.Id.noteText).Text  =view.FindViewById<TextView>(Resource.Id.noteText).Text+"\n"+context.Resources.GetString(Resource.String.MESSAGE_AMOUNT)+" : "+BO_User.GetCurrent().Currency + Question[position].WORKSHEET_AMOUNTHT.ToString("N2");
							view.FindViewById<TextView>(Resource.Id.noteText).Text  =view.FindViewById<TextView>(Resource.Id.noteText).Text+"\n"+context.Resources.GetString(Resource.String.MESSAGE_VAT)+" : "+ Question[position].WORKSHEET_VATPERCENT.ToString("N2")+"%";
							
							view.FindViewById<TextView>(Resource.Id.noteText).Text =view.FindViewById<TextView>(Resource.Id.noteText).Text+"\n"+context.Resources.GetString(Resource.String.MESSAGE_TOTAL)+" : "+BO_User.GetCurrent().Currency + Question[position].WORKSHEET_AMOUNTTTC.ToString("N2");
							
							
							
						}
						
						// The written note is added after a line break; for type 7 with an empty
						// note this leaves a trailing empty line.
						view.FindViewById<TextView>(Resource.Id.noteText).Text=view.FindViewById<TextView>(Resource.Id.noteText).Text+"\n"+Question[position].WORKSHEET_REPONSE_NOTE;
						
					} 
				}
				
				view.FindViewById<LinearLayout>(Resource.Id.actionsbar).Visibility = ViewStates.Gone;
				
			}
			
			
			
			
			// Runs after the type branch, so an unanswered mandatory question is marked with ***
			// whatever its type.
			if (Question[position].WORKSHEET_REPONSE_ANSWER == "")
			{
				if (Question[position].QUESTION_MANDATORY)
				{
					view.FindViewById<TextView>(Resource.Id.answerText).Visibility = ViewStates.Visible;
					view.FindViewById<TextView>(Resource.Id.answerText).Text="***";
				} else
				{
					view.FindViewById<TextView>(Resource.Id.answerText).Visibility = ViewStates.Gone;
				}
				
				
			}
			
			
			// Type 10 also needs a picture: a mandatory one shows *** when either the answer or
			// PICTUREFILE is missing, replacing any answer text set above.
			if (Question[position].QUESTION_TYPE == 10)
			{
			  if ((Question[position].QUESTION_MANDATORY == true) && ((Question[position].WORKSHEET_REPONSE_ANSWER == "") || (Question[position].PICTUREFILE==null) || (Question[position].PICTUREFILE=="")))
			    {
				        view.FindViewById<TextView>(Resource.Id.answerText).Visibility = ViewStates.Visible;
					    view.FindViewById<TextView>(Resource.Id.answerText).Text="***";
					    
					    
			    }
			  else if (Question[position].WORKSHEET_REPONSE_ANSWER == "")
			  {
				  view.FindViewById<TextView>(Resource.Id.answerText).Visibility = ViewStates.Gone;
			  }
			}
			
			
			
			return view;
        }
		
		
		public event STARTACTION OnStartAction;
		
		public delegate void STARTACTION(int JOBID,int WID,string ACTION);
		
		
		/// <summary>
		/// Expects a handler on OnCLickWorkItem, which is invoked directly; the sender's tag gives
		/// the row position set in GetView.
		/// </summary>
		private void CLICKITEM(object sender, System.EventArgs e)
		{
			
			
			this.OnCLickWorkItem(Question[(int)((View)sender).Tag].ID,(int)((View)sender).Tag);
			
		}
		
		
		
		/// <summary>
		/// Toggles the tapped row's answer. Pressing the button that matches the current answer
		/// clears it, and pressing it on an empty or opposite answer sets it. Each change is saved
		/// with Save(true) before the follow-up action is worked out.
		/// </summary>
		private void CLICKYENO(object sender, System.EventArgs e)
		{
			
			// The previous answer is kept so that it can be passed to verifyaction before the new
			// answer is.
			string OLDVALUE=Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER;
			
			if (((ImageButton)sender).Id == Resource.Id.btnYes)
			{
				// Yes sets the Yes string when the answer is empty or No; when the answer is Yes
				// or any other value, it clears the answer.
				if ((Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER == "") || (Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER == context.Resources.GetString(Resource.String.MESSAGE_ANSWER_NO)))
				{
				  
					Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER =context.Resources.GetString(Resource.String.MESSAGE_ANSWER_YES);
					
					
					Question[(int)((ImageButton)sender).Tag].Save(true);
					
					// The InvalidateViews call below redraws every row from the saved answers, so
					// GetView sets the final button images.
					context.FindViewById<ImageButton>(Resource.Id.btnNo).SetBackgroundResource(Resource.Drawable.NOBUTTON);
					context.FindViewById<ImageButton>(Resource.Id.btnYes).SetBackgroundResource(Resource.Drawable.YESBUTTON_SELECT);
					
				}
				else
				{
					Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER = "";
					
					Question[(int)((ImageButton)sender).Tag].Save(true);
					
					context.FindViewById<ImageButton>(Resource.Id.btnNo).SetBackgroundResource(Resource.Drawable.NOBUTTON);
					
					context.FindViewById<ImageButton>(Resource.Id.btnYes).SetBackgroundResource(Resource.Drawable.YESBUTTON);
					
				}
			    
			}
			else
			{
				if ((Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER == "") || (Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER == context.Resources.GetString(Resource.String.MESSAGE_ANSWER_YES)))
				{
				  
					Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER = context.Resources.GetString(Resource.String.MESSAGE_ANSWER_NO);
					
					Question[(int)((ImageButton)sender).Tag].Save(true);
					
					context.FindViewById<ImageButton>(Resource.Id.btnNo).SetBackgroundResource(Resource.Drawable.NOBUTTON_SELECT);
					context.FindViewById<ImageButton>(Resource.Id.btnYes).SetBackgroundResource(Resource.Drawable.YESBUTTON);
					
				}
				else
				{
					Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER = "";
					
					Question[(int)((ImageButton)sender).Tag].Save(true);
					
					context.FindViewById<ImageButton>(Resource.Id.btnNo).SetBackgroundResource(Resource.Drawable.NOBUTTON);
					
					context.FindViewById<ImageButton>(Resource.Id.btnYes).SetBackgroundResource(Resource.Drawable.YESBUTTON);
					
				}
			}
				
			
				
			
			// K is the first index of the current page, as JOB_WORKSHEET_LIST.Load computes it:
			// page 0 gives 0, page 1 gives 5 and page 2 gives 9. It is set before LoadBT so the
			// buttons are rebuilt for the same page.
			if (((JOB_WORKSHEET_LIST)context).Page == 0)
			{
				((JOB_WORKSHEET_LIST)context).K=0;
			}
			else
			{
				((JOB_WORKSHEET_LIST)context).K=5 + ((((JOB_WORKSHEET_LIST)context).Page - 1) * 4);
			}
				
			
			
			
			
            ((JOB_WORKSHEET_LIST)context).LoadBT();
			
			((JOB_WORKSHEET_LIST)context).QuestionView.InvalidateViews();
			
			
			
			
			// Loads the question definition behind this answer; its verifyaction turns an answer
			// into an action string.
			BO_WorksheetQuestion WS = BO_WorksheetQuestion.GetByID(Question[(int)((ImageButton)sender).Tag].WORKSHEET_QUESTION_ID);
			// A non-empty previous answer is passed first with a true flag; an empty previous
			// answer skips that call.
			if (OLDVALUE!="")
			{
				WS.verifyaction(OLDVALUE,Question[(int)((ImageButton)sender).Tag].JOB_ID,true);  
			}
			
			
			
			// The branches below read the result as a keyword, optionally followed by a pipe and
			// an argument: "GOTO|42" splits into GOTO and question ID 42. An empty result does
			// nothing.
			string FINALACTION =WS.verifyaction(Question[(int)((ImageButton)sender).Tag].WORKSHEET_REPONSE_ANSWER,Question[(int)((ImageButton)sender).Tag].JOB_ID);
			
			
			Intent intent = new Intent();
			
			if (FINALACTION!="")
			{
				
				if (FINALACTION.Split(new Char [] {'|'}  )[0].ToString()=="GOTO")
				{
					

					
					
					// PREVIOUS maps the target response ID to the response that jumped to it. An
					// existing entry is kept, so the first recorded source wins and Add never
					// meets a duplicate key.
					if (!(BO_WorkSheetReponse.PREVIOUS.ContainsKey(BO_WorkSheetReponse.GetWithJobIDandWQId(Question[(int)((ImageButton)sender).Tag].JOB_ID,int.Parse(FINALACTION.Split(new Char [] {'|'}  )[1].ToString())).ID)))
						
						
					{
						BO_WorkSheetReponse.PREVIOUS.Add(BO_WorkSheetReponse.GetWithJobIDandWQId(Question[(int)((ImageButton)sender).Tag].JOB_ID,int.Parse(FINALACTION.Split(new Char [] {'|'}  )[1].ToString())).ID ,Question[(int)((ImageButton)sender).Tag].ID);
					}
					
					
					// Opens the target response on its details screen from the top (scroll 0, page
					// 0) and closes this list.
					intent.SetClass(context, typeof(JOB_WORKSHEET_DETAILS));
					
					
					intent.PutExtra("SCROLLY",0);
					intent.PutExtra("PAGE",0);
					intent.PutExtra("WID",Question[(int)((ImageButton)sender).Tag].WORKSHEET_ID);
					intent.PutExtra("WORKSHEET",BO_WorkSheetReponse.GetWithJobIDandWQId(Question[(int)((ImageButton)sender).Tag].JOB_ID,int.Parse(FINALACTION.Split(new Char [] {'|'}  )[1].ToString())).ID);
					
					
					context.StartActivity(intent);
					
                    context.Finish();
					
				}
				
				
				// These are separate ifs rather than else-ifs, but each compares a different
				// keyword, so at most one of them runs.
				if (FINALACTION.Split(new Char [] {'|'}  )[0].ToString()=="RESULT")
				{
					
					// The job is looked up from the response's JOB_ID, and its ID is passed on.
					BO_Job J =BO_Job.GetByBOID(Question[(int)((ImageButton)sender).Tag].JOB_ID);
					
					
					intent= new Intent();
					intent.SetClass(context, typeof(JOB_RESULT));
					intent.PutExtra("JOB",J.ID );
					intent.PutExtra("FILTER",0);
					context.StartActivity(intent);
					context.Finish();
					
				}
				
				if (FINALACTION.Split(new Char [] {'|'}  )[0].ToString()=="Library")
				{
					
					intent= new Intent();
					intent.SetClass(context, typeof(File_List));
					context.StartActivity(intent);
					context.Finish();
					
				}
				
				
				if (FINALACTION.Split(new Char [] {'|'}  )[0].ToString()=="GOSHEET")
				{
					
					BO_Job J =BO_Job.GetByBOID(Question[(int)((ImageButton)sender).Tag].JOB_ID);
					// Clears the jump history before moving to the other worksheet, so GOTO links
					// recorded on this sheet are not carried over.
					BO_WorkSheetReponse.PREVIOUS.Clear();
					
					intent= new Intent();
					intent.SetClass(context, typeof(JOB_WORKSHEET_LIST));
					intent.PutExtra("JOB",J.ID);
					intent.PutExtra("WID",int.Parse(FINALACTION.Split(new Char [] {'|'}  )[1].ToString()));
					context.StartActivity(intent);
					context.Finish();
					
				}
				
				
				// "OK" is compared as the whole string, and it reloads the current list in place
				// instead of leaving the screen.
				if (FINALACTION=="OK")
				{
					
					((JOB_WORKSHEET_LIST)context).Load();
						
					
					
				}
				
			}
			
		}
		
		
		
		// Method for ISectionIndexer interface
		public int GetPositionForSection(int section) {
			try
			{
			// With an empty indexer every lookup throws, and the catch turns that into row 0.
			return alphaIndexer[sections[section]];
			}
			catch
			{
				return 0;
			}
		}
	
		public int GetSectionForPosition(int position) {
			// Every position maps to section 1, whatever the sections array holds.
			return 1;
		}
	
		public Java.Lang.Object[] GetSections() {
			// Returns the boxed titles built in the constructor, which form an empty array here.
			return sectionsO;
		}
		
		
		
	}
}
