/*
 * Keeps contacts in a local SQLite table and fills them from JSON sent by a web service.
 * NewContact builds a row from a job's stock item, saves it, then writes its local ID back to that
 * stock item as CT_FROM_ID or CT_TO_ID. GetDetails fetches one contact by ContactId; its reply
 * handler merges the data onto the same instance, reusing the local row and use count of a stored
 * contact with that ContactId, saves it and raises the instance event. SearchContact fetches a
 * list whose static handler builds unsaved contacts and raises a static event. Every query holds
 * MyDataBase.locker while it reads the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using Android.Content;
using Android.Widget;
using ELRIZA.MVC.SQL;

namespace ELRIZA.MVC.BO
{
	public partial class BO_CONTACT : IBusinessEntity
	{

		public BO_CONTACT ()
		{
		}

		/// <summary>
		/// Local key given by SQLite on insert; it is separate from ContactId, which is the id
		/// carried in the service's JSON.
		/// </summary>
		[SQLite.PrimaryKey]
		[SQLite.AutoIncrement] 
		public int ID { get; set; }

		public int JOB_ID { get; set; }
		public int STOCK_ID { get; set; }
		/// <summary>
		/// In NewContact, 1 links the contact as the stock's CT_FROM_ID and 2 as its CT_TO_ID; any
		/// other value is saved but links nothing.
		/// </summary>
		public int TYPE { get; set; }

		public int 			ContactId { get; set; }
		public string 		ContactName { get; set; }
		public string 		ContactStreet { get; set; }
		public string 		ContactPostCode { get; set; }
		public string 		ContactTown { get; set; }
		public string 		ContactCountry { get; set; }
		public Double?		ContactCenter_Latitude { get; set; }
		public Double?		ContactCenter_Longitude { get; set; }
		public string 		ContactPerson { get; set; }
		public string 		ContactPhone { get; set; }
		public string 		ContactEmail { get; set; }
		public string 		ContactExtr { get; set; }
		/// <summary>
		/// Raised by one on each successful detail fetch; rows made by NewContact keep 0 and so
		/// never appear in GetForJobCreation.
		/// </summary>
		public int 			ContactUsed { get; set; }

		/// <summary>
		/// Text fields fall back to "", but ContactId and ContactCenter.Latitude/Longitude are cast
		/// with no fallback, so CT must carry them.
		/// </summary>
		public static void  NewContact( JToken CT, int CType, BO_STOCK ST )
		{
			BO_CONTACT nCT 			= new BO_CONTACT();
			nCT.JOB_ID 				= ST.JOB_ID;
			nCT.STOCK_ID 			= ST.ID;
			nCT.TYPE 				= CType;

			nCT.ContactId 			= (int)CT["ContactId"];
			nCT.ContactName 		= CT["ContactName"] 		!= null ? (string)CT["ContactName"] : "";
			nCT.ContactStreet 		= CT["ContactStreet"] 		!= null ? (string)CT["ContactStreet"] : "";
			nCT.ContactPostCode 	= CT["ContactPostCode"] 	!= null ? (string)CT["ContactPostCode"] : "";
			nCT.ContactTown 		= CT["ContactTown"] 		!= null ? (string)CT["ContactTown"] : "";
			nCT.ContactCountry 		= CT["ContactCountry"] 		!= null ? (string)CT["ContactCountry"] : "";
			nCT.ContactPerson 		= CT["ContactPerson"] 		!= null ? (string)CT["ContactPerson"] : "";
			nCT.ContactPhone 		= CT["ContactPhone"] 		!= null ? (string)CT["ContactPhone"] : "";
			nCT.ContactEmail 		= CT["ContactEmail"] 		!= null ? (string)CT["ContactEmail"] : "";
			// The JSON key is ContactExtra while the property is ContactExtr.
			nCT.ContactExtr 		= CT["ContactExtra"] 		!= null ? (string)CT["ContactExtra"] : "";
			nCT.ContactCenter_Latitude 	= (double)CT["ContactCenter"]["Latitude"];
			nCT.ContactCenter_Longitude = (double)CT["ContactCenter"]["Longitude"];
						
			// The contact is saved before nCT.ID is copied onto the stock, so the stock is given
			// the ID read after the insert.
			nCT.Save();

			if( CType == 1 ) {
				ST.CT_FROM_ID 		= nCT.ID;
				ST.Save();
			}
			if( CType == 2 ) {
				ST.CT_TO_ID 		= nCT.ID;
				ST.Save();
			}
		}

		/// <summary>
		/// Stores through the same MyDataBase.SaveItem call as Save.
		/// </summary>
		public void SaveBis() {
			MyDataBase.SaveItem<BO_CONTACT> (this);
		}

		public void Save()
		{
			MyDataBase.SaveItem<BO_CONTACT> (this);
		}
		/// <summary>
		/// Looks up by local ID; returns null when no row matches.
		/// </summary>
		public static BO_CONTACT 	GetByID( int ID )
		{
			lock (MyDataBase.locker) {
				return MyDataBase.me.Table<BO_CONTACT>()
					.Where( i => i.ID == ID ).FirstOrDefault();
			}
		}
		/// <summary>
		/// Matches the service's ContactId, not the local ID; if several rows share it, the first
		/// found is returned.
		/// </summary>
		public static BO_CONTACT 	GetByBOID( int ID )
		{
			lock (MyDataBase.locker) {
				return MyDataBase.me.Table<BO_CONTACT>()
					.Where( i => i.ContactId == ID ).FirstOrDefault();
			}
		}
		/// <summary>
		/// Returns only the first contact of the given job and type; GetForJobList returns all of
		/// them.
		/// </summary>
		public static BO_CONTACT 	GetForJob( int JOBIB, int CTYPE ) 	
		{
			lock (MyDataBase.locker) {
				return MyDataBase.me.Table<BO_CONTACT>()
					.Where( i => i.JOB_ID == JOBIB && i.TYPE == CTYPE ).FirstOrDefault();
			}
		}

		/// <summary>
		/// Only contacts fetched in detail at least once, most used first: use counts 3, 0 and 5
		/// give the contacts with 5 then 3.
		/// </summary>
		public static List<BO_CONTACT> GetForJobCreation() {
			lock (MyDataBase.locker) {
				return MyDataBase.me.Table<BO_CONTACT>()
					.Where (i => i.ContactUsed > 0)
					.OrderByDescending(x => x.ContactUsed).ToList();
			}
		}

		public static List<BO_CONTACT> 	GetForJobList( int JOBIB, int CTYPE ) 	
		{
			lock (MyDataBase.locker) {
				return MyDataBase.me.Table<BO_CONTACT>()
					.Where( i => i.JOB_ID == JOBIB && i.TYPE == CTYPE ).ToList();
			}
		}

		/// <summary>
		/// Sends a CONTACTDETAIL request for this.ContactId; the reply comes back to
		/// HandleOnGetDataResponse1 on this same instance, and the merged contact reaches listeners
		/// of ON_CONTACT_SEARCH_REP2.
		/// </summary>
		public void 	GetDetails( Android.Content.Context CT ) {

			int UID =  BO_User.GetCurrent ().User_ID;
			WebHelper _wh 				= new WebHelper ();

			_wh.OnGetDataResponse += HandleOnGetDataResponse1;
			_wh.GetDataFromWeb (
				string.Format("device.service.example/s01.ashx?M={0}&C={1}&U={2}&R={3}&contactId={4}",
					"CONTACTDETAIL", 
					BO_Device.GetCurrent().CustomerID, 
					BO_User.GetCurrent().Web_User_ID,
					UID, 
					this.ContactId
				), CT) ;


		}

		public delegate void CONTACT_SEARCH_REP2 (BO_CONTACT CT);
		public event 	CONTACT_SEARCH_REP2 ON_CONTACT_SEARCH_REP2;


		void HandleOnGetDataResponse1 (string Data, Context CT1)
		{
			// An "ERROR" reply changes nothing and raises no event.
			if (Data != "ERROR") {
				
				JObject result 			= JObject.Parse( Data );
				var existing			= GetByBOID( (int)result["ContactId"] );

				// Taking the stored row's ID makes the later Save write against that row's key
				// instead of a fresh one.
				if (existing != null) {
					this.ID 			= existing.ID;
				}
				
				this.ContactId 			= (int)result["ContactId"];
				this.ContactName 		= result["ContactName"] 		!= null ? (string)result["ContactName"] : "";
				this.ContactStreet 		= result["ContactStreet"] 		!= null ? (string)result["ContactStreet"] : "";
				this.ContactPostCode 	= result["ContactPostCode"] 	!= null ? (string)result["ContactPostCode"] : "";
				this.ContactTown 		= result["ContactTown"] 		!= null ? (string)result["ContactTown"] : "";
				this.ContactCountry 	= result["ContactCountry"] 		!= null ? (string)result["ContactCountry"] : "";
				this.ContactPerson 		= result["ContactPerson"] 		!= null ? (string)result["ContactPerson"] : "";
				this.ContactPhone 		= result["ContactPhone"] 		!= null ? (string)result["ContactPhone"] : "";
				this.ContactEmail 		= result["ContactEmail"] 		!= null ? (string)result["ContactEmail"] : "";
				this.ContactExtr 		= result["ContactExtra"] 		!= null ? (string)result["ContactExtra"] : "";
				this.ContactCenter_Latitude 	= (double)result["ContactCenter"]["Latitude"];
				this.ContactCenter_Longitude 	= (double)result["ContactCenter"]["Longitude"];
				
				// A stored count of 2 becomes 3; a contact not stored yet starts at 1.
				if (existing != null) {
					this.ContactUsed 	= existing.ContactUsed + 1;
				} else {
					this.ContactUsed 	= 1;
				}

				this.Save();

				ON_CONTACT_SEARCH_REP2 (this);
			}
		}


		/// <summary>
		/// Sends a CONTACTLIST request with the search text Add; results go to the static
		/// ON_CONTACT_SEARCH_REP, so every listener receives every search's reply.
		/// </summary>
		public static void 	SearchContact( string Add, Android.Content.Context CT ) {

			int UID =  BO_User.GetCurrent ().User_ID;
			WebHelper _wh 				= new WebHelper ();

			_wh.OnGetDataResponse += HandleOnGetDataResponse;
			_wh.GetDataFromWeb (
				string.Format("device.service.example/s01.ashx?M={0}&C={1}&U={2}&R={3}&search={4}",
					"CONTACTLIST", 
					BO_Device.GetCurrent().CustomerID, 
					BO_User.GetCurrent().Web_User_ID,
					UID, 
					Add
				), CT) ;

		}

		public delegate void CONTACT_SEARCH_REP (List<BO_CONTACT> LI);
		public static event CONTACT_SEARCH_REP ON_CONTACT_SEARCH_REP;

		/// <summary>
		/// The CONTACTLIST reply: a list of contacts in the CONTACTDETAIL shape. A contact stored
		/// already keeps its local ID and use count; nothing is saved here. The listeners get an
		/// empty list when the search failed, since the screen waits for the answer.
		/// </summary>
		static void HandleOnGetDataResponse (string Data, Context CT)
		{
			List<BO_CONTACT> LI = new List<BO_CONTACT> ();
			try {
				// A reply of "ERROR" is not a JSON array, so JArray.Parse throws and the catch
				// below handles it.
				foreach (JToken result in JArray.Parse (Data)) {
					BO_CONTACT C 			= new BO_CONTACT ();
					var existing			= GetByBOID ((int)result ["ContactId"]);
					if (existing != null) {
						C.ID 				= existing.ID;
						C.ContactUsed 		= existing.ContactUsed;
					}
					C.ContactId 			= (int)result["ContactId"];
					C.ContactName 			= result["ContactName"] 		!= null ? (string)result["ContactName"] : "";
					C.ContactStreet 		= result["ContactStreet"] 		!= null ? (string)result["ContactStreet"] : "";
					C.ContactPostCode 		= result["ContactPostCode"] 	!= null ? (string)result["ContactPostCode"] : "";
					C.ContactTown 			= result["ContactTown"] 		!= null ? (string)result["ContactTown"] : "";
					C.ContactCountry 		= result["ContactCountry"] 		!= null ? (string)result["ContactCountry"] : "";
					C.ContactPerson 		= result["ContactPerson"] 		!= null ? (string)result["ContactPerson"] : "";
					C.ContactPhone 			= result["ContactPhone"] 		!= null ? (string)result["ContactPhone"] : "";
					C.ContactEmail 			= result["ContactEmail"] 		!= null ? (string)result["ContactEmail"] : "";
					C.ContactExtr 			= result["ContactExtra"] 		!= null ? (string)result["ContactExtra"] : "";
					C.ContactCenter_Latitude 	= (double)result["ContactCenter"]["Latitude"];
					C.ContactCenter_Longitude 	= (double)result["ContactCenter"]["Longitude"];
					LI.Add (C);
				}
			} catch {
				// A failure partway through drops the contacts already built, so listeners never
				// see a partial list.
				LI.Clear ();
			}
			if (ON_CONTACT_SEARCH_REP != null)
				ON_CONTACT_SEARCH_REP (LI);
		}

		/// <summary>
		/// Deletes by the local ID, so a contact that was never saved has no row to remove.
		/// </summary>
		public void 			Delete() {
			MyDataBase.DeleteItem<BO_CONTACT> (this.ID);
		}

	}
}
