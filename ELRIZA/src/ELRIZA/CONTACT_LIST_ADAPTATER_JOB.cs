/*
 * Binds BO_CONTACT records to clickable rows that show the contact name, the street and a duration
 * label built from STOCK_ID. Tapping a row raises OnCLickWorkItem with that row's record. Each row
 * carries its position in Tag, and the click handler reads it back to find the record. The
 * ISectionIndexer part works from an index that starts empty and is not filled in this class, so
 * it offers no sections.
 */
using System;
using System.Collections.Generic;


using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace ELRIZA
{
    public class EmptyClass { }
    public class CONTACT_LIST_ADAPTATER_JOB : BaseAdapter<MVC.BO.BO_CONTACT>, ISectionIndexer
    {

        protected Activity context;
        protected IList<MVC.BO.BO_CONTACT> jobs = new List<MVC.BO.BO_CONTACT>();
         string[] sections;
         Java.Lang.Object[] sectionsO;
        Dictionary<string, int> alphaIndexer;

        public CONTACT_LIST_ADAPTATER_JOB(Activity context, IList<MVC.BO.BO_CONTACT> exhibitors)
        {
            this.context = context;
            jobs = exhibitors;
                alphaIndexer = new Dictionary<string, int>();
                sections = new string[alphaIndexer.Keys.Count];
                alphaIndexer.Keys.CopyTo(sections, 0);
                sectionsO = new Java.Lang.Object[sections.Length];
                for (int i = 0; i < sections.Length; ++i)
                {
                    sectionsO[i] = new Java.Lang.String(sections[i]);
                }

            
        }
       

        public override MVC.BO.BO_CONTACT this[int position]
        {
            get { return jobs[position]; }
        }

        
        

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return jobs.Count; }
        }
        

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            MVC.BO.BO_CONTACT CT = jobs[position];

            // Each call inflates a new row and attaches HandleClick to it, so each row view has
            // exactly one click handler.
            var view = context.LayoutInflater.Inflate(Resource.Layout.CONTACT_LIST_ADAPTATER_JOB, parent, false) as LinearLayout;
            view.Tag = position;
            view.Clickable = true;
            view.Click += new EventHandler(HandleClick);
            
            view.FindViewById<TextView>(Resource.Id.lblCONTACT_NAME).Tag = position;

            view.FindViewById<TextView>(Resource.Id.lblCONTACT_NAME).SetText(CT.ContactName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.lblCONTACT_STREET).SetText(CT.ContactStreet, TextView.BufferType.Normal);
            // For a STOCK_ID of 30 the label reads "Duration : 30 Min ".
            view.FindViewById<TextView>(Resource.Id.JOB_NAME).SetText("Duration : " + CT.STOCK_ID + " Min ", TextView.BufferType.Normal);



            
            

            return view;
        }

        /// <summary>
        /// Parses the row's Tag back into an index, so Tag 3 selects jobs[3]. The lookup happens at
        /// click time, against whatever list the adapter holds then. If nothing is subscribed, the
        /// click is ignored.
        /// </summary>
        void HandleClick(object sender, EventArgs e)
        {
            if (OnCLickWorkItem != null)
            {
                OnCLickWorkItem(jobs[int.Parse(((View)sender).Tag.ToString())]);
            }
        }
        public delegate void CLickWorkItem(MVC.BO.BO_CONTACT CT);
        public event CLickWorkItem OnCLickWorkItem;

        #region ISectionIndexer Members

        public int GetPositionForSection(int section)
        {
            try
            {
                return alphaIndexer[sections[section]];
            }
            catch
            {
                return 0;
            }
        }

        public int GetSectionForPosition(int position)
        {
            // Every position reports section 1, whatever the sections array holds.
            return 1;
        }

        public Java.Lang.Object[] GetSections()
        {
            return sectionsO;
        }

        #endregion
    }
}
