/*
 * Supplies a ListView with one row per open-defect record, inflating a LINE_ASSET_OUT row and
 * filling it with the record's name, local date and resource text. The list given to the
 * constructor is kept by reference, and Count, the indexer and GetView all read it by position, so
 * a row position is the list index. The class also implements ISectionIndexer for fast scrolling,
 * using section arrays built once in the constructor. A click event lets subscribers receive a
 * record ID and its row position, and its handlers are combined with a lock-free compare-and-swap
 * loop.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace ELRIZA
{
    public class ASSET_OUT_ADAPTATOR : BaseAdapter<MVC.BO.BO_Asset_Open_Defect>, ISectionIndexer
    {
        protected Activity context;
        protected IList<MVC.BO.BO_Asset_Open_Defect> Responses = new List<MVC.BO.BO_Asset_Open_Defect>();
        private string[] sections;
        private Java.Lang.Object[] sectionsO;
        private Dictionary<string, int> alphaIndexer;

        public delegate void CLickWorkItem(Int32 ID, Int32 Position);
        private CLickWorkItem hc;

        /// <summary>
        /// Each add or remove takes a snapshot of hc, builds the combined or reduced delegate from
        /// it, and swaps it in with Interlocked.CompareExchange. If another thread replaced hc in
        /// between, the returned value differs from the snapshot and the loop retries from the
        /// fresh value, so a concurrent subscription is not overwritten.
        /// </summary>
        public event CLickWorkItem OnCLickWorkItem
        {
            add
            {
                CLickWorkItem current = hc;
                CLickWorkItem lost;
                do
                {
                    lost = current;
                    CLickWorkItem newconv = (CLickWorkItem)Delegate.Combine(lost, value);
                    current = Interlocked.CompareExchange(ref hc, newconv, lost);
                }
                while (current != lost);
            }
            remove
            {
                CLickWorkItem current = hc;
                CLickWorkItem lost;
                do
                {
                    lost = current;
                    CLickWorkItem newconv = (CLickWorkItem)Delegate.Remove(lost, value);
                    current = Interlocked.CompareExchange(ref hc, newconv, lost);
                }
                while (current != lost);
            }
        }  

        /// <summary>
        /// The list is stored by reference, not copied. Count and GetView therefore reflect
        /// whatever the caller's list holds when they run.
        /// </summary>
        public ASSET_OUT_ADAPTATOR(Activity context, IList<MVC.BO.BO_Asset_Open_Defect> exhibitors)
        {
            this.context = context;
            this.Responses = exhibitors;
            alphaIndexer = new Dictionary<string, int>();
            // The keys are copied in the dictionary's enumeration order. Each key is then mirrored
            // one-for-one into a Java string, because GetSections must hand Java objects to
            // Android's fast-scroll code.
            this.sections = new string[alphaIndexer.Keys.Count];
            alphaIndexer.Keys.CopyTo(sections, 0);
            this.sectionsO = new Java.Lang.Object[sections.Length];

            for (int i = 0; i < sections.Length; i++)
            {
                this.sectionsO[i] = new Java.Lang.String(sections[i]);
            }
        }

        public override MVC.BO.BO_Asset_Open_Defect this[int position]
        {
            get
            {
                return Responses[position];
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
                return Responses.Count;
            }
        }

        /// <summary>
        /// A fresh row is inflated on every call and convertView is not reused. Passing false for
        /// attachToRoot leaves attaching the row to the ListView. The date is converted with
        /// ToLocalTime and shown as abbreviated weekday, two-digit day, abbreviated month,
        /// four-digit year and 24-hour time.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = Responses[position];
            var view = context.LayoutInflater.Inflate(Resource.Layout.LINE_ASSET_OUT, parent, false) as LinearLayout;
            
            view.FindViewById<TextView>(Resource.Id.textView11).SetText(item.Name, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.textView111).SetText(item.Date.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm"), TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.textView112).SetText(item.Ressource, TextView.BufferType.Normal);

            return view;
        }

        void CLICKITEM(Object sender, EventArgs e)
        {
            // The sender's Tag must hold a boxed int row position. That position is used both to
            // look up the record ID and as the second argument to the subscribers.
            hc.Invoke(Responses[(int)((View)sender).Tag].ID, (int)((View)sender).Tag);
        }

        /// <summary>
        /// An out-of-range section index or a missing key throws. The catch turns that into
        /// position 0, the top of the list.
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
