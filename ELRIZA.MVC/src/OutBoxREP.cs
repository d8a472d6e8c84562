/*
 * A log table of server replies. BO_Outbox.ProcessData adds one row for each answered send,
 * holding its URL, the reply text and the JSON that was sent.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using ELRIZA.MVC.SQL;using ELRIZA.MVC.SQLite;namespace ELRIZA.MVC.BO{public class BO_OutboxREP:IBusinessEntity{[ELRIZA.MVC.SQLite.AutoIncrement] [ELRIZA.MVC.SQLite.PrimaryKey] public int ID { get; set; }
            public DateTime CreateDate { get; set; }
            public string URL { get; set; }
            public string REP { get; set; }
            public string JSON { get; set; }
            public void Save() { lock(ELRIZA.MVC.SQL.MyDataBase.locker) ELRIZA.MVC.SQL.MyDataBase.SaveItem(this); }
            /// <summary>
            /// Empties the whole log under the database lock.
            /// </summary>
            public static void DeleteAll() { lock(ELRIZA.MVC.SQL.MyDataBase.locker) ELRIZA.MVC.SQL.MyDataBase.DeleteAllItem<BO_OutboxREP>(); }
        }}
