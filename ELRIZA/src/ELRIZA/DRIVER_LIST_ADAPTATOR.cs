/*
 * Adapts a list of driver score items into rows of an Android list and acts as a section indexer
 * for fast scrolling. The constructor records the position where each item type first appears;
 * those type names become the section labels. GetView builds a fresh row per call, starts with
 * every widget visible, then picks a title, splits the text value into two parts and, for numeric
 * scores, picks a red, amber or green image. GetPositionForSection and GetSections read the
 * section tables built by the constructor.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.App;
using Android.Views;
using System.Collections;
using ELRIZA.MVC.BO;
using Java.Lang;
using String = Java.Lang.String;

namespace ELRIZA
{
/// <summary>
/// The item type doubles as the section key, so each distinct type is one section for the
/// fast-scroll index.
/// </summary>
public	class DRIVER_LIST_ADAPTATOR : BaseAdapter<BO_DRIVER_SCORE_ITEM>,ISectionIndexer
	{
		/// <summary>
		/// Supplies the LayoutInflater that GetView uses to build rows.
		/// </summary>
		protected Activity context = null;
		/// <summary>
		/// The constructor replaces this list with the caller's list, so later changes to that list
		/// show in Count and GetView but not in the section tables.
		/// </summary>
		protected IList<BO_DRIVER_SCORE_ITEM> Scores = new List<BO_DRIVER_SCORE_ITEM>();
		/// <summary>
		/// Section labels, one per distinct item type, taken from the keys of alphaIndexer.
		/// </summary>
		string[] sections;
        /// <summary>
        /// The same labels wrapped as Java strings, because GetSections must hand Java objects to
        /// Android.
        /// </summary>
        Java.Lang.Object[] sectionsO;
		/// <summary>
		/// Maps each item type name to the index of its first item in the list.
		/// </summary>
		Dictionary<string, int> alphaIndexer;
		public DRIVER_LIST_ADAPTATOR(Activity context, IList<BO_DRIVER_SCORE_ITEM> exhibitors): base()
		{
			this.context = context;
			this.Scores = exhibitors;
			alphaIndexer = new Dictionary<string, int>();
			// Single pass over the list; for items [A, B, A, C] it records A→0, B→1, C→3.
			for( int i = 0; i < exhibitors.Count; i ++)
			{	
				// Only the first position of a type is kept; later items of the same type are
				// skipped.
				if(!alphaIndexer.ContainsKey( exhibitors[i].ITTYPE.ToString()))
					alphaIndexer.Add(exhibitors[i].ITTYPE.ToString(), i);
			}
			// Sized to the number of distinct types, so an empty list gives zero sections.
			sections = new string[alphaIndexer.Keys.Count];
			alphaIndexer.Keys.CopyTo(sections, 0);
            sectionsO = new Java.Lang.Object[sections.Length];

            for (int i = 0; i < sections.Length; i++)
            {
                // Each label is wrapped one to one, so sectionsO[i] always matches sections[i].
                sectionsO[i] = new String(sections[i]);
            }
		} 

		/// <summary>
		/// Returns the item at the position; an index outside the list throws.
		/// </summary>
		public override BO_DRIVER_SCORE_ITEM this[int position]
		{  
			get { return Scores[position]; }
		}

		/// <summary>
		/// Uses the position itself as the row id.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}
		public override int Count
		{
			get { return Scores.Count;}
		}

		/// <summary>
		/// Ignores convertView and inflates a new row on every call, so nothing carries over from
		/// an earlier row.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{ 
			// Reads the item before inflating; a position out of range throws here.
			BO_DRIVER_SCORE_ITEM score = Scores[position];
			var view = context.LayoutInflater.Inflate (Resource.Layout.DRIVER_LIST_ITEM,parent,false) as LinearLayout;

			// Everything starts visible, and each case below hides only what it does not use.
			view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Visible;
			view.FindViewById<TextView>(Resource.Id.ItTitle).Visibility = ViewStates.Visible;
			view.FindViewById<TextView> (Resource.Id.ItValueOne).Visibility = ViewStates.Visible;
			view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Visible;

			// Stores the list position on the row.
			view.Tag = position;
			// Holds the parsed number for the coloured-score cases; other cases leave it at zero.
			double d = 0;
			// An item type with no case here keeps the row as inflated, with all widgets visible
			// and no text set.
			switch (score.ITTYPE) 
			{
				// A spacer row: all four widgets are hidden, so the row keeps its layout space
				// with no content.
				case BO_DRIVER_SCORE_ITEM_TYPE.EMPTY:
				 view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Gone;
					view.FindViewById<TextView>(Resource.Id.ItTitle).Visibility = ViewStates.Gone;
					view.FindViewById<TextView> (Resource.Id.ItValueOne).Visibility = ViewStates.Gone;
					view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Gone;
				break;
				// The plain header cases below show a title and the text split on its first dot
				// with no image, and they expect ITTEXT to hold a dot.
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_LAST_SCORED:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_SCORE_LAST);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Gone;
					// For "7.45" the first part is "7"; the next line shows ".45" by adding back
					// the dot that Split removed.
					view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
					view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
				break;
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_HOME_AVERAGE:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_SCORE_HOME);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Gone;
					view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
					view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
				break;
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_AWAY_AVERAGE:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_SCORE_AWAY);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Gone;
					view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
					view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
				break;
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_OVERALL_AVERAGE:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_AVERAGE);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Gone;
					view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
					view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
				break;
				// Uses a slash instead of a dot as the separator, so ITTEXT must hold a "/".
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_OVERALL_AVERAGE_STATED_TIME:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_AVERAGE_HOME_STATED);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Gone;
					// For "3/5" the first part is "3" and the next line shows "/5".
					view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('/') [0];
					view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "/" + score.ITTEXT.Split ('/') [1];
				break;
				// This case and the five scored cases after it share one pattern: parse ITTEXT as
				// a number, choose an image colour from it, then show the value split on its dot.
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_DELIVERY_OTD:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_SCORE_DEL);
					// Set visible again after the reset so a scored row always shows its colour
					// image.
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Visible;
					// Parses ITTEXT as a double; text that is not a number makes Parse throw.
					d = double.Parse (score.ITTEXT);
					// Three bands: below 3.33 red, from 3.33 up to but not including 6.66 amber,
					// 6.66 or more green; 5.0 gives amber and 6.66 gives green.
					if (d < 3.33)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Red);
					}
					else if (d < 6.66)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Amber);
					}
					else
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Green);
					}
					// An exact 10 shows as "10" and hides the second part, so the row needs no
					// fraction.
					if (d == 10)
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = "10";
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Gone;
					}
					else
					{
						// Any value other than 10 must contain a dot, since part [1] is read;
						// "8.25" shows "8" and ".25".
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Visible;
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
					}
					break;
				// Same parse, colour and split steps as the delivery score, with its own title.
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_MEMBER_PRESENTATION_OTD:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_SCORE_MEM);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Visible;
					d = double.Parse (score.ITTEXT);
					if (d < 3.33)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Red);
					}
					else if (d < 6.66)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Amber);
					}
					else
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Green);
					}
					if (d == 10)
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = "10";
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Gone;
					}
					else
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Visible;
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
					}
					break;
				// Same parse, colour and split steps, titled for the hourly rate average.
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_HOURLY_RATE_AVERAGE:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_SCORE_HOUR);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Visible;
					d = double.Parse (score.ITTEXT);
					if (d < 3.33)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Red);
					}
					else if (d < 6.66)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Amber);
					}
					else
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Green);
					}
					if (d == 10)
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = "10";
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Gone;
					}
					else
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Visible;
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
					}
					break;
				// Same parse, colour and split steps, titled for organisation.
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_ORGANISATION:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_SCORE_ORG);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Visible;
					d = double.Parse (score.ITTEXT);
					if (d < 3.33)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Red);
					}
					else if (d < 6.66)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Amber);
					}
					else
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Green);
					}
					if (d == 10)
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = "10";
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Gone;
					}
					else
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Visible;
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
					}
					break;
				// Same parse, colour and split steps, titled for performance.
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_PERFORMANCE:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_SCORE_PER);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Visible;
					d = double.Parse (score.ITTEXT);
					if (d < 3.33)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Red);
					}
					else if (d < 6.66)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Amber);
					}
					else
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Green);
					}
					if (d == 10)
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = "10";
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Gone;
					}
					else
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Visible;
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
					}
					break;
				// Same parse, colour and split steps, titled for the personal score.
				case BO_DRIVER_SCORE_ITEM_TYPE.HEADER_PERSONAL:
					view.FindViewById<TextView> (Resource.Id.ItTitle).SetText (Resource.String.MY_LIST_TILE_DRIVER_SCORE_PERSONAL);
					view.FindViewById<ImageView> (Resource.Id.ItImg).Visibility = ViewStates.Visible;
					d = double.Parse (score.ITTEXT);
					if (d < 3.33)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Red);
					}
					else if (d < 6.66)
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Amber);
					}
					else
					{
						view.FindViewById<ImageView> (Resource.Id.ItImg).SetImageResource (Resource.Drawable.Green);
					}
					if (d == 10)
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = "10";
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Gone;
					}
					else
					{
						view.FindViewById<TextView> (Resource.Id.ItValueOne).Text = score.ITTEXT.Split ('.') [0];
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Visibility = ViewStates.Visible;
						view.FindViewById<TextView> (Resource.Id.ItValueTwo).Text = "." + score.ITTEXT.Split ('.') [1];
					}
					break;

			}
			// Returns the newly inflated row; nothing is cached between calls.
			return view;

		}

		/// <summary>
		/// Maps a section index to the list position of that section's first item.
		/// </summary>
		public int GetPositionForSection(int section)
		{
			try {
				// Looks up the label at that index, then the first position stored for that label.
				return this.alphaIndexer [sections [section]];
			} catch {
				return 0;
			}
		}

		/// <summary>
		/// Returns 1 for every position, whatever the position's item type.
		/// </summary>
		public int GetSectionForPosition(int position)
		{
			return 1;
		}

		/// <summary>
		/// Returns the array built in the constructor and not a copy, so its contents stay the same
		/// for the adapter's lifetime.
		/// </summary>
		public Java.Lang.Object[] GetSections()
		{
			return sectionsO;
		}
	}
}
