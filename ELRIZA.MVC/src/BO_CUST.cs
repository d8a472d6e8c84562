/*
 * Keeps a local SQLite copy of job custom-field definitions sent by the server. ProcessData
 * applies one inbox message: it finds the row by server id, deletes it on a Delete event, and
 * otherwise overwrites its fields from the JSON payload and saves it.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;using ELRIZA.MVC.SQL;using ELRIZA.MVC.SQLite;namespace ELRIZA.MVC.BO{public class JOBCUST:IBusinessEntity{[PrimaryKey] [AutoIncrement]public int ID { get; set; }
            public int BOId { get; set; }
            public string Text { get; set; }
            public int Type { get; set; }
            public string Extra { get; set; }
            public bool Mandatory { get; set; }
            public string Default { get; set; }
            public int STID { get; set; }
            public int DELETE { get; set; }
            /// <summary>
            /// Matches on BOId, the server id, not the local ID, and returns null when no row
            /// matches; the query runs under the shared database lock.
            /// </summary>
            public static JOBCUST GetByID(int ID)
            { lock (MyDataBase.locker)return MyDataBase.me.Table<JOBCUST>().Where(i => i.BOId == ID).FirstOrDefault(); }
            public void Save() { SQL.MyDataBase.SaveItem(this); }
            /// <summary>
            /// One job custom-field definition, keyed by its server id (BOId = OutboxObjectId).
            /// </summary>
            internal static void ProcessData(BO_Inbox Message)
            {
                JOBCUST C = GetByID(Message.OutboxObjectId);
                if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
                {
                    // The delete goes through the local ID of the row that was found.
                    if (C != null) MyDataBase.DeleteItem<JOBCUST>(C.ID);
                    return;
                }
                Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
                if (C == null) C = new JOBCUST();
                C.BOId = Message.OutboxObjectId;
                C.Text = (string)jo["Text"];
                // String fields become null when their key is missing, but the int and bool casts
                // throw, so the row is not saved.
                C.Type = (int)jo["Type"];
                C.Extra = (string)jo["Extra"];
                C.Mandatory = (bool)jo["Mandatory"];
                C.Default = (string)jo["Default"];
                C.STID = (int)jo["STID"];
                C.Save();
            }
}}
