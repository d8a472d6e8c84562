/*
 * Binds a list of either incoming or outgoing messages to a ListView. After construction exactly
 * one of MessagesIN and MessagesOUT is non-null. The indexer, Count and GetView all choose their
 * source by testing MessagesIN for null. Each row shows a status icon, date parts, sender, subject
 * and the first line of the body. The section-indexer members work over alphaIndexer, which
 * nothing fills, so there are no sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;

using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.Lang;

using ELRIZA.MVC.BO;

namespace ELRIZA
{
	public class MESSAGE_LIST_ADAPTATOR : BaseAdapter<IBO_Message>, Android.Widget.ISectionIndexer
	{
	    protected Android.App.Activity context;
	    protected IList<BO_Message_In> MessagesIN;
	    protected IList<BO_Message_Out> MessagesOUT;
        string[] sections;
        Java.Lang.Object[] sectionsO;
        Dictionary<string, int> alphaIndexer;
        
        /// <summary>
        /// The empty lists created first are replaced at once: the outgoing list is kept and
        /// MessagesIN is set to null, so every branch uses MessagesOUT.
        /// </summary>
        public MESSAGE_LIST_ADAPTATOR(Android.App.Activity context, IList<BO_Message_Out> exhibitors)
        {
        	this.MessagesIN = new List<BO_Message_In>();
        	this.MessagesOUT = new List<BO_Message_Out>();
        	this.context = context;
        	this.MessagesOUT = exhibitors;
        	this.MessagesIN = null;
            alphaIndexer = new Dictionary<string, int>(); 
            // alphaIndexer is empty here, so sections and sectionsO both have length 0 and the
            // loop never runs.
            sections = new string[this.alphaIndexer.Keys.Count];
            this.alphaIndexer.Keys.CopyTo(sections, 0);
            sectionsO = new Java.Lang.Object[this.sections.Length];
            for (int i = 0; i < this.sections.Length; i++)
            {
                sectionsO[i] = new Java.Lang.String(this.sections[i]);
            }
        }
        
        public MESSAGE_LIST_ADAPTATOR(Android.App.Activity context, IList<BO_Message_In> exhibitors)
        {
        	this.MessagesIN = new List<BO_Message_In>();
        	this.MessagesOUT = new List<BO_Message_Out>();
        	this.context = context;
        	// Mirrors the other constructor: MessagesIN holds the data and MessagesOUT is null.
        	this.MessagesIN = exhibitors;
        	this.MessagesOUT = null;
            alphaIndexer = new Dictionary<string, int>(); 
            sections = new string[this.alphaIndexer.Keys.Count];
            this.alphaIndexer.Keys.CopyTo(sections, 0);
            sectionsO = new Java.Lang.Object[this.sections.Length];
            for (int i = 0; i < this.sections.Length; i++)
            {
                sectionsO[i] = new Java.Lang.String(this.sections[i]);
            }
        }
        
        public override IBO_Message this[int position]
        {
            get { if (MessagesIN !=null) {return MessagesIN[position];} else {return MessagesOUT[position];} }
        }

        public override long GetItemId(int position)
        {
            // The row ID is just its position, so IDs shift when the list changes.
            return position;
        }

        public override int Count
        {
            get { if (MessagesIN !=null) {return MessagesIN.Count;} else {return MessagesOUT.Count;} }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            IBO_Message Me;
        	if (MessagesIN !=null) {Me = MessagesIN[position];} else {Me = MessagesOUT[position];}
        	
            // convertView is not reused; every call inflates a new row. Tag stores the row's
            // position.
            LinearLayout view = context.LayoutInflater.Inflate(Resource.Layout.MESSAGE_LIST_RAW, parent, false) as LinearLayout;
            view.Tag = position;
            ImageView ic = view.FindViewById<ImageView>(Resource.Id.ImageView1);
            // Status 1 shows the online drawable, and any other status shows offline.
            ic.SetImageResource((Me.Status==1)?Resource.Drawable.online:Resource.Drawable.offline);
            view.FindViewById<TextView>(Resource.Id.tvDD).SetText(Me.ReceiveDate.ToString("dd"), TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.tvMM).SetText(Me.ReceiveDate.ToString("MMM"), TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.tvHHMM).SetText(Me.ReceiveDate.ToLocalTime().ToString("HH:mm"), TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.tvAgency).SetText(Me.Sender, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.tvAddress).SetText(Me.Subject, TextView.BufferType.Normal);
            // Only the first line of the body is shown, so "Hi\nthere" displays "Hi".
            view.FindViewById<TextView>(Resource.Id.tvLocation).SetText(Me.Message.Split('\n')[0], TextView.BufferType.Normal);
			return view;	
        }
        
        
        public int GetPositionForSection(int section)
        {
            // With sections empty, any non-negative section falls through and returns 0.
            if (sections.Count() > section) {
                return this.alphaIndexer[this.sections[section]];
            }
            return 0;
        }

        public int GetSectionForPosition(int position)
        {
            // Every position reports section 1.
            return 1;
        }

        public Java.Lang.Object[] GetSections()
        {
            return this.sectionsO;
        }
	}
}
