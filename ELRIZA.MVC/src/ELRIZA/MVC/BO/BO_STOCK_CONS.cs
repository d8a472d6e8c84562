/*
 * Keeps stock-item custom fields in local database tables. STOCKCUST holds the field templates and
 * BO_STOCK_CONS holds catalogue rows, and both are upserted or deleted from inbox messages by
 * their server id. STOCKCUSTANSWER holds one answer per template per stock item: CreateAnswer
 * seeds these from the templates, and SendAnswer queues the unsent ones as a single outbox
 * message. VerifyAnswer asks the server for an item's current values, and HandleOnGetDataResponse
 * writes them back and then raises OnNewValue. Every table read here holds MyDataBase.locker,
 * while saves and deletes go through MyDataBase outside that lock.
 */
using System.Linq;
using ELRIZA.MVC.SQL;
using System;
using System.Collections.Generic;
using ELRIZA.MVC.SQLite;

namespace ELRIZA.MVC.BO
{
    public partial class STOCKCUSTANSWER : IBusinessEntity
    {

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        /// <summary>
        /// Server id of the template this answers; it equals STOCKCUST.BOId and is sent as _ID.
        /// </summary>
        public int BOID { get; set; }
        public int TYPE { get; set; }//0-YES/NO 1-TEXT 2-NUMBER 3-CLICK 
        /// <summary>
        /// False on a new row; set true once SendAnswer queues the row or a server value is stored,
        /// so SendAnswer then skips it.
        /// </summary>
        public bool IS_SEND { get; set; }
        public bool MANDATORY { get; set; }
        public string LABEL { get; set; }
        public string EXTRA { get; set; }
        public string DEFUALT { get; set; }
        /// <summary>
        /// For type 0 this holds "YES" or "NO" locally and is turned into "1" or "0" only when
        /// sent.
        /// </summary>
        public string ANSWER { get; set; }
        public string NOTES { get; set; }
        public DateTime DATESAVE { get; set; }
        /// <summary>
        /// The stock item's JST_ID; together with BOID it picks out one answer.
        /// </summary>
        public int STOCK_JST_ID  { get; set; }
     
        /// <summary>
        /// Verify the answer
        /// </summary>
        public static void VerifyAnswer(int ID,Android.Content.Context CT)
        {
            try 
            {
                // The request is made only when IsSerialServer is false; otherwise, or on any
                // exception while building it, nothing happens and OnNewValue is not raised.
                if (!ServerHelper.IsSerialServer)
                {
                    WebHelper Wb = new WebHelper();
                    // HandleOnGetDataResponse is subscribed before the request goes out, so it
                    // receives the reply.
                    Wb.OnGetDataResponse+=new WebHelper.GetDataResponse(HandleOnGetDataResponse);
                    // The query carries the customer id, the user id, the item id and the web user
                    // id, read from the current device and user.
                    Wb.GetDataFromWeb("device.fieldapps.example/s01.ashx?M=STOCKITEMGETFIELDS&C=" +
                                            BO_Device.GetCurrent().CustomerID + "&R=" +
                                            BO_User.GetCurrent().User_ID + "&itemId=" + ID + "&U=" +
                                             BO_User.GetCurrent().Web_User_ID,CT);
                }
            }
            catch { }
     
        }
        public delegate void NewValue();
        /// <summary>
        /// Static, so every subscriber is told of replies for any item.
        /// </summary>
        public static event NewValue OnNewValue;

        /// <summary>
        /// Matches on template id alone, so when several items hold answers to the same template it
        /// returns the first one found, or null.
        /// </summary>
        public static STOCKCUSTANSWER GetByBOID(int ID)
        {
            STOCKCUSTANSWER output;
            lock (MyDataBase.locker)
            {
                output = MyDataBase.me.Table<STOCKCUSTANSWER>().Where(i => i.BOID == ID).FirstOrDefault();
            }
            return output;
        }
        /// <summary>
        /// Looks up by the local primary key; returns null when no row has it.
        /// </summary>
        public static STOCKCUSTANSWER GetByID(int ID)
        {
            STOCKCUSTANSWER output;
            lock (MyDataBase.locker)
            {
                output = MyDataBase.me.Table<STOCKCUSTANSWER>().Where(i => i.ID == ID).FirstOrDefault();
            }
            return output;
        }
        /// <summary>
        /// Returns an empty list when the item has no answers.
        /// </summary>
        public static List<STOCKCUSTANSWER> getlist(int STID)
        {
            List<STOCKCUSTANSWER> LST;
            lock (MyDataBase.locker)
            {
                LST = MyDataBase.me.Table<STOCKCUSTANSWER>().Where(i => i.STOCK_JST_ID == STID).ToList();
            }

            return LST;
        }
        public static void SendAnswer(int ST)
        {
            List<STOCKCUSTANSWER> L;
            lock (MyDataBase.locker)
            {
                // Only rows of this item that have not been sent yet are picked.
                L = MyDataBase.me.Table<STOCKCUSTANSWER>().Where(i => i.STOCK_JST_ID == ST && i.IS_SEND == false).ToList();
            }
            List<STOCKCUSTBOANSWER> ALL = new List<STOCKCUSTBOANSWER>();
            foreach (STOCKCUSTANSWER A in L)
            {
                STOCKCUSTBOANSWER TEMP = new STOCKCUSTBOANSWER();
                TEMP._ID = A.BOID;
                // Yes/No answers are sent as "1" for any casing of "YES" and "0" for anything
                // else. A null ANSWER on a type 0 row is sent as "0".
                if (A.TYPE == 0)
                    TEMP._VALUE = (A.ANSWER ?? "").ToUpper() == "YES" ? "1" : "0";
                else
                    TEMP._VALUE = A.ANSWER;
                ALL.Add(TEMP);
                // Each row is marked sent and saved before the outbox message is written.
                A.IS_SEND = true;
                A.Save();
            }
            // Nothing is queued when the item had no unsent answers.
            if (ALL.Count > 0)
                new BO_Outbox()
                {
                    // ObjectID carries the item's JST_ID, and JSON carries the array of _ID/_VALUE
                    // pairs.
                    MessageType = eMessageType.STOCKITEMSAVEFIELDS.ToString("F"),
                    ObjectID = ST,
                    JSON = Newtonsoft.Json.JsonConvert.SerializeObject(ALL.ToArray())
                }.Save();

        }
        public static void CreateAnswer(BO_STOCK ST)
        {
            List<STOCKCUST> L;
            lock (MyDataBase.locker)
            {
                // Templates are those whose STID equals the stock's TYPE_ID, and the answers are
                // keyed to its JST_ID.
                L = MyDataBase.me.Table<STOCKCUST>().Where(i => i.STID == ST.TYPE_ID).ToList();
            }
            List<STOCKCUSTANSWER> LANSWER;
            lock (MyDataBase.locker)
            {
                LANSWER = MyDataBase.me.Table<STOCKCUSTANSWER>().Where(i => i.STOCK_JST_ID == ST.JST_ID).ToList();
            }
            // Seeding runs only while the item has no answers at all, so repeat calls add nothing,
            // and templates added after the first seeding are not picked up here.
            if (LANSWER.Count == 0 && L.Count > 0)
            {
                foreach (STOCKCUST A in L)
                {
                    new STOCKCUSTANSWER()
                    {
                        // ANSWER starts as the template default and IS_SEND stays false, so
                        // SendAnswer sends the defaults unless they are changed.
                        LABEL = A.Text,
                        DEFUALT = A.Default,
                        TYPE = A.Type,
                        MANDATORY = A.Mandatory,
                        BOID = A.BOId,
                        STOCK_JST_ID = ST.JST_ID,
                        ANSWER = A.Default,
                        NOTES = ""
                    }.Save();
                }
            }
        }

        public void Save()
        {
            MyDataBase.SaveItem(this);
        }

        /// <summary>
        /// The STOCKITEMGETFIELDS reply {ItemId, Fields:[{Id, Value}]}: the item's answers take the
        /// server's values, a yes/no field coming as "1"/"0" as SendAnswer sends it. OnNewValue is
        /// raised in every case, since the screen waits for it.
        /// </summary>
        private static void HandleOnGetDataResponse(string Data, Android.Content.Context CT)
        {
            try
            {
                Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Data);
                int ITEM = (int)jo["ItemId"];
                foreach (Newtonsoft.Json.Linq.JToken F in jo["Fields"])
                {
                    int FIELD = (int)F["Id"];
                    STOCKCUSTANSWER A;
                    lock (MyDataBase.locker)
                    {
                        // Finds this item's answer for the field by matching STOCK_JST_ID and
                        // BOID.
                        A = MyDataBase.me.Table<STOCKCUSTANSWER>().Where(i => i.STOCK_JST_ID == ITEM && i.BOID == FIELD).FirstOrDefault();
                    }
                    // A field with no local answer gets a new row built from its template; a field
                    // whose template is unknown is skipped.
                    if (A == null)
                    {
                        STOCKCUST T = STOCKCUST.GetByID(FIELD);
                        if (T == null)
                            continue;
                        A = new STOCKCUSTANSWER() { LABEL = T.Text, DEFUALT = T.Default, TYPE = T.Type, MANDATORY = T.Mandatory, BOID = FIELD, STOCK_JST_ID = ITEM, NOTES = "" };
                    }
                    A.ANSWER = (string)F["Value"];
                    // "1" becomes "YES" and any other value, including "0" or null, becomes "NO".
                    if (A.TYPE == 0)
                        A.ANSWER = A.ANSWER == "1" ? "YES" : "NO";
                    // The row now matches the server, so it is marked sent and SendAnswer does not
                    // send it back.
                    A.IS_SEND = true;
                    A.Save();
                }
            }
            catch { }
            // Reached even when parsing fails or stops partway, and fields saved before the
            // failure stay saved.
            if (OnNewValue != null)
                OnNewValue();
        }
    }
    /// <summary>
    /// The shape SendAnswer serialises: Json.NET writes these public fields under their own names,
    /// e.g. {"_ID":5,"_VALUE":"1"}.
    /// </summary>
    public class STOCKCUSTBOANSWER
    {
        public int _ID;
        public string _VALUE;
    }
    /// <summary>
    /// Template for one custom field of a stock type: STID is matched against the stock's TYPE_ID,
    /// and BOId is the server id.
    /// </summary>
    public class STOCKCUST : IBusinessEntity
    {

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public int BOId { get; set; }
        public string Text { get; set; }
        public int Type { get; set; }
        public string Extra { get; set; }
        public bool Mandatory { get; set; }
        public string Default { get; set; }
        public int STID { get; set; }
        public int DELETE { get; set; }

        /// <summary>
        /// Looks up by BOId, the server id, not by the local ID key; returns null when absent.
        /// </summary>
        public static STOCKCUST GetByID(int ID)
        {
            STOCKCUST output;
            lock (MyDataBase.locker)
            {
                output = MyDataBase.me.Table<STOCKCUST>().Where(i => i.BOId == ID).FirstOrDefault();
            }
            return output;
        }

        public void Save()
        {
            MyDataBase.SaveItem(this);
        }

        /// <summary>
        /// One stock custom-field template, keyed by its server id (BOId = OutboxObjectId).
        /// </summary>
        internal static void ProcessData(BO_Inbox Message)
        {
            STOCKCUST C = GetByID(Message.OutboxObjectId);
            // A delete removes the local row by its local ID when one exists; an id not held
            // locally is ignored.
            if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
            {
                if (C != null) MyDataBase.DeleteItem<STOCKCUST>(C.ID);
                return;
            }
            Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
            // An existing row is overwritten field by field; otherwise a new row is created and
            // saved.
            if (C == null) C = new STOCKCUST();
            C.BOId = Message.OutboxObjectId;
            C.Text = (string)jo["Text"];
            C.Type = (int)jo["Type"];
            C.Extra = (string)jo["Extra"];
            C.Mandatory = (bool)jo["Mandatory"];
            C.Default = (string)jo["Default"];
            C.STID = (int)jo["STID"];
            C.Save();
        }
    }
    public class BO_STOCK_CONS : IBusinessEntity
    {
        public BO_STOCK_CONS()
        {
           
        }
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string Category { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Number { get; set; }
        public int BoId { get; set; }

        public void Save()
        {
            MyDataBase.SaveItem(this);
        }
        /// <summary>
        /// One catalogue entry (what the Make, Model and Number pickers offer), keyed by its server
        /// id (BoId = OutboxObjectId).
        /// </summary>
        internal static void ProcessData(BO_Inbox Message)
        {
            int ID = Message.OutboxObjectId;
            BO_STOCK_CONS C;
            lock (MyDataBase.locker)
            {
                // The lookup uses BoId, the server id, and the local ID is used only for delete.
                C = MyDataBase.me.Table<BO_STOCK_CONS>().Where(i => i.BoId == ID).FirstOrDefault();
            }
            if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
            {
                if (C != null) MyDataBase.DeleteItem<BO_STOCK_CONS>(C.ID);
                return;
            }
            Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
            if (C == null) C = new BO_STOCK_CONS();
            C.BoId = ID;
            C.Category = (string)jo["Category"];
            C.Make = (string)jo["Make"];
            C.Model = (string)jo["Model"];
            C.Number = (string)jo["Number"];
            C.Save();
        }
        public static List<string> GetAllMake()
        {
            List<string> L = new List<string>();
            lock (MyDataBase.locker)
            {

                List<BO_STOCK_CONS> a = MyDataBase.me.Table<BO_STOCK_CONS>().Where(i => i.BoId > 0).ToList();
                // Grouping by Make yields one entry per distinct Make, taken from the ds built on
                // each group's key.
                foreach (ds<string> D in MyDataBase.me.Table<BO_STOCK_CONS>().GroupBy(i => i.Make).Select(d => new ds<string>(d.Key)).ToList())
                {
                    var i = D.Group;
                    L.Add(i);
                }
            }
            return L;
        }
        /// <summary>
        /// A list of these rows shows only their Number.
        /// </summary>
        public override string ToString()
        {
            return Number;
        }


        public static List<string> GetAllMakeModel(string Make)
        {
            List<string> L = new List<string>();
            lock (MyDataBase.locker)
            {
                // Narrows to one Make before grouping, giving one entry per distinct Model of that
                // Make.
                foreach (ds<string> D in MyDataBase.me.Table<BO_STOCK_CONS>().Where(i => i.Make == Make).GroupBy(i => i.Model).Select(d => new ds<string>(d.Key)).ToList())
                {
                    var i = D.Group;
                    L.Add(i);
                }
            }
            return L;
        }
        public static List<BO_STOCK_CONS> GetAllMakeModelNumber(string Model)
        {
            List<BO_STOCK_CONS> L = new List<BO_STOCK_CONS>();
            lock (MyDataBase.locker)
            {
                // Matches on Model alone, so rows with the same Model under different Makes are
                // all returned.
                L = MyDataBase.me.Table<BO_STOCK_CONS>().Where(i => i.Model == Model).ToList();
            }
            return L;
        }

        
    }
}
