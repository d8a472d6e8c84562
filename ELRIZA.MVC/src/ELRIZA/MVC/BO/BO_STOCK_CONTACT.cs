/*
 * Fetches the stock items tied to a contact from a web service and passes them to listeners of a
 * static event. SearchStock builds the request from the current device's customer ID, the current
 * user's ID and the contact ID, then attaches the static reply handler to a new WebHelper. That
 * handler parses the JSON array and raises ON_CONTACT_SEARCH_REP.
 */
using System.Collections.Generic;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.OS;


using ELRIZA.MVC.SQL;

namespace ELRIZA.MVC.BO
{
	public partial class BO_STOCK_CONTACT
	{
		public int ItemID { get; set; }
		public int StockId{ get; set; }
		public string Make { get; set; }
		public string Model { get; set; }
		public string Number { get; set; }
		public string Reference { get; set; }

		public BO_STOCK_CONTACT ()
		{
			}
	
		public static void SearchStock(int Contact,Context CT)
		{
			int ResourceID = BO_User.GetCurrent().User_ID;
			WebHelper A = new WebHelper ();

			A.OnGetDataResponse+= new WebHelper.GetDataResponse (HandleOnGetDataResponse);
			A.GetDataFromWeb (string.Format ("device.jobservice.example/s01.ashx?M=STOCKITEMCONTACT&C={0}&R={1}&contactId={2}", BO_Device.GetCurrent().CustomerID, ResourceID,Contact.ToString()), CT);
		}

		public delegate void SearchStock_REP(List<BO_STOCK_CONTACT> LI);

		private static SearchStock_REP searchStockRep;

		/// <summary>
		/// Listeners are held in a static delegate, so each one hears every later search until it
		/// is removed.
		/// </summary>
		public static event SearchStock_REP ON_CONTACT_SEARCH_REP { add { searchStockRep += value; } remove { searchStockRep -= value; } }

		/// <summary>
		/// The STOCKITEMCONTACT reply: a list of {ItemID, StockId, Make, Model, Number, Reference}.
		/// The listeners get an empty list when the search failed, since the screen waits.
		/// </summary>
		static void HandleOnGetDataResponse (string Data, Context CT)
		{
			List<BO_STOCK_CONTACT> LI = new List<BO_STOCK_CONTACT> ();
			try {
				foreach (Newtonsoft.Json.Linq.JToken S in Newtonsoft.Json.Linq.JArray.Parse (Data)) {
					LI.Add (new BO_STOCK_CONTACT () { ItemID = (int)S ["ItemID"], StockId = (int)S ["StockId"], Make = (string)S ["Make"],
						Model = (string)S ["Model"], Number = (string)S ["Number"], Reference = (string)S ["Reference"] });
				}
			} catch {
				// An item that fails to convert, or an unreadable reply, also drops the rows
				// already read, so listeners get all rows or none.
				LI.Clear ();
			}
			if (searchStockRep != null)
				searchStockRep (LI);
		}
	}

}
