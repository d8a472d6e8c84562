using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Android.Views;
using Android.Graphics;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Runtime;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
    /// <summary>
    /// List adapter for a stock item's custom fields. Type 0 rows are yes/no questions answered in
    /// place with thumb buttons. Every other type is shown as a label plus its answer, and tapping
    /// the row raises OnCLickWorkItem so the caller can open an editor.
    /// </summary>
    public class ST_CUST_FIELD_ADAPTATOR : BaseAdapter<STOCKCUSTANSWER>,ISectionIndexer
    {
        protected Activity context;
        protected IList<STOCKCUSTANSWER> Question = new List<STOCKCUSTANSWER>();
        private string[] sections;
        private Java.Lang.Object[] sectionsO;
        private Dictionary<string, int> alphaIndexer;
        public ST_CUST_FIELD_ADAPTATOR(Activity context, IList<STOCKCUSTANSWER> exhibitors)
        {
            this.context = context;
            this.Question = (IList<STOCKCUSTANSWER>)exhibitors;
            // The index starts empty, so sections and sectionsO are always zero-length here.
            // GetPositionForSection therefore always falls into its catch and returns 0.
            this.alphaIndexer = new Dictionary<string, int>();
            sections = new string[alphaIndexer.Keys.Count];
            alphaIndexer.Keys.CopyTo(sections, 0);
            sectionsO = new Java.Lang.Object[sections.Length];
            for (int i = 0; i < sections.Length; i++)
            {
                sectionsO[i] = new Java.Lang.String(sections[i]);
            }
        }


        public override STOCKCUSTANSWER this[int position]
        {
            get { return Question[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return Question.Count; }
        }

        /// <summary>
        /// A fresh row is inflated on every call and convertView is never reused. Each row gets its
        /// own Click handlers, so no handler from an older row can fire for a different position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            STOCKCUSTANSWER item = Question[position];
            LinearLayout view = context.LayoutInflater.Inflate(Resource.Layout.ST_CUST, parent, false) as LinearLayout;

            // The position is stored in the row and button tags. The click handlers read it back
            // to find the answer, so the tag must match this list's indexing.
            view.Tag = position;
            view.Clickable = true;
            view.Click += CLICKITEM;
            // Blocking descendant focus keeps the row itself clickable even though it contains
            // ImageButtons.
            view.DescendantFocusability = DescendantFocusability.BlockDescendants;

            view.FindViewById<TextView>(Resource.ST_CUST.lblTxt).SetText(Question[position].LABEL, TextView.BufferType.Normal);

            if (this.Question[position].TYPE == 0)
            {
                view.FindViewById<LinearLayout>(Resource.ST_CUST.quest_bool).Visibility = Android.Views.ViewStates.Visible;
                view.FindViewById<ImageButton>(Resource.ST_CUST.bt_Yes).Tag = position;
                view.FindViewById<ImageButton>(Resource.ST_CUST.bt_No).Tag = position;
                view.FindViewById<ImageButton>(Resource.ST_CUST.bt_Yes).Click += CLICKYENO;
                view.FindViewById<ImageButton>(Resource.ST_CUST.bt_No).Click += CLICKYENO;
                // An empty answer shows both thumbs unlit. The Bool_true resource lights thumbs
                // up. Any other value, including Bool_false, lights thumbs down.
                if (this.Question[position].ANSWER == "" )
                {
                    view.FindViewById<ImageButton>(Resource.ST_CUST.bt_No).SetBackgroundResource(Resource.Drawable.thumbs_down);
                    view.FindViewById<ImageButton>(Resource.ST_CUST.bt_Yes).SetBackgroundResource(Resource.Drawable.thumbs_up);
                }
                else
                    if (this.Question[position].ANSWER == context.Resources.GetString(Resource.String.Bool_true))
                { 
                    view.FindViewById<ImageButton>(Resource.ST_CUST.bt_No).SetBackgroundResource(Resource.Drawable.thumbs_down);
                    view.FindViewById<ImageButton>(Resource.ST_CUST.bt_Yes).SetBackgroundResource(Resource.Drawable.thumbs_up_y);
                }
                else
                {
                    view.FindViewById<ImageButton>(Resource.ST_CUST.bt_No).SetBackgroundResource(Resource.Drawable.thumbs_down_n);
                    view.FindViewById<ImageButton>(Resource.ST_CUST.bt_Yes).SetBackgroundResource(Resource.Drawable.thumbs_up);
                    
                }
                view.FindViewById<TextView>(Resource.ST_CUST.lblAnsw).Visibility = Android.Views.ViewStates.Gone;
                if (this.Question[position].NOTES == "")
                {
                    view.FindViewById<TextView>(Resource.ST_CUST.Notes).Visibility = Android.Views.ViewStates.Gone;
                }
                else
                {
                    view.FindViewById<TextView>(Resource.ST_CUST.Notes).Visibility = Android.Views.ViewStates.Visible;
                    view.FindViewById<TextView>(Resource.ST_CUST.Notes).Text = this.Question[position].NOTES;
                }
            }
            else
            {
                if (this.Question[position].ANSWER == "")
                {
                    view.FindViewById<TextView>(Resource.ST_CUST.lblAnsw).Visibility = Android.Views.ViewStates.Gone;
                    view.FindViewById<TextView>(Resource.ST_CUST.Notes).Visibility = Android.Views.ViewStates.Gone;
                }
                else
                {
                    view.FindViewById<TextView>(Resource.ST_CUST.lblAnsw).Visibility = Android.Views.ViewStates.Visible;
                    view.FindViewById<TextView>(Resource.ST_CUST.lblAnsw).Text = this.Question[position].ANSWER;
                    // The non-short-circuit | evaluates both sides. Type 7 shows the Notes view
                    // even when NOTES is empty. Nothing here sets the Notes text for non-boolean
                    // rows.
                    if (this.Question[position].NOTES != "" | this.Question[position].TYPE == 7)
                    {
                        view.FindViewById<TextView>(Resource.ST_CUST.Notes).Visibility = Android.Views.ViewStates.Visible;
                    }
                   
                }
                view.FindViewById<LinearLayout>(Resource.ST_CUST.quest_bool).Visibility = Android.Views.ViewStates.Gone;
            }
            // This runs after the type branches and overrides lblAnsw for unanswered rows.
            // Mandatory rows show "***" as a placeholder, and optional rows hide it.
            if (this.Question[position].ANSWER == "" )
            {
                if (this.Question[position].MANDATORY == true)
                {
                    view.FindViewById<TextView>(Resource.ST_CUST.lblAnsw).Visibility = Android.Views.ViewStates.Visible;
                    view.FindViewById<TextView>(Resource.ST_CUST.lblAnsw).Text = "***";
                }
                else
                {
                    view.FindViewById<TextView>(Resource.ST_CUST.lblAnsw).Visibility = Android.Views.ViewStates.Gone;
                }
            } 
            
              return view;
        }
        public delegate void CLickWorkItem(int ID, int Position);
        public event CLickWorkItem OnCLickWorkItem;

        private void CLICKITEM(object sender, EventArgs e)
        {
            // Throws if no listener is attached to OnCLickWorkItem, because the event is raised
            // without a null check.
            OnCLickWorkItem(Question[Convert.ToInt32(((View)sender).Tag)].ID, Convert.ToInt32(((View)sender).Tag));
        }

        /// <summary>
        /// Tapping the lit thumb again clears the answer back to "". Tapping the other thumb, or
        /// either thumb when the answer is empty, sets that value. Each change is saved at once,
        /// marked unsent as the field editor does.
        /// </summary>
        private void CLICKYENO(object sender, EventArgs e)
        {

            this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].IS_SEND = false;
            if (((View)sender).Id == Resource.ST_CUST.bt_Yes)
            {
                if (this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].ANSWER == "" | this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].ANSWER == context.Resources.GetString(Resource.String.Bool_false))
                {
                    this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].ANSWER = context.Resources.GetString(Resource.String.Bool_true);
                    this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].Save();
                    // The activity's FindViewById returns the first matching button in the
                    // hierarchy, not necessarily this row's. The InvalidateViews call below
                    // redraws every row from the saved answers, so the correct icons win either
                    // way.
                    this.context.FindViewById<ImageButton>(Resource.ST_CUST.bt_No).SetBackgroundResource(Resource.Drawable.thumbs_down);
                    this.context.FindViewById<ImageButton>(Resource.ST_CUST.bt_Yes).SetBackgroundResource(Resource.Drawable.thumbs_up_y);
                }
                else
                {
                    this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].ANSWER = "";
                    this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].Save();
                    this.context.FindViewById<ImageButton>(Resource.ST_CUST.bt_No).SetBackgroundResource(Resource.Drawable.thumbs_down);
                    this.context.FindViewById<ImageButton>(Resource.ST_CUST.bt_Yes).SetBackgroundResource(Resource.Drawable.thumbs_up);
                }
            }
            else
            {
                if (this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].ANSWER == "" | this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].ANSWER == context.Resources.GetString(Resource.String.Bool_true))
                {
                    this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].ANSWER = context.Resources.GetString(Resource.String.Bool_false);
                    this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].Save();
                    this.context.FindViewById<ImageButton>(Resource.ST_CUST.bt_No).SetBackgroundResource(Resource.Drawable.thumbs_down_n);
                    this.context.FindViewById<ImageButton>(Resource.ST_CUST.bt_Yes).SetBackgroundResource(Resource.Drawable.thumbs_up);
                }
                else
                {
                    this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].ANSWER = "";
                    this.Question[Convert.ToInt32((((ImageButton)sender)).Tag)].Save();
                    this.context.FindViewById<ImageButton>(Resource.ST_CUST.bt_No).SetBackgroundResource(Resource.Drawable.thumbs_down);
                    this.context.FindViewById<ImageButton>(Resource.ST_CUST.bt_Yes).SetBackgroundResource(Resource.Drawable.thumbs_up);
                }
            }
            ((STOCK_DETAILS)context).QuestionView.InvalidateViews();

        }

        #region Implementation of ISectionIndexer

        public int GetPositionForSection(int section)
        {
            try
            {
                return this.alphaIndexer[this.sections[section]];
            }
            catch
            {
                return 0;
            }
        }

        public int GetSectionForPosition(int position)
        {
            // Every position reports section 1, whatever the section list holds.
            return 1;
        }

        public Java.Lang.Object[] GetSections()
        {
            return this.sectionsO;
        }
        #endregion
    }
}
