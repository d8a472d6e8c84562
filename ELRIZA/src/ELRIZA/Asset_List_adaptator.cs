/*
 * Feeds a list of BO_Asset records to an Android list view, one row per record. Each row uses the
 * contact row layout, shows the record's REG in the name label and leaves the street label empty.
 * Row ids are simply positions. It also implements ISectionIndexer, but its section tables are
 * built from a dictionary that starts empty and is not filled in this class, so the section list
 * is empty.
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
    public class ASSET_LIST_ADAPTATOR : BaseAdapter<MVC.BO.BO_Asset>, ISectionIndexer
    {

        protected Activity context;
        protected IList<MVC.BO.BO_Asset> Books = new List<MVC.BO.BO_Asset>();

        string[] sections;
        Java.Lang.Object[] sectionsO;
        Dictionary<string, int> alphaIndexer;

        /// <summary>
        /// Stores the caller's list by reference, so later changes to that list show in Count and
        /// GetView. The section arrays are built from alphaIndexer straight after it is created
        /// empty, which gives zero-length arrays.
        /// </summary>
        public ASSET_LIST_ADAPTATOR(Activity context, IList<MVC.BO.BO_Asset> exhibitors)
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

        public override MVC.BO.BO_Asset this[int position]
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
            MVC.BO.BO_Asset item = Books[position];

            // A new row is inflated on every call and convertView is not used; Tag then records
            // the row's position.
            var view = context.LayoutInflater.Inflate(Resource.Layout.CONTACT_LIST_ADAPTATER, parent, false) as LinearLayout;

            view.Tag = position;
            view.FindViewById<TextView>(Resource.Id.lblCONTACT_NAME).SetText(item.REG, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.lblCONTACT_STREET).SetText("", TextView.BufferType.Normal);

            return view;
        }
        #region ISectionIndexer Members

        public int GetPositionForSection(int section)
        {
            try
            {
                // With an empty sections array any index throws here, and the catch turns that
                // into position 0.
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
