/*
 * Binds BO_STOCK_ITEM objects to a ListView, showing each item's L1 text in the row's TXT_T view.
 * The click handler is attached to that text view rather than to the row, and the text view's Tag
 * holds the position used to raise OnCLickWorkItem with the item. The section index comes from an
 * alphaIndexer map, which the constructor copies into Java strings for GetSections.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;
using Java.Lang;
using ELRIZA.MVC.BO;







using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.Text;
using ELRIZA.MVC.BO;
using System.Collections.Generic;
using Newtonsoft.Json;
using Android.Graphics;
using Android.Content;

namespace ELRIZA
{
	public class VAN_STOCK_ITEM_ADAP : BaseAdapter<BO_STOCK_ITEM> , ISectionIndexer  
	{
		protected Activity context = null;
		public delegate void CLickWorkItem(BO_STOCK_ITEM CT);
		protected IList<BO_STOCK_ITEM> jobs = new List<BO_STOCK_ITEM>();
		string[] sections= null;
		Java.Lang.Object[] sectionsO=null;
		Dictionary<string,int> alphaIndexer=null;
		public VAN_STOCK_ITEM_ADAP (Activity context,IList<BO_STOCK_ITEM> exhibitors): base()
		{
			this.context = context;
			jobs = exhibitors;
			alphaIndexer =new Dictionary<string, int>();
			sections = new string[alphaIndexer.Keys.Count];
			alphaIndexer.Keys.CopyTo(sections,0);
			sectionsO = new Java.Lang.Object[sections.Length];
			
			for (int i = 0; i < sections.Length; i++) {
				
				sectionsO[i] = new Java.Lang.String(sections[i]);
			}
		}
		
		
		public override BO_STOCK_ITEM this[int position]
		{
			get { return jobs [position]; }
		}
		
		public override long GetItemId (int position)
		{
			return position;
		}
		
		public override int Count
		{
			get { return jobs.Count; }
		}
		

		
		

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			BO_STOCK_ITEM JOB = jobs [position];
			// Every call inflates a new row and ignores convertView. The position is stored on
			// both the row and TXT_T, but only the text view's Tag is read.
			View view = context.LayoutInflater.Inflate (Resource.Layout.CONTACT_STOCK_LIST_ITEM2, parent, attachToRoot:false) as LinearLayout;
			view.Tag = position;
			view.Clickable = true;

			// Only taps on TXT_T are reported, and taps elsewhere in the row raise nothing.
			view.FindViewById<TextView> (Resource.Id.TXT_T).Click+=HandleClick;
			view.FindViewById<TextView> (Resource.Id.TXT_T).Tag=position;

			view.FindViewById<TextView> (Resource.Id.TXT_T).SetText (JOB.L1, TextView.BufferType.Normal);
			
			return view;
		}

		void HandleClick (object sender, EventArgs e)
		{

				if (OnCLickWorkItem != null) {
				// sender is the TXT_T view, and its Tag is the position boxed as an int in
				// GetView.
				OnCLickWorkItem (jobs [(int)(((TextView)sender).Tag)]);
				}
			
			
		}
		public event CLickWorkItem OnCLickWorkItem;

		
		/// <summary>
		/// This maps a section name to its stored position. An out-of-range section index or a
		/// missing key falls through to 0.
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
			return 1 ;
		}
		
		public Java.Lang.Object[] GetSections()
		{
			return sectionsO;
		}
	}
}
