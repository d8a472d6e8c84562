/*
 * A local copy of server worksheets and their questions. New rows start at PHASE 0. ProcessData
 * clears the worksheet's questions and then deletes it, or inserts or updates it and rebuilds its
 * questions from the JSON array.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using ELRIZA.MVC.SQL;using ELRIZA.MVC.SQLite;namespace ELRIZA.MVC.BO{public class BO_Worksheet:IBusinessEntity{public BO_Worksheet()
            {
                PHASE = 0;
            }
            [PrimaryKey]
            [AutoIncrement]
            public int ID { get; set; }
            public int BO_ID { get; set; }
            public string Name { get; set; }
            public int PHASE { get; set; }
            public int DELETE { get; set; }
            /// <summary>
            /// Looks up by BO_ID, the server id, under the database lock; returns null if there is
            /// no match.
            /// </summary>
            public static BO_Worksheet GetByID(int ID)
             { lock(MyDataBase.locker)
                { var WS = MyDataBase.me.Table<BO_Worksheet>().Where(x => x.BO_ID == ID).FirstOrDefault();
                return WS;
            } }
            public void Delete()
            { MyDataBase.DeleteItem<BO_Worksheet>(this.ID); }
            /// <summary>
            /// One worksheet, keyed by its server id (BO_ID = OutboxObjectId), with its questions.
            /// The questions come whole and replace the old ones; a delete removes them too.
            /// </summary>
            internal static void ProcessData(BO_Inbox Message)
            {
                BO_Worksheet WS = GetByID(Message.OutboxObjectId);
                // Clearing the questions before the event type is checked means an update never
                // keeps stale questions beside the new ones.
                foreach (BO_WorksheetQuestion Q in BO_WorksheetQuestion.ListQuestionByBoID(Message.OutboxObjectId))
                    Q.Delete();
                if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
                {
                    if (WS != null) WS.Delete();
                    return;
                }
                Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
                // An update reuses the found row, so its local ID stays the same.
                if (WS == null) WS = new BO_Worksheet();
                WS.BO_ID = Message.OutboxObjectId;
                WS.Name = (string)jo["Name"];
                WS.PHASE = (int)jo["PHASE"];
                WS.Save();
                // A missing "Questions" key makes the loop throw after the worksheet is saved and
                // its old questions are gone.
                foreach (Newtonsoft.Json.Linq.JToken q in jo["Questions"])
                {
                    BO_WorksheetQuestion Q = new BO_WorksheetQuestion();
                    Q.BO_ID = (int)q["BO_ID"];
                    // Questions link to the worksheet's server id, not its local ID.
                    Q.WORKSHEET_ID = WS.BO_ID;
                    Q.QUESTION_TYPE = (int)q["QUESTION_TYPE"];
                    Q.QUESTION_MANDATORY = (bool)q["QUESTION_MANDATORY"];
                    Q.QUESTION_TEXT = (string)q["QUESTION_TEXT"];
                    Q.QUESTION_EXTRA = (string)q["QUESTION_EXTRA"];
                    // Default and next are stored as "" rather than null; text and extra can stay
                    // null.
                    Q.QUESTION_DEFAULT = (string)q["QUESTION_DEFAULT"] ?? "";
                    Q.QUESTION_NEXT = (string)q["QUESTION_NEXT"] ?? "";
                    Q.ORDER = (int)q["ORDER"];
                    Q.Save();
                }
            }
            private void Save() 
            {
                if(BO_ID==107)
                {
                    MyDataBase.SaveItem<BO_Worksheet>(this);
                    var tmp = MyDataBase.GetItem<BO_Worksheet>("BO_ID", 107);
                }

                MyDataBase.SaveItem<BO_Worksheet>(this);
            }
        }}
