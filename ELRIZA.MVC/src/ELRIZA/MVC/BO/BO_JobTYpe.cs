/*
 * Stores job types in the local SQLite table and keeps them in step with server messages.
 * ProcessData applies an inbox message by deleting, creating or overwriting the row whose BO_ID
 * matches the message's object id. The lookups then read from that table under MyDataBase.locker.
 * GetAll, GetAllId and GetAllName return only types with Create set, sorted by LABEL, while
 * GetAllNameFull and GetAllNameFullAll include every type. The boolean flags are stored as sent
 * and are not read here.
 */
using System.Collections.Generic;
using System.Linq;

using ELRIZA.MVC.SQL;
using ELRIZA.MVC.SQLite;

namespace ELRIZA.MVC.BO
{
    public class BO_JobTYpe: IBusinessEntity
    {
        /// <summary>
        /// These are the defaults for a type built locally: every action flag is on except Silent,
        /// SheetStart and EndOnRes, and Edit is left false. ProcessData overwrites all of them from
        /// the message.
        /// </summary>
        public BO_JobTYpe()
        {
            Silent = false;
            Create = true;
            Refuse = true;
            Accept = true;
            Drive = true;
            SatNav = true;
            Start = true;
            Suspend = true;
            CancelDrive = true;
            SheetStart = false;
            EndOnRes = false;
        }

        /// <summary>
        /// This is the local row key, assigned by SQLite; the server's id lives in BO_ID, and
        /// lookups use that.
        /// </summary>
        [AutoIncrement, PrimaryKey]
        public int ID { get; set; }
        public int BO_ID { get; set; }
        public string LABEL { get; set; }
        public bool Create { get; set; }
        public bool Silent { get; set; }
        public bool Accept { get; set; }
        public bool Refuse { get; set; }
        public bool Drive { get; set; }
        public bool SatNav { get; set; }
        public bool Start { get; set; }
        public bool Suspend { get; set; }
        public bool CancelDrive { get; set; }
        public bool Edit { get; set; }
        public bool SheetStart { get; set; }
        public bool EndOnRes { get; set; }

       
        public string JobResOK { get; set; }
        public string JobResNOK { get; set; }
        public string WS { get; set; }
        public int DELETE { get; set; }

        /// <summary>
        /// Looks up by the server id BO_ID, not by the local ID key, and returns null when no row
        /// matches.
        /// </summary>
        public static BO_JobTYpe GetByID(int ID)
        {
            BO_JobTYpe blist;
            // Every table read takes the shared lock, so it cannot overlap other database access
            // done under the same lock.
            lock (MyDataBase.locker)
            {
                blist = (from i in MyDataBase.me.Table<BO_JobTYpe>() where i.BO_ID == ID select i).FirstOrDefault();
            }
            return blist;
        }
        public override string ToString()
        {
            return  string.Format("{0}", LABEL);
        }
        public static List<BO_JobTYpe> GetAll()
        {
            List<BO_JobTYpe> blist;
            lock (MyDataBase.locker)
            {
                blist = MyDataBase.me.Table<BO_JobTYpe>().Where(i => i.Create == true).OrderBy(i => i.LABEL).ToList();
            }
            return blist;
        }
        /// <summary>
        /// Uses the same filter and LABEL order as GetAllName, so position i in both lists refers
        /// to the same type.
        /// </summary>
        public static List<int> GetAllId()
        {
            List<BO_JobTYpe> blist;
            lock (MyDataBase.locker)
            {
                blist = MyDataBase.me.Table<BO_JobTYpe>().Where(i => i.Create == true).OrderBy(i => i.LABEL).ToList();
            }

            var Ids = new List<int>();
            foreach (var i in blist)
            {
                Ids.Add(i.BO_ID);
            }
            return Ids;
        }
        public static List<string> GetAllName()
        {
            List<BO_JobTYpe> blist;
            lock (MyDataBase.locker)
            {
                blist = MyDataBase.me.Table<BO_JobTYpe>().Where(i => i.Create == true).OrderBy(i => i.LABEL).ToList();
            }
           
            var Names = new List<string>();
            foreach (var i in blist)
            {
                Names.Add(i.LABEL);
            }
            return Names;
        }
        /// <summary>
        /// Unlike GetAllName, this also includes types with Create false.
        /// </summary>
        public static List<string> GetAllNameFull()
        {
            List<BO_JobTYpe> blist;
            lock (MyDataBase.locker)
            {
                blist = MyDataBase.me.Table<BO_JobTYpe>().OrderBy(i => i.LABEL).ToList();
            }

            var Names = new List<string>();
            foreach (var i in blist)
            {
                Names.Add(i.LABEL);
            }
            return Names;
        }
        public static List<BO_JobTYpe> GetAllNameFullAll()
        {
            List<BO_JobTYpe> blist;
            lock (MyDataBase.locker)
            {
                blist = MyDataBase.me.Table<BO_JobTYpe>().OrderBy(i => i.LABEL).ToList();
            }


            return blist;
        }
        /// <summary>
        /// Never returns null: with no match it returns a blank instance whose BO_ID and ID are 0
        /// and LABEL is null. With duplicate labels, the first row found wins.
        /// </summary>
        public static BO_JobTYpe GetByLabel(string LABEL)
        {
            BO_JobTYpe blist = new BO_JobTYpe();
            lock (MyDataBase.locker)
            {
                blist = MyDataBase.me.Table<BO_JobTYpe>().Where(i => i.LABEL == LABEL).OrderBy(i => i.LABEL).FirstOrDefault();
            }
            if (blist != null)
                return blist;
            return new BO_JobTYpe();
        }
        public void Save ()
        {
            MyDataBase.SaveItem<BO_JobTYpe>(this);
        }
        /// <summary>
        /// One job type, keyed by its server id (BO_ID = OutboxObjectId). Jobs name their type by
        /// LABEL.
        /// </summary>
        internal static void ProcessData(BO_Inbox Message)
        {
            BO_JobTYpe T = GetByID(Message.OutboxObjectId);
            // A delete for an id not stored locally is ignored.
            if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
            {
                if (T != null)
                    MyDataBase.DeleteItem<BO_JobTYpe>(T.ID);
                return;
            }
            Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
            // An unknown id becomes a new row; a known one is updated in place and keeps its local
            // ID.
            if (T == null)
                T = new BO_JobTYpe();
            // Setting BO_ID lets later messages for the same object find this row through GetByID.
            T.BO_ID = Message.OutboxObjectId;
            T.LABEL = (string)jo["LABEL"];
            // Unlike the string casts, the bool casts need each flag key present with a value in
            // the JSON.
            T.Create = (bool)jo["Create"];
            T.Silent = (bool)jo["Silent"];
            T.Accept = (bool)jo["Accept"];
            T.Refuse = (bool)jo["Refuse"];
            T.Drive = (bool)jo["Drive"];
            T.SatNav = (bool)jo["SatNav"];
            T.Start = (bool)jo["Start"];
            T.Suspend = (bool)jo["Suspend"];
            T.CancelDrive = (bool)jo["CancelDrive"];
            T.Edit = (bool)jo["Edit"];
            T.SheetStart = (bool)jo["SheetStart"];
            T.EndOnRes = (bool)jo["EndOnRes"];
            T.JobResOK = (string)jo["JobResOK"];
            T.JobResNOK = (string)jo["JobResNOK"];
            T.WS = (string)jo["WS"];
            T.Save();
        }
    }
}
