using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;using ELRIZA.MVC.SQL;using ELRIZA.MVC.SQLite;namespace ELRIZA.MVC.BO{public class JOBCUST:IBusinessEntity{[PrimaryKey] [AutoIncrement]public int ID { get; set; }
            public int BOId { get; set; }
            public string Text { get; set; }
            public int Type { get; set; }
            public string Extra { get; set; }
            public bool Mandatory { get; set; }
            public string Default { get; set; }
            public int STID { get; set; }
            public int DELETE { get; set; }
            public static JOBCUST GetByID(int ID)
            { lock (MyDataBase.locker)return MyDataBase.me.Table<JOBCUST>().Where(i => i.BOId == ID).FirstOrDefault(); }
            public void Save() { SQL.MyDataBase.SaveItem(this); }
}}
