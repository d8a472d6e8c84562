/*
 * Keeps a shift header row per user that activity rows point to through PARENT_ID. GetCurrent
 * fetches or creates it, GetTotalHours sums the open shift-start rows into an hours:minutes
 * string, and End marks the shift's activity rows done, queues an "ACTIVITYEND" message in
 * BO_Outbox and deletes the header so the next GetCurrent starts a new one.
 */
using System;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;
using ELRIZA.MVC.BO;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace ELRIZA.MVC.BO
{
    public class BO_Activity_User_Main : IBusinessEntity
    {
        public BO_Activity_User_Main()
        {
        }

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

		public int User_ID {get; set; }

		public DateTime StartDate { get; set; }

		public DateTime EndDate { get; set; }

        public string Notes { get; set; }

        public string Sign { get; set; }

        public string SignBO { get; set; }

		/// <summary>
		/// Takes the first stored row for the current user, or builds one starting at DT with empty
		/// Notes and signatures; either way it is saved, so each call writes to the database and
		/// the first call inserts.
		/// </summary>
		public static BO_Activity_User_Main GetCurrent(DateTime DT)
		{
            BO_Activity_User_Main LocalBO;

			List<BO_Activity_User_Main> ListBO;
            int user = BO_User.GetCurrent().User_ID;
            lock (MyDataBase.locker)
            {
                ListBO = MyDataBase.me.Table<BO_Activity_User_Main>().Where(i => i.User_ID == user).ToList();
			}

			if( ListBO.Count > 0 ){
                LocalBO = ListBO[0];
			}
			else
			{
                LocalBO = new BO_Activity_User_Main();
                LocalBO.User_ID = user;
				LocalBO.StartDate = DT;
                LocalBO.Notes = "";
                LocalBO.Sign = "";
                LocalBO.SignBO = "";
			}
            LocalBO.Save();

			return LocalBO;
		}

		public static string GetTotalHours()
		{
			string DisplayTime = "";
			List<BO_Activity_User> ListABO = BO_Activity_User.GetAll();
			double TotalTime = 0;
			// Only -1 rows count, and each adds zero hours until a shift end sets its End_Date.
			foreach (BO_Activity_User ABO in ListABO) {
				if (ABO.Activity_ID == -1) {
					TotalTime += (ABO.End_Date - ABO.Start_Date).TotalHours;
				}
			}
			// Hours and minutes are floored and padded to two digits: 2.5 gives "02:30", 12.26
			// gives "12:15".
			int wholeHours = (int)Math.Floor (TotalTime);
			int wholeMinutes = (int)Math.Floor (((TotalTime - wholeHours) * 60));
			if (wholeHours > 9)
				DisplayTime = wholeHours.ToString() + ":";
			else
				DisplayTime = "0" + wholeHours.ToString() + ":";
			if (wholeMinutes > 9)
				DisplayTime += wholeMinutes.ToString();
			else
				DisplayTime += "0" + wholeMinutes.ToString() ;
			return DisplayTime;
		}

        public void End(string NOTES, string SIGN)
        {
            List<BO_Activity_User> ListBO = BO_Activity_User.GetAll();
			// Once done, these rows leave GetAll, so GetTotalHours and BO_Activity_User.GetCurrent
			// no longer see this shift's entries.
			foreach( BO_Activity_User BO in ListBO )
			{
				BO.Done = true;
				BO.Save();
			}
			this.EndDate = DateTime.Now.ToUniversalTime();
			BO_Activity_User_Main_BO LocalBO = new BO_Activity_User_Main_BO();
			LocalBO._ID = ID;
			LocalBO._DRIVER_ID = User_ID;
			LocalBO._START_DATE = StartDate;
			LocalBO._END_DATE = DateTime.Now.ToUniversalTime();
			LocalBO._NOTES = NOTES;
			LocalBO._SIGN = SIGN;
			BO_Outbox OutboxBO = new BO_Outbox()
			{
				MessageType = "ACTIVITYEND",
				JSON = JsonConvert.SerializeObject(LocalBO)
			};
			OutboxBO.Save();
			// With the header gone, the next GetCurrent creates a fresh one for the next shift.
			this.Delete();	
        }

        public void Delete()
        {
            MyDataBase.DeleteItem<BO_Activity_User_Main>(this.ID);
        }

        public void Save()
        {
            MyDataBase.SaveItem<BO_Activity_User_Main>(this);
        }

    }
}
