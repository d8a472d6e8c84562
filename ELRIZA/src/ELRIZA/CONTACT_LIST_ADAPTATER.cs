/*
 * Binds a list of BO_CONTACT items to a ListView, one row per contact showing its ContactName.
 * Taps on a row's name text are reported through the OnCLickWorkItem event with the matching
 * contact. It also implements ISectionIndexer for fast scrolling, taking the section titles from
 * the keys of alphaIndexer and wrapping them as Java strings for Android.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Text;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
    public class CONTACT_LIST_ADAPTATER : BaseAdapter<BO_CONTACT>, ISectionIndexer
    {
        protected Activity context;
        protected IList<BO_CONTACT> jobs = new List<BO_CONTACT>();
        private String[] sections;
		private Java.Lang.Object[] sectionsO;
        /// <summary>
        /// Maps a section title to its first row position; GetPositionForSection reads it.
        /// </summary>
        private Dictionary<string, int> alphaIndexer;
        public CONTACT_LIST_ADAPTATER(Activity context, IList<BO_CONTACT> exhibitors)
        {
            this.context = context;
            this.jobs = exhibitors;
            this.alphaIndexer = new Dictionary<string, int>();

           

            // The section arrays are sized from the dictionary's keys, so they hold as many
            // entries as the dictionary has when the constructor runs.
            this.sections = new String[alphaIndexer.Keys.Count];

            this.alphaIndexer.Keys.CopyTo(sections, 0);
			// GetSections must return Java objects, so each title is wrapped in a
			// Java.Lang.String.
			sectionsO = new Java.Lang.Object[sections.Length];
            for (int i = 0; i < sections.Length; i++)
            {
                sectionsO[i] = new Java.Lang.String(sections[i]);
            }
        }
        public override BO_CONTACT this[int position]
        {
            get { return jobs[position]; }
        }
        /// <summary>
        /// Row ids are the positions themselves, so the same id refers to a different contact after
        /// the list is replaced.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override int Count
        {
            get { return jobs.Count; }
        }
        /// <summary>
        /// convertView is not reused: each call inflates a new row and attaches its own click
        /// handler to it.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            BO_CONTACT JOB = jobs[position];
            LinearLayout item = context.LayoutInflater.Inflate(Resource.Layout.CONTACT_LIST_ROWL, parent, false) as LinearLayout;
            item.Tag = position;
            item.Clickable = true;


            item.FindViewById<TextView>(Resource.Id.work_date).Click += this.HandleClick;
            // The row position is stored in the name view's Tag so HandleClick can find the tapped
            // contact.
            item.FindViewById<TextView>(Resource.Id.work_date).Tag = position;


            item.FindViewById<TextView>(Resource.Id.work_date).SetText(JOB.ContactName, TextView.BufferType.Normal);

            return item;

        }
		
		public event CLickWorkItem OnCLickWorkItem;

        private void HandleClick(object sender, EventArgs e)
        {

            if (OnCLickWorkItem != null)
            {

                // Tag holds the position set in GetView, converted back to an int to index jobs.
                this.OnCLickWorkItem(this.jobs[(int)((TextView)sender).Tag]);
            }
        }

        public delegate void CLickWorkItem(BO_CONTACT CT);

        /// <summary>
        /// A section index out of range, or a title missing from alphaIndexer, falls into the catch
        /// and gives position 0.
        /// </summary>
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
            return 1;
        }

        public Java.Lang.Object[] GetSections()
        {
            return sectionsO;
        }
    }
}
