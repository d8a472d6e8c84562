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
            public static BO_Worksheet GetByID(int ID)
             { lock(MyDataBase.locker)
                { var WS = MyDataBase.me.Table<BO_Worksheet>().Where(x => x.BO_ID == ID).FirstOrDefault();
                return WS;
            } }
            public void Delete()
            { MyDataBase.DeleteItem<BO_Worksheet>(this.ID); }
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
