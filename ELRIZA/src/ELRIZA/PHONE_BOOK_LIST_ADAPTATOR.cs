/*
 * Adapter that binds a list of phone-book entries to a ListView, one LINE_TELEPHONE row per entry
 * showing the name and mobile number. The list is held by reference and indexed directly by
 * position for Count, the indexer and GetView. Each row's Tag carries its position as a boxed int.
 * Section indexing is set up the same way as in ASSET_OUT_ADAPTATOR, from a dictionary created in
 * the constructor.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace ELRIZA
{
    public class PHONE_BOOK_LIST_ADAPTATOR : BaseAdapter<MVC.BO.BO_PhoneBook>, ISectionIndexer
    {
        protected Activity context;
        protected IList<MVC.BO.BO_PhoneBook> Books = new List<MVC.BO.BO_PhoneBook>();
        private string[] sections;
        private Java.Lang.Object[] sectionsO;
        private Dictionary<string, int> alphaIndexer;

        public PHONE_BOOK_LIST_ADAPTATOR(Activity context, IList<MVC.BO.BO_PhoneBook> exhibitors)
        {
            this.context = context;
            this.Books = exhibitors;
            alphaIndexer = new Dictionary<string, int>();
            // The keys are copied in the dictionary's enumeration order and mirrored into Java
            // strings, because GetSections must return Java objects.
            this.sections = new string[alphaIndexer.Keys.Count];
            alphaIndexer.Keys.CopyTo(sections, 0);
            this.sectionsO = new Java.Lang.Object[sections.Length];

            for (int i = 0; i < sections.Length; i++)
            {
                this.sectionsO[i] = new Java.Lang.String(sections[i]);
            }
        }

        public override MVC.BO.BO_PhoneBook this[int position]
        {
            get
            {
                return Books[position];
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get
            {
                return Books.Count;
            }
        }

        /// <summary>
        /// A new row is inflated on every call rather than reusing convertView. The Tag stores the
        /// position so click code can map the view back to Books.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = Books[position];
            var view = context.LayoutInflater.Inflate(Resource.Layout.LINE_TELEPHONE, parent, false) as LinearLayout;

            view.Tag = position;

            view.FindViewById<TextView>(Resource.Id.textView11).SetText(item.PhoneBookName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.textView111).SetText(item.PhoneBookMobile, TextView.BufferType.Normal);

            return view;
        }

        /// <summary>
        /// A bad section index or a missing key is caught and maps to position 0.
        /// </summary>
        public int GetPositionForSection(int section)
        {
            try
            {
                return alphaIndexer[sections[section]];
            }
            catch {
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
