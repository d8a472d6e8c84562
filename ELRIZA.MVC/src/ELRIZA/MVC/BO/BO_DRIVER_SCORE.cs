/*
 * Fetches the driver's score summary for a number of days from the server, keeps the last usable
 * reply in a local BO_Score row, and turns its JSON into display items for ON_DRIVER_SCORE_REP
 * subscribers. GetData stores the period in the shared NBDAYS and starts DataRep2. The web
 * callback loads the kept row into the shared SC and then hands the reply to DataRep. DataRep
 * either saves and parses the reply, or, when the reply is unusable, passes SC's saved JSON back
 * through itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ELRIZA.MVC.BO
{
    public partial class BO_DRIVER_SCORE
    {
        /// <summary>
        /// Day count shared by GetData, the request URL in DataRep2, the BO_Score lookup and a new
        /// row in DataRep; it is set before each request.
        /// </summary>
        static int NBDAYS;
        /// <summary>
        /// Kept score row for the current device and NBDAYS. DataRep updates it in place when it is
        /// set and inserts a new row when it is not.
        /// </summary>
        static BO_Score SC = null;
        public delegate void DRIVER_SCORE_REP(List<BO_DRIVER_SCORE_ITEM> Data);
        /// <summary>
        /// Static event, so handlers stay attached across requests; the list they receive may be
        /// empty.
        /// </summary>
        static public event DRIVER_SCORE_REP ON_DRIVER_SCORE_REP = null;


        /// <summary>
        /// Does nothing, and raises no event, when ServerHelper.IsSerialServer is true.
        /// </summary>
        public static void GetData(int NBDAY, Android.Content.Context CT)
        {
            
            NBDAYS = NBDAY;
          
            if (ServerHelper.IsSerialServer == false)
            {
                int user = BO_User.GetCurrent().User_ID;
                DataRep2("",CT);
            }
        }
        /// <summary>
        /// Asks the server for the driver's score over NBDAYS days (M=DRIVERSCORE). The reply goes
        /// to DataRep with SC set to the score kept for this device and period, so a reply with a
        /// score is kept there and any other reply (no network, "Error", {}) shows the kept one.
        /// ON_DRIVER_SCORE_REP is raised once either way.
        /// </summary>
        static public void DataRep2(string Data, Android.Content.Context CT)
        {
            WebHelper w = new WebHelper();
            w.OnGetDataResponse += (Rep, C) =>
            {
                // Reloaded on each reply, before DataRep runs, because DataRep chooses between
                // update, insert and replay from it.
                SC = BO_Score.GetByID(BO_Device.GetCurrent().DeviceID, NBDAYS);
                DataRep(Rep, C);
            };
            w.GetDataFromWeb(string.Format("device.example/s01.ashx?M=DRIVERSCORE&C={0}&D={1}&R={2}&days={3}", BO_Device.GetCurrent().CustomerID, BO_Device.GetCurrent().DeviceID, BO_User.GetCurrent().User_ID, NBDAYS), CT);
        }
        public static double score30 = 0;
        public static List<double> SCOREWEEK;
        static public void  DataRep(string Data,Android.Content.Context CT)
        {
        	List<BO_DRIVER_SCORE_ITEM> ITEM = new List<BO_DRIVER_SCORE_ITEM>();

			try
			{
		        // These three strings count as no data. When SC holds an earlier reply, the else
		        // branch calls DataRep again with that JSON, which passes this test, saves it
		        // again unchanged and builds the items from it.
		        if (Data != "{}" && Data != "Error" && Data != "[]")
		        {
		        	if(SC!= null)
		        	{
		        		SC.JSON = Data;
		        		SC.Save();
		        	}
		        	else
		        	{
		        		BO_Score DC = new BO_Score();
		            	DC.NBDAYS = NBDAYS;
		            	DC.ASSETID = BO_Device.GetCurrent().DeviceID;
		            	DC.DATE = System.DateTime.Now;
		            	DC.JSON = Data;
		        		DC.Save();
		        	}
		            // The reply is saved before it is parsed, so text that is not JSON is still
		            // stored; Parse then throws into the outer catch and no event is raised.
		            JObject DA = JObject.Parse(Data);
		            object status = DA["Status"];
		            // A reply that carries Status yields no items, but the event below still fires
		            // with the empty list.
		            if (status == null)
		            {
		            //Unmarshal
		            try
		            { 
		                // Each value is formatted with one decimal, e.g. 8.46 gives "8.5". A
		                // missing or non-numeric key throws, and the catch adds a fixed fallback
		                // instead, so main score through cornering each add exactly one item.
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.main_score,((double)DA["Score"]).ToString("N1")));
		            }
		            catch
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.main_score,"10"));
		            }
		            try
		            {
		                // Shown as rank over group size, e.g. Rank 3 and GroupCount 12 give
		                // "3/12".
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.group_rank,(int)DA["Rank"] + "/" + (int)DA["GroupCount"]));
		            }
		            catch
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.group_rank,"1"));
		            }
		            try
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.group_average,((double)DA["GroupAvg"]).ToString("N1")));
		            }
		            catch
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.group_average,"10"));
		            }
		            try
		            {
                        ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.overspeed,((double)DA["Speed"]).ToString("N1")));
		            }
		            catch
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.overspeed,"10"));
		            }
		            try
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.iddling,((double)DA["Idling"]).ToString("N1")));
		            }
		            catch
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.iddling,"10"));
		            }
		            try
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.braking,((double)DA["Braking"]).ToString("N1")));
		            }
		            catch
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.braking,"10"));
		            }
		            try
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.accel,((double)DA["Accel"]).ToString("N1")));
		            }
		            catch
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.accel,"10"));
		            }
		            try
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.cornering,((double)DA["Cornering"]).ToString("N1")));
		            }
		            catch
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.cornering,"10"));
		            }

		            string DI;
		            try
		            {
		                // The user's Distance setting picks the Miles or Kilometer value and is
		                // appended as the unit, e.g. 12.34 with "km" gives "12.3km".
		                DI = BO_User.GetCurrent().Distance == "mi"
		                    ? ((double)DA["Distance"]["Miles"]).ToString("N1") 
		                    : ((double)DA["Distance"]["Kilometer"]).ToString("N1");
		                DI = DI + BO_User.GetCurrent().Distance;
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.distance,DI));
		            }
		            catch
		            {
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.distance, BO_User.GetCurrent().Distance == "mi" ? (0).ToString("N1")   : (0).ToString("N1")));
		            }
		            try
		            {
		                // RPM has no fallback, so no item is added when it is missing.
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.RPM, ((double)DA["RPM"]).ToString("N1")));
		            }
		            catch
		            {

		            }

		            string FU, FU2;
		            try
		            {
		                // Both fuel items are added together, or neither if a needed value is
		                // missing. "mi" users get UK gallons and UK mpg, others litres and litres
		                // per 100 km.
		                FU = BO_User.GetCurrent().Distance == "mi"
		                    ? ((double)DA["Fuel"]["GallonUk"]).ToString("N1") + "G"
		                    : ((double)DA["Fuel"]["Litre"]).ToString("N1") + "L";
		                FU2 = BO_User.GetCurrent().Distance == "mi"
		                    ? ((double)DA["Fuel"]["MpgUk"]).ToString("N1") + "Mpg"
		                    : ((double)DA["Fuel"]["Litre100Km"]).ToString("N1") + "L\\100Kms";
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.fuel_used,FU));
		                ITEM.Add(new BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE.fuel_comsumption,FU2));

		            }
		            catch
		            {
		            }
		            }

		            // Sits outside the Status check, so every reply that parses notifies
		            // subscribers once.
		            if (ON_DRIVER_SCORE_REP != null)
		                ON_DRIVER_SCORE_REP(ITEM); //Envoi d'événemment
		        }
		        else
		        {
		        	//if load data error load from database

		            if(SC != null)
		            {
		            	DataRep(SC.JSON,CT);
		            
		            }
		            else if (ON_DRIVER_SCORE_REP != null)
		                    ON_DRIVER_SCORE_REP(ITEM); //Envoi d'événemment

		        }
			}
			catch
			{}

        }
    }
    /// <summary>
    /// One line of the score display: a metric type and its ready-formatted text.
    /// </summary>
    public class BO_DRIVER_SCORE_ITEM
    {

        public BO_DRIVER_SCORE_ITEM(BO_DRIVER_SCORE_ITEM_TYPE ty,string text)
        {
            this.ITTYPE = ty;
            this.ITTEXT = text;
        }
        public BO_DRIVER_SCORE_ITEM_TYPE ITTYPE { get; set; }
        public string ITTEXT { get; set; }
    }
}
