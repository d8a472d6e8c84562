/*
 * Binds a list of BO_STOCK_CONTACT items to a ListView. Each item gets one row showing make and
 * model on one line and number and reference on the next, with the TXT_J line hidden. Each row
 * keeps its list position in its Tag, and a tap looks the item up by that position and raises
 * OnCLickWorkItem with it. The constructor copies the keys of alphaIndexer into a Java string
 * array, which GetSections returns.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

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
	public class STOCK_CONTACT_ADAPTATER : BaseAdapter<BO_STOCK_CONTACT> , ISectionIndexer  
	{
		protected Activity context = null;
		public delegate void CLickWorkItem(BO_STOCK_CONTACT item);
		protected IList<BO_STOCK_CONTACT> jobs = new List<BO_STOCK_CONTACT>();
		string[] sections= null;
		Java.Lang.Object[] sectionsO=null;
		Dictionary<string,int> alphaIndexer=null;
		public STOCK_CONTACT_ADAPTATER (Activity context,IList<BO_STOCK_CONTACT> exhibitors): base()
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
		
		
		/// <summary>
		/// The indexer and GetItemId both use the list position directly, so an id is a row index,
		/// not a stored id.
		/// </summary>
		public override BO_STOCK_CONTACT this[int position]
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
		
		int _JOB_ID = 0;
		int _STOCK=0;
		/// <summary>
		/// A fresh row is inflated on every call and convertView is ignored. Because of this, each
		/// row view gets exactly one click subscription.
		/// </summary>
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			BO_STOCK_CONTACT JOB = jobs [position];
			View view = context.LayoutInflater.Inflate (Resource.Layout.CONTACT_STOCK_LIST_ITEM, parent, attachToRoot:false) as LinearLayout;



			view.Tag = position;
			view.Clickable = true;
			view.Click += HandleClick;
			view.FindViewById<TextView> (Resource.Id.TXT_T).SetText (JOB.Make + " " + JOB.Model , TextView.BufferType.Normal);
			view.FindViewById<TextView> (Resource.Id.TXT_L).SetText (JOB.Number + " " + JOB.Reference, TextView.BufferType.Normal);
			view.FindViewById<TextView> (Resource.Id.TXT_J).Visibility=ViewStates.Gone;
			
			
			
			return view;
		}
		public event CLickWorkItem OnCLickWorkItem;
		/// <summary>
		/// The Tag set in GetView maps the tapped row back to its item. With no subscriber, a tap
		/// does nothing.
		/// </summary>
		void HandleClick (object sender, EventArgs e)
		{
			if (OnCLickWorkItem != null) {
				OnCLickWorkItem (jobs [(int)(((View)sender).Tag)]);
			}
		}

		public int GetPositionForSection(int section)
		{
			return 1;  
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
