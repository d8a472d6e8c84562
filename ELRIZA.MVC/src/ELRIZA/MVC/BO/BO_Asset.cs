/*
 * Stores vehicle assets in a local SQLite table and keeps that table in step with messages from
 * the server. The lookups by server id, stored CALAMP value, registration and latest check each
 * run under the shared database lock and return the first match or null. ProcessData applies one
 * inbox message: a delete event removes the row, and any other event parses the JSON payload into
 * a new or existing row and saves it. Both GetAll overloads return every row sorted by REG, with a
 * placeholder entry first.
 */
using ELRIZA.MVC.SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ELRIZA.MVC.BO
{
    public class BO_Asset : IBusinessEntity
    {
        public BO_Asset()
        {
            // BO_ID starts at 0, so a new row has no server id until ProcessData sets one.
            BO_ID = 0;
        }

        /// <summary>
        /// This is the local row key assigned by the database, and Delete removes rows by it, while
        /// GetByID matches on BO_ID, the server's id.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public int BO_ID { get; set; }
        public string REG { get; set; }
        public string DEFECT { get; set; }
        public DateTime LASTCHECK { get; set; }
        public int MILEAGE { get; set; }
        public int LAST_MESSAGE_ID { get; set; }
        public int ASSET_TYPE { get; set; }
        public long ASSET_CALAMP_STORE { get; set; }
        public static long ASSET_CALAMP = 0;
        public static string CURREG;
        public delegate void ASSET_REP(bool OK, int AssetID);
        public static event ASSET_REP ON_ASSET_REP;

        public static BO_Asset GetByID(int ID)
        {
            lock (SQL.MyDataBase.locker)
            {
                return SQL.MyDataBase.me.Table<BO_Asset>().Where(i => i.BO_ID == ID).FirstOrDefault();
            }
        }

        public static BO_Asset GetByCalampID(long ID)
        {
            lock (SQL.MyDataBase.locker)
            {
                return SQL.MyDataBase.me.Table<BO_Asset>().Where(i => i.ASSET_CALAMP_STORE == ID).FirstOrDefault();
            }
        }

        public static BO_Asset GetLast()
        {
            lock (SQL.MyDataBase.locker)
            {
                try
                {
                    // Only rows with ASSET_TYPE 1 are considered, newest LASTCHECK first; First
                    // throws when nothing matches, and the catch turns that into null.
                    return SQL.MyDataBase.me.Table<BO_Asset>().Where(i => i.ASSET_TYPE == 1).OrderByDescending(i => i.LASTCHECK).First();
                }
                catch
                {
                    return null;
                }
            }
        }

        public static BO_Asset GetByREG(string REG)
        {
            lock (SQL.MyDataBase.locker)
            {
                return SQL.MyDataBase.me.Table<BO_Asset>().Where(i => i.REG == REG).FirstOrDefault();
            }
        }

        public static void CleanAsset()
        {
            List<BO_Asset> Assets = new List<BO_Asset>();
            lock (SQL.MyDataBase.locker)
                Assets = SQL.MyDataBase.me.Table<BO_Asset>().Where(i => i.REG== null).ToList();
            foreach (BO_Asset I in Assets)
            {
                I.Delete();
            }
        }

        public void Delete()
        {
            SQL.MyDataBase.DeleteItem<BO_Asset>(ID);
        }

        public void Save()
        {
            SQL.MyDataBase.SaveItem<BO_Asset>(this);
        }

        /// <summary>
        /// One asset, keyed by its server id (BO_ID = OutboxObjectId). LAST_MESSAGE_ID (the
        /// asset's inbox cursor) and LASTCHECK belong to the device and stay.
        /// </summary>
        internal static void ProcessData(BO_Inbox Message)
        {
            BO_Asset A = GetByID(Message.OutboxObjectId);
            // A delete event removes the local row if one exists and returns before the JSON is
            // parsed, so the payload is never read.
            if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
            {
                if (A != null)
                    A.Delete();
                return;
            }
            Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
            // An unknown server id gets a new row, which Save then stores with BO_ID already set.
            if (A == null)
                A = new BO_Asset();
            A.BO_ID = Message.OutboxObjectId;
            A.REG = (string)jo["REG"];
            A.ASSET_TYPE = (int)jo["ASSET_TYPE"];
            // A missing DEFECT becomes an empty string and a missing ASSET_CALAMP_STORE becomes 0,
            // so an update without these keys clears the old values.
            A.DEFECT = (string)jo["DEFECT"] ?? "";
            A.ASSET_CALAMP_STORE = (long?)jo["ASSET_CALAMP_STORE"] ?? 0;
            // MILEAGE is overwritten only when the key is present, so a payload without it keeps
            // the stored mileage.
            if (jo["MILEAGE"] != null)
                A.MILEAGE = (int)jo["MILEAGE"];
            A.Save();
        }

        public override string ToString()
        {
            return string.Format("{0}", REG);
        }

        public static List<BO_Asset> GetAll(string RES)
        {
            List<BO_Asset> Res = new List<BO_Asset>();
            lock (SQL.MyDataBase.locker)
                Res = SQL.MyDataBase.me.Table<BO_Asset>().OrderBy(i => i.REG).ToList();
            // A placeholder with BO_ID -99 and REG set to the caller's text goes to index 0, ahead
            // of the sorted rows; for example, rows "AB1" and "CD2" give [RES, "AB1", "CD2"].
            if (Res.Count >= 0)
            {
                BO_Asset I = new BO_Asset();
                I.BO_ID = -99;
                I.REG = RES;
                Res.Insert(0, I);
            }
            return Res;
        }

        public static List<BO_Asset> GetAll()
        {
            List<BO_Asset> Res = new List<BO_Asset>();
            lock (SQL.MyDataBase.locker)
                Res = SQL.MyDataBase.me.Table<BO_Asset>().OrderBy(i => i.REG).ToList();
            if (Res.Count >= 0)
            {
                // This works the same as the other overload but uses the fixed text "No Vehicle"
                // as the placeholder's REG.
                BO_Asset I = new BO_Asset();
                I.BO_ID = -99;
                I.REG = "No Vehicle";
                Res.Insert(0, I);
            }
            return Res;
        }


    }
}
