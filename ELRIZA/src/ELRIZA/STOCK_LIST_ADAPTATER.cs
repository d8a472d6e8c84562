/*
 * Supplies rows for an Android list of stock items, turning each BO_STOCK_ITEM2 into up to three
 * lines of text. GetView inflates a row and picks IT when the adapter was built with a job ID of
 * 0, or IT2 otherwise. It then fills or hides the third line from the resulting BO_STOCK_ITEM. IT2
 * chooses its wording from the item's Move code and JobStatus, and reads contacts or stock records
 * by ID in some cases. Each row stores its position in Tag, and HandleClick reads it back to raise
 * OnCLickWorkItem with the item's ID and position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;
using Java.Lang;
using Android.Graphics;
using Newtonsoft.Json.Linq;

namespace ELRIZA
{ 
	public class STOCK_LIST_ADAPTATER : BaseAdapter<BO_STOCK_ITEM2>, Android.Widget.ISectionIndexer
	{

		/// <summary>
		/// Raised by HandleClick with the ID of the clicked item and its row position.
		/// </summary>
		public delegate void CLickWorkItem(int ID, int Position);
		public event CLickWorkItem OnCLickWorkItem;
		protected Activity context = null;
		/// <summary>
		/// Holds the caller's list itself rather than a copy, and Count, the indexer and GetView
		/// all read from it.
		/// </summary>
		protected IList<BO_STOCK_ITEM2> jobs = new List<BO_STOCK_ITEM2>();
		string[] sections;
		Java.Lang.Object[] sectionsO;
		Dictionary<string, int> alphaIndexer;

		/// <summary>
		/// When 0, rows use the plain IT wording; any other value selects the job-aware IT2
		/// wording.
		/// </summary>
		int _JOB_ID = 0;
		int _STOCK = 0;

		public STOCK_LIST_ADAPTATER(Activity context, IList<BO_STOCK_ITEM2> exhibitors, int JOB_ID, int STOCK)
		{
			this.context = context;
			this.jobs = exhibitors;
			_JOB_ID = JOB_ID;
			_STOCK = STOCK;

			alphaIndexer = new Dictionary<string, int>();
			sections = new string[alphaIndexer.Keys.Count];
			alphaIndexer.Keys.CopyTo(sections, 0);
			sectionsO = new Java.Lang.Object[sections.Length];
			for (int i = 0; i < sections.Length; i++)
			{
				sectionsO[i] = new Java.Lang.String(sections[i]);
			}
		}
		public override BO_STOCK_ITEM2 this[int position]
		{
			get { return jobs[position] as BO_STOCK_ITEM2; }
		}
		/// <summary>
		/// Uses the position as the row ID, so IDs follow list order rather than the item's own ID.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public override int Count
		{
			get
			{
				return jobs.Count;
			}
		}
		/// <summary>
		/// Builds a fresh row from STOCK_LIST_ITEM on each call and gives it its own click handler.
		/// </summary>
		public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			BO_STOCK_ITEM2 P = jobs[position];
			
				LinearLayout LAY = context.LayoutInflater.Inflate(Resource.Layout.STOCK_LIST_ITEM, parent, false) as LinearLayout;

				// The position stored here is what HandleClick reads back to find the item; the
				// row carries no other link to its data.
				LAY.Tag = position;
				LAY.Clickable = true;
				LAY.Click += new EventHandler(HandleClick);
				BO_STOCK_ITEM BSI = null;
				if (_JOB_ID == 0)
				{
					BSI = IT(P);
				}
				else
				{
					BSI = IT2(P);
				}
				if (BSI != null)
				{
					LAY.FindViewById<TextView>(Resource.Id.CONTEXT_MENU_1_TITLE).SetText(BSI.L1, TextView.BufferType.Normal);
					LAY.FindViewById<TextView>(Resource.Id.CONTEXT_MENU_1_DESC).SetText(BSI.L2, TextView.BufferType.Normal);


					// A null or empty third line collapses its view with Gone, so rows from IT,
					// whose L3 is always empty, show only two lines.
					if (!string.IsNullOrEmpty(BSI.L3))
					{
						// Green marks text that contains the pickup-success string, which IT2 puts
						// in front of completed pickup and drop times; every other third line is
						// black.
						if (BSI.L3.Contains(context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_success)))
						{
							LAY.FindViewById<TextView>(Resource.Id.TV_MENU1_LIS3).SetTextColor(Color.Green);
						}
						else
						{
							LAY.FindViewById<TextView>(Resource.Id.TV_MENU1_LIS3).SetTextColor(Color.Black);
						}
						LAY.FindViewById<TextView>(Resource.Id.TV_MENU1_LIS3).SetText(BSI.L3, TextView.BufferType.Normal);
						LAY.FindViewById<TextView>(Resource.Id.TV_MENU1_LIS3).Visibility = ViewStates.Visible;
					}
					else
					{
						LAY.FindViewById<TextView>(Resource.Id.TV_MENU1_LIS3).Visibility = ViewStates.Gone;
					}
				}
				return LAY;
		}
		/// <summary>
		/// Builds the row for lists not tied to a job. Consumables show the quantity label, a colon
		/// and JST_QTY. Other items show Ref with Name in brackets, so Ref A1 and Name Pump give
		/// A1(Pump).
		/// </summary>
		public BO_STOCK_ITEM IT(BO_STOCK_ITEM2 ST)
		{
			BO_STOCK_ITEM BSI = new BO_STOCK_ITEM();
				BSI.ID = ST.ID;
				BSI.JOB_ID = ST.JOB_ID;

				BSI.L1 = ST.Type;
			if (ST.JST_Consumable)
			{
				BSI.L2 = context.Resources.GetString(Resource.String.title_stockitem_list_QTY) + ":" + ST.JST_QTY;
			}
			else
			{ 
				BSI.L2= ST.Ref + "(" + ST.Name + ")";
			}
            BSI.L3 = "";

			return BSI;
		}


		/// <summary>
		/// Row text for an item on a job, chosen by Move and JobStatus. Some paths leave L2 or L3
		/// null, and GetView hides a null L3 as it does an empty one.
		/// </summary>
		public BO_STOCK_ITEM IT2(BO_STOCK_ITEM2 ST)
		{
			BO_STOCK_ITEM BSI = new BO_STOCK_ITEM();
			// L1 carries type, name and ref, then a second line: the usage label and Usage for
			// non-consumables, or the quantity for consumables.
			if (!ST.JST_Consumable)
			{
				BSI.L1 = ST.Type + " " + ST.Name + " " + ST.Ref + System.Environment.NewLine + context.Resources.GetString(Resource.String.title_stockitem_list_USAGE) + " " + ST.Usage;
			}
			else
			{
				BSI.L1 = ST.Type + " " + ST.Name + " " + ST.Ref+System.Environment.NewLine+"Quantity : "+ST.JST_QTY;
			}
			
			// Move picks the wording. Codes other than 7, 1, 6, 2, 3 and 5 leave L2 and L3 null
			// and ID and JOB_ID unset; case 7 also leaves ID and JOB_ID unset.
			switch (ST.Move)
			{
				case 7://RECALL
					{
						// Reads the stock record for this ID and parses its UsedIn JSON; the label
						// is followed by its Make, Model and Number values separated by spaces.
						BO_STOCK BSS = BO_STOCK.GetByID(ST.ID);
						JObject JS = JObject.Parse(BSS.UsedIn);
						BSI.L2 = context.Resources.GetString(Resource.String.title_joblist_address) +" " + (string)JS["Make"] + " " + (string)JS["Model"] + " " + (string)JS["Number"];
						BSI.L3 = "";
						if (ST.PickupDone)
						{
							BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_success) + " " + ST.PickupDoneDT.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm");
						}
					}
					break;
				case 1://KEEP IN VAN
					{
						BSI.ID = ST.ID;
						BSI.JOB_ID = ST.JOB_ID;
						BSI.L2 = context.Resources.GetString(Resource.String.title_VAN_STOCK_KEIN);
						BSI.L3 = "";
					}
					break;
				case 6://KEEP FOR REPAIR
					{
						BSI.ID = ST.ID;
						BSI.JOB_ID = ST.JOB_ID;
						BSI.L2 = context.Resources.GetString(Resource.String.title_VAN_STOCK_KFR);
						BSI.L3 = "";
						if (ST.PickupDone)
						{
							BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_success) + " " + ST.PickupDoneDT.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm");
						}
					}
					break;
				case 2://FROM STOCK
					// JobStatus below 4 describes the pickup; 4 or more shows the keep-in-van text
					// with the drop status instead. Both branches return at once.
					if (ST.JobStatus < 4)
					{
						BSI.ID = ST.ID;
						BSI.JOB_ID = ST.JOB_ID;
						BSI.L3 = "";
						// A positive CT_FROM_ID names the contact to collect from; otherwise the
						// generic stock pickup text is used.
						if (ST.CT_FROM_ID > 0)
						{
							BO_CONTACT BSS = BO_CONTACT.GetByID(ST.CT_FROM_ID);
							BSI.L2 = context.Resources.GetString(Resource.String.title_PICKUP) + " " + BSS.ContactName;
						}
						else
						{
							BSI.L2 = context.Resources.GetString(Resource.String.title_PICKUP_stock);
						}
						if (ST.PickupDone)
						{
							BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_success) + " " + ST.PickupDoneDT.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm");
						}
						else
						{
							BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_error);
						}
						return BSI;
					}
					else
					{
						BSI.ID = ST.ID;
						BSI.JOB_ID = ST.JOB_ID;
						BSI.L3 = "";
						BSI.L2 = context.Resources.GetString(Resource.String.title_VAN_STOCK_KIV);
						if (ST.Drop_Done)
						{
							BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_success) + " " + ST.Drop_DoneDT.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm");
						}
						else
						{
							BSI.L3 =  context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_error);
						}
						return BSI;
					}
				case 3://PICKUP
					// Below status 6 the row describes the pickup, and from 6 on the drop-off.
					// Example: JobStatus 5, PickupDone false and CT_FROM_ID 12 give L2 as the
					// pickup title and L3 as that contact's name with its postcode in brackets.
					if (ST.JobStatus < 6)
					{
						BSI.ID = ST.ID;
						BSI.JOB_ID = ST.JOB_ID;
						BSI.L3 = "";
						BSI.L2 = context.Resources.GetString(Resource.String.title_DROPOFF_has_been_created);
						if (ST.PickupDone)
						{
							BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_success) + " " + ST.PickupDoneDT.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm");
						}
						else
						{
							if (ST.CT_FROM_ID > 0)
							{

								BO_CONTACT BSS = BO_CONTACT.GetByID(ST.CT_FROM_ID);
								BSI.L2 = context.Resources.GetString(Resource.String.title_PICKUP);
								BSI.L3 = BSS.ContactName + " (" + BSS.ContactPostCode + ")";
							}
							else
							{
								BSI.L2 = context.Resources.GetString(Resource.String.title_PICKUP_stock);
								BSI.L3 = "";
							}
						}
						return BSI;
					}
					else
					{
						BSI.ID = ST.ID;
						BSI.JOB_ID = ST.JOB_ID;
						BSI.L3 = "Keep it in your van";
						// L2 names a drop-off only when CT_TO_ID is positive. A done drop replaces
						// L3 with its local time; otherwise L3 names the destination contact, or
						// is emptied when there is none.
						if (ST.CT_TO_ID > 0)
						{
							BSI.L2 = context.Resources.GetString(Resource.String.title_DROPOFF);
						}
						else
						{
							BSI.L2 = "Keep it in your van";
						}
						if (ST.Drop_Done)
						{
							BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_success) + " " + ST.Drop_DoneDT.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm");
						}
						else
						{
							if (ST.CT_TO_ID > 0)
							{

								BO_CONTACT BSS = BO_CONTACT.GetByID(ST.CT_TO_ID);
								BSI.L3 = context.Resources.GetString(Resource.String.title_DROPOFF_to) + " " + BSS.ContactName + " (" + BSS.ContactPostCode + ")";
							}
							else
							{
								BSI.L3 = "";
							}
						}
					}
					break;
				case 5://RECALL
					{
						// Statuses 4 and 5 show pickup progress, and 6 or more the drop-off. Below
						// 4 nothing is set after L1, leaving L2 and L3 null.
						if (ST.JobStatus >= 4 && ST.JobStatus < 6)
						{
							BSI.ID = ST.ID;
							BSI.JOB_ID = ST.JOB_ID;
							BSI.L3 = "";
							BSI.L2 = context.Resources.GetString(Resource.String.title_DROPOFF_has_been_created);
							if (ST.PickupDone)
							{
								BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_success) + " " + ST.PickupDoneDT.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm");
							}
							else
							{
								BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_error);
							}
						}
						else
						{
							if (ST.JobStatus >= 6)
							{
								BSI.ID = ST.ID;
								BSI.JOB_ID = ST.JOB_ID;
								BSI.L3 = "";
								if (ST.CT_TO_ID > 0)
								{
									BSI.L2 = context.Resources.GetString(Resource.String.title_DROPOFF);
								}
								else
								{
									BSI.L2 = "Keep it in your van";
								}
								if (ST.Drop_Done)
								{
									BSI.L3 = context.Resources.GetString(Resource.String.title_TIMELINE_PICKUP_success) + " " + ST.Drop_DoneDT.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm");
								}
								else
								{
									if (ST.CT_TO_ID > 0)
									{

										BO_CONTACT BSS = BO_CONTACT.GetByID(ST.CT_TO_ID);
										BSI.L3 = context.Resources.GetString(Resource.String.title_DROPOFF_to) + " " + BSS.ContactName + " (" + BSS.ContactPostCode + ")";
									}
									else
									{
										BSI.L3 = "";
									}
								}
							}
						}
					}
					break;
				default:
					break;
			}
			return BSI;
		}
		/// <summary>
		/// Casts the Tag set in GetView back to the position, looks up that item's ID, and raises
		/// the event only when something has subscribed.
		/// </summary>
		void HandleClick(object sender, EventArgs e)
		{
			if (OnCLickWorkItem != null)
			{
				OnCLickWorkItem(jobs[(int)(((Android.Views.View)sender).Tag as Java.Lang.Object)].ID, ((int)(((Android.Views.View)sender).Tag as Java.Lang.Object)));
			}
		}
		public int GetPositionForSection(int section)
		{
			return 1;
		}

		public int GetSectionForPosition(int position)
		{
			return(1);
		}

		public Java.Lang.Object[] GetSections()
		{
			return sectionsO;
		}
	}
}
