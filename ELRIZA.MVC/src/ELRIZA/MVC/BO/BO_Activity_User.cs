/*
 * Records a user's timed activities as local SQLite rows and queues each change for upload. Start
 * and End stamp a row with a UTC time cut to whole seconds and the current GPS fix, save it, then
 * Send copies it into a message placed in BO_Outbox. Activity ID -1 marks a shift start and -2 a
 * shift end, and the static queries read these rows for the current user to judge shift state.
 * Every table read runs under MyDataBase.locker.
 */
using System;
using ELRIZA.MVC.SQLite;
using System.Collections.Generic;
using ELRIZA.MVC.SQL;
using Android.Util;
using Newtonsoft.Json;
using System.Linq;
using ELRIZA.MVC.BO;

namespace ELRIZA.MVC.BO
{
	/// <summary>
	/// One row per started activity; it stays visible to GetAll and GetCurrent until the parent
	/// shift is closed and Done is set.
	/// </summary>
	public class BO_Activity_User : IBusinessEntity
	{
		public BO_Activity_User()
		{
		}

		[PrimaryKey, AutoIncrement]
		public int ID  { get; set; }

		/// <summary>
		/// ID of the BO_Activity_User_Main row for the shift this entry belongs to, taken from
		/// BO_Activity_User_Main.GetCurrent at start.
		/// </summary>
		public int PARENT_ID { get; set; }
	
		public int User_ID {get; set; }
        
		public int Activity_ID { get; set; }

        public string Activity_Name { get; set; }

		public DateTime Start_Date { get; set; }

		public DateTime End_Date { get; set; }

        public double? Start_Latitude { get; set; }

        public double? Start_Longitude { get; set; }

        public double? End_Latitude { get; set; }

        public double? End_Longitude { get; set; }
	
        /// <summary>
        /// Set true on every open row when BO_Activity_User_Main.End closes the shift; done rows
        /// drop out of GetAll and GetCurrent.
        /// </summary>
        public Boolean Done { get; set; }

		public void Start(int ID)
		{
			Start(ID, DateTime.Now.ToUniversalTime());
		}

		public void Start(int ID, DateTime DT)
		{
			User_ID = BO_User.GetCurrent().User_ID;
			PARENT_ID = BO_Activity_User_Main.GetCurrent(DT).ID;
			// Negative IDs are the shift markers (-1 start, -2 end) and have no BO_Activity row to
			// look up, so they get an empty name.
			if( ID >= 0 )
			{
				Activity_Name = BO_Activity.GetByID (ID).Name;
			}
			else
			{
				Activity_Name = "";
			}
			Activity_ID = ID;
			// Formatting and parsing back drops fractions of a second, so 08:15:30.742 becomes
			// 08:15:30.
			Start_Date = DateTime.Parse (DT.ToString ("yyyy-MM-dd HH:mm:ss"));
			Start_Latitude = GpsHelper.CurLatitude;
			Start_Longitude = GpsHelper.CurLongitude;

			// A new row starts with zero length; End later moves End_Date and the end position
			// forward.
			End_Date = Start_Date;
			End_Latitude = GpsHelper.CurLatitude;
			End_Longitude = GpsHelper.CurLongitude;

			Save();

			Send();
		}

		public static List<BO_Activity_User> GetAll()
		{
			List<BO_Activity_User> ListBO;
            int user = BO_User.GetCurrent().User_ID;
            lock (MyDataBase.locker)
            {
                ListBO = MyDataBase.me.Table<BO_Activity_User>().Where(i => i.User_ID == user && i.Done == false).OrderByDescending( i => i.ID).ToList();
			}
			return ListBO;
		}

		public static Boolean IsTimeSheetStart()
		{
            List<BO_Activity_User> ListBO;
            int user = BO_User.GetCurrent().User_ID;
            // Only shift starts from the last 20 hours count, done or not: a start at 03:00 UTC
            // still counts at 22:00 UTC but no longer at 23:30.
            DateTime DT = DateTime.UtcNow.AddHours(-20);

            lock (MyDataBase.locker)
            {
                ListBO = MyDataBase.me.Table<BO_Activity_User>().Where(i => i.User_ID == user && i.Activity_ID == -1 && i.Start_Date > DT).ToList();
			}
			return ListBO.Count > 0;
		}

		/// <summary>
		/// True when either marker list is empty or the latest start has no later end and is over 6
		/// hours old; false when the latest end follows the latest start or the latest start is 6
		/// hours old or less. Example: latest start 7 hours ago with the latest end before it gives
		/// true.
		/// </summary>
		public static Boolean IsTimeSheetEnd()
		{
            List<BO_Activity_User> ListBOStart = new List<BO_Activity_User>(), ListBOEnd = new List<BO_Activity_User>();
            int user = BO_User.GetCurrent().User_ID;
            lock (MyDataBase.locker)
            {
                ListBOStart = MyDataBase.me.Table<BO_Activity_User>().Where(i => i.User_ID == user && i.Activity_ID == -1).OrderByDescending(i => i.Start_Date).ToList();
                ListBOEnd = MyDataBase.me.Table<BO_Activity_User>().Where(i => i.User_ID == user && i.Activity_ID == -2).OrderByDescending(i => i.Start_Date).ToList();				
			}
			if( ListBOEnd.Count == 0 | ListBOStart.Count == 0)
			{
				return true;
			}
			else if( ListBOEnd[0].Start_Date > ListBOStart[0].Start_Date )
			{
				return false;
			}
			else if( (DateTime.UtcNow - ListBOStart[0].Start_Date).TotalHours > 6 )
			{
				return true;
			}
            return false;
        }

		/// <summary>
		/// Queues this row for upload; the message _ID is the shift ID, fetched again through
		/// BO_Activity_User_Main.GetCurrent, and all coordinates go as null when the current user
		/// has EDITTIME set.
		/// </summary>
		void Send()
		{
			BO_Activity_User_BO LocalBO = new BO_Activity_User_BO();
			LocalBO._ID = BO_Activity_User_Main.GetCurrent(Start_Date).ID;
			LocalBO._DRIVER_ID = User_ID;
			LocalBO._START_DATE = Start_Date;
			LocalBO._END_DATE = End_Date;
			LocalBO._ACTIVITY_ID = Activity_ID;
            LocalBO._ACTIVITY_NAME = Activity_Name;
			LocalBO._START_LATITUDE = (BO_User.GetCurrent().EDITTIME == true) ? null : this.Start_Latitude;
			LocalBO._START_LONGITUDE = (BO_User.GetCurrent().EDITTIME == true) ? null : this.Start_Longitude;
			LocalBO._END_LONGITUDE = (BO_User.GetCurrent().EDITTIME == true) ? null : this.End_Longitude;
			LocalBO._END_LATITUDE = (BO_User.GetCurrent().EDITTIME == true) ? null : this.End_Latitude;
			BO_Outbox OutboxBO = new BO_Outbox()
			{
				MessageType = "ACTIVITY",
				JSON = JsonConvert.SerializeObject(LocalBO)
			};
			OutboxBO.Save();
		}

		public void End()
		{
			End(DateTime.Now.ToUniversalTime());
		}

		public void End(DateTime DT)
		{
			int user = BO_User.GetCurrent().User_ID;
			End_Date = DateTime.Parse(DT.ToString("yyyy-MM-dd HH:mm:ss"));
			End_Latitude = GpsHelper.CurLatitude;
			End_Longitude = GpsHelper.CurLongitude;

			// Ending the shift also closes the latest shift start row. Its End_Date minus
			// Start_Date is the worked time that GetTotalHours adds up. If no start row exists,
			// only the end row is saved.
			if( Activity_ID == -2 )
			{
				BO_Activity_User LocalBO;
                lock (MyDataBase.locker)
                {
                    LocalBO = MyDataBase.me.Table<BO_Activity_User>().Where(i => i.User_ID == user && i.Activity_ID == -1).OrderByDescending(i => i.Start_Date).FirstOrDefault();
				}
				if( LocalBO != null )
				{
					LocalBO.End_Date = DateTime.Parse (DT.ToString ("yyyy-MM-dd HH:mm:ss"));
					LocalBO.End_Latitude = GpsHelper.CurLatitude;
					LocalBO.End_Longitude = GpsHelper.CurLongitude;
					LocalBO.Save ();
					LocalBO.Send ();
				}
			}

			Save();
			Send();
		}

        /// <summary>
        /// Newest open row by ID for the current user, or null when none exists.
        /// </summary>
        public static BO_Activity_User GetCurrent()
        {
            List<BO_Activity_User> ListBO;
            int user = BO_User.GetCurrent().User_ID;
            lock (MyDataBase.locker)
            {
                ListBO = MyDataBase.me.Table<BO_Activity_User>().Where(i => i.User_ID == user && i.Done == false).OrderByDescending(i => i.ID).ToList();
            }

            if(ListBO.Count > 0)
            {
                return ListBO[0];
            }
            return null;
        }

		public static BO_Activity_User GetByID(int ID)
		{
			BO_Activity_User LocalBO;
			lock (MyDataBase.locker)
			{
				LocalBO = MyDataBase.me.Table<BO_Activity_User> ().Where (i => i.ID == ID).FirstOrDefault ();
            }
			return LocalBO;
		}

		public void Delete()
		{
			MyDataBase.DeleteItem<BO_Activity_User> (this.ID);
		}

		public void Save()
		{
			MyDataBase.SaveItem<BO_Activity_User> (this);
		}

	}
}
