/*
 * Binds a list of BO_Activity_User items to an Android list view, inflating one row per item that
 * shows its name and its local start and end times. It also implements ISectionIndexer for
 * fast-scroll sections. The section arrays are built once in the constructor from alphaIndexer's
 * keys, with a Java string copy of each for GetSections.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;

namespace ELRIZA
{
	
	public class ACTIVITY_LIST_ADAPTATOR : BaseAdapter<BO_Activity_User>, ISectionIndexer
	{
		protected Activity context = null;
		protected IList<BO_Activity_User> Activities = new List<BO_Activity_User> ();
		private string[] sections;
		private Java.Lang.Object[] sectionsO;
		Dictionary<String, int> alphaIndexer;

		public ACTIVITY_LIST_ADAPTATOR (Activity context, IList<BO_Activity_User> exhibitors) : base ()
		{
		 
			this.context = context;
			this.Activities = exhibitors;
			this.alphaIndexer = new Dictionary<string, int>();
			// Section names are copied out of alphaIndexer's keys, and each is wrapped as a Java
			// string so GetSections can hand them to Android.
			sections = new String[alphaIndexer.Keys.Count];
			alphaIndexer.Keys.CopyTo(sections, 0);
			sectionsO = new Java.Lang.Object[sections.Length];
			for (var i = 0; i < sections.Length; i++) {
				sectionsO[i] = new Java.Lang.String(sections[i]);  
			}
		}
		 
		public override BO_Activity_User this [int position] {  
			get { return Activities[position]; }
		}
		
		public override long GetItemId (int position)
		{
			return position;
		}
		
		#region implemented abstract members of BaseAdapter
		public override int Count {
			get {
				return Activities.Count;
			}
		}
		 
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			BO_Activity_User item = Activities [position];
			var view = context.LayoutInflater.Inflate(Resource.Layout.LI_Activity_User_ListItem, parent, false) as LinearLayout;
			// The row's position is stored in Tag as a boxed Java object.
			view.Tag = (Java.Lang.Object)position;
			// Negative IDs mark special rows: -1 shows the arrival label, and any other negative
			// ID shows the departure label.
			if (item.Activity_ID >= 0) {
				view.FindViewById<TextView>(Resource.Id.txt_li_name).SetText (item.Activity_Name, TextView.BufferType.Normal);
			}
			else{
				view.FindViewById<TextView>(Resource.Id.txt_li_name).SetText ((item.Activity_ID == -1) ? view.Resources.GetString(Resource.String.id_arrival) : view.Resources.GetString(Resource.String.id_departure), TextView.BufferType.Normal);
			}
			view.FindViewById<TextView>(Resource.Id.txt_li_begin_date).SetText (item.Start_Date.ToLocalTime().ToString ("ddd dd MMM yyyy HH:mm"), TextView.BufferType.Normal);
			// The end date appears only for regular activities whose end differs from their start.
			// Otherwise the field is hidden, so an arrival row, for example, shows a single time.
			if ((item.Start_Date != item.End_Date) && (item.Activity_ID >= 0)) {
				view.FindViewById<TextView>(Resource.Id.txt_li_end_date).SetText (item.End_Date.ToLocalTime().ToString ("ddd dd MMM yyyy HH:mm"), TextView.BufferType.Normal);
			}
			else{
				view.FindViewById<TextView>(Resource.Id.txt_li_end_date).Visibility = ViewStates.Gone;
			}
			return view;
		}
		
		#endregion

		#region ISectionIndexer implementation
		public int GetPositionForSection (int section)
		{
			try {
				// An out-of-range section index, or a section name with no indexer entry, falls
				// through to position 0.
				return alphaIndexer [sections[section]];     
			} catch (Exception) {
				return 0;
			}
		}

		public int GetSectionForPosition (int position)
		{
			// Every position maps to section 1, whatever the row holds.
			return 1;
		}

		public Java.Lang.Object[] GetSections ()
		{
			return sectionsO;
		}
		#endregion
	}
	 
}
