/*
 * Lists Java.IO.File entries by name in the contact row layout, shading directories light gray and
 * files white. The row position serves as both the item id and the Tag. The section indexer
 * members work from an index that starts empty and is not filled in this class, so GetSections
 * returns an empty array and GetPositionForSection returns 0.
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
    public class File_list_adaptor : BaseAdapter<Java.IO.File>, ISectionIndexer
    {
        protected Activity context;
        protected IList<Java.IO.File> Books=new List<Java.IO.File>();

        string[] sections;
        Java.Lang.Object[] sectionsO;
        Dictionary<string, int> alphaIndexer;

        /// <summary>
        /// Keeps the caller's list rather than a copy, and Count and the indexer read it directly.
        /// </summary>
        public File_list_adaptor(Activity context, IList<Java.IO.File> exhibitors)
        {
            this.context = context;
            this.Books = exhibitors;
            
                alphaIndexer = new Dictionary<string, int>();

                sections = new string[alphaIndexer.Keys.Count];
                alphaIndexer.Keys.CopyTo(sections, 0);

                sectionsO = new Java.Lang.Object[sections.Length];
                for (int i = 0; i < sections.Length; ++i)
                {
                    sectionsO[i] = new Java.Lang.String(sections[i]);
                }
            
        }

        public override Java.IO.File this[int position]
        {
            get { return Books[position]; }
        }


        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return Books.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Java.IO.File item = Books[position];

            // The street label is blanked because only the file name is shown.
            var view = context.LayoutInflater.Inflate(Resource.Layout.CONTACT_LIST_ADAPTATER, parent, false) as LinearLayout;
            
            view.Tag = position;
            view.FindViewById<TextView>(Resource.Id.lblCONTACT_NAME).SetText(item.Name, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.lblCONTACT_STREET).SetText("", TextView.BufferType.Normal);

            // Both branches set a colour, so every row gets an explicit background that matches
            // its own entry.
            if (item.IsDirectory)
            {
                view.FindViewById<LinearLayout>(Resource.Id.rooot).SetBackgroundColor(Android.Graphics.Color.LightGray);
            }
            else
            {
                view.FindViewById<LinearLayout>(Resource.Id.rooot).SetBackgroundColor(Android.Graphics.Color.White);
            }
            
            

            
            return view;
        }
        #region ISectionIndexer Members

        /// <summary>
        /// alphaIndexer is not filled in this class, so sections stays empty; the lookup throws and
        /// the catch returns 0 for any section.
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

        #endregion
    }
}
