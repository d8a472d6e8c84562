/*
 * Manages the current user's open expense report and its items, queuing each change as an outbox
 * message for the server. GetCurrent returns the user's stored header, or creates one and queues
 * an EXPENSEHEADER message with the empty end date. Each new item calls GetCurrent from its
 * constructor, so creating an item also opens a report if none exists. Saving an item queues an
 * EXPENSEITEM message that carries the header's IDGUID. End queues the closing header and then
 * removes the items, their picture files and the header, so the next GetCurrent starts a report
 * with a new GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQL;
using System.IO;
using Newtonsoft.Json;

namespace ELRIZA.MVC.BO
{
    public class BO_Expense_Main : IBusinessEntity
    {
        public BO_Expense_Main()
        {
        }
        [ELRIZA.MVC.SQLite.PrimaryKey]
        [ELRIZA.MVC.SQLite.AutoIncrement]
        public int ID { get; set; }
        public int User_ID { get; set; }
        /// <summary>
        /// Report GUID, sent as _IDGUID on the header message and on every item message so the
        /// server can link them.
        /// </summary>
        public string IDGUID{get;set;}
        public DateTime Start_date { get; set; }
        public DateTime End_Date { get; set; }
        public string POD { get; set; }

        public static BO_Expense_Main GetCurrent()
        {
            BO_Expense_Main ExpenseM;
            
            List<BO_Expense_Main> All = null;
            lock (ELRIZA.MVC.SQL.MyDataBase.locker)
            {

                All = (from i in ELRIZA.MVC.SQL.MyDataBase.me.Table<BO_Expense_Main>() where i.User_ID == BO_User.GetCurrent().User_ID select i).ToList();
            }
            // When the user has several rows, the first one returned is used; when there are none,
            // a new header is built.
            if(All.Count > 0 )
            {
                ExpenseM = All[0];
            }
            else
            {
                ExpenseM = new BO_Expense_Main();
                ExpenseM.User_ID = BO_User.GetCurrent().User_ID;
                ExpenseM.Start_date = DateTime.Now.ToUniversalTime();
                ExpenseM.End_Date = new DateTime(1,1,1); //hodnota znamená, že to až doposud nebylo ukončeno
                ExpenseM.IDGUID=Guid.NewGuid().ToString();
                ExpenseM.POD="";
                // The opening message carries the new header's values, so the server learns of the
                // report before any item refers to it.
                BO_Expense_Main_BO SEXPHRD= new BO_Expense_Main_BO();
                SEXPHRD._START_DATE=ExpenseM.Start_date;
                SEXPHRD._IDGUID=ExpenseM.IDGUID;
                SEXPHRD._END_DATE=ExpenseM.End_Date;
                SEXPHRD._POD = ExpenseM.POD;
                SEXPHRD._USER_BO_ID = ExpenseM.User_ID;
                BO_Outbox smes = new BO_Outbox();
                smes.MessageType="EXPENSEHEADER";
                smes.JSON= JsonConvert.SerializeObject(SEXPHRD);
                smes.Save();
            }
            // Runs on every call, so an existing row is also written back unchanged.
            ExpenseM.Save();

            return ExpenseM;
        }
        public void End(string NEWPOD)
        {

            //Create result header 
            BO_Expense_Main_BO EXPHRD = new BO_Expense_Main_BO();
            EXPHRD._START_DATE=this.Start_date;
            EXPHRD._IDGUID=this.IDGUID;
            // The end time is taken now in UTC and sent with NEWPOD; the stored header is not
            // updated before it is deleted.
            EXPHRD._END_DATE=DateTime.Now.ToUniversalTime();
            EXPHRD._POD = NEWPOD;
            EXPHRD._USER_BO_ID = this.User_ID;
            BO_Outbox sme = new BO_Outbox();
            sme.MessageType="EXPENSEHEADER";
            sme.JSON= JsonConvert.SerializeObject(EXPHRD);
            sme.Save();

            // GetAll selects by the current user, not by MAIN_ID, so every stored item of that
            // user is removed.
            List<BO_Expense_Item> ALL = BO_Expense_Item.GetAll();
           
            foreach (BO_Expense_Item EXPITEM in ALL)
            {
                //Vymaž soubory obrázků uložených v albu

                if (EXPITEM.PICTUREFILE != null)
                {
                    // Only the file named by PICTUREFILE is deleted, and a path that no longer
                    // exists is skipped.
                    if (System.IO.File.Exists(EXPITEM.PICTUREFILE) == true)
                    {
                        System.IO.File.Delete(EXPITEM.PICTUREFILE);
                    }
                }
                EXPITEM.Delete();
            }
            this.Delete();

        }
        public void Delete()
        {
            ELRIZA.MVC.SQL.MyDataBase.DeleteItem<BO_Expense_Main>(ID);
        }
        public void Save()
        {
            ELRIZA.MVC.SQL.MyDataBase.SaveItem<BO_Expense_Main>(this);
        }
    }
    /// <summary>
    /// Shape of the EXPENSEHEADER JSON; the property names become the JSON keys.
    /// </summary>
    public class BO_Expense_Main_BO
    {

        public string _IDGUID { get; set; }
        public int _USER_BO_ID { get; set; }
        public DateTime _START_DATE { get; set; }
        public DateTime _END_DATE { get; set; }
        public string _POD { get; set; }

    }
    public class BO_Expense_Item : IBusinessEntity
    {
        
        public BO_Expense_Item(){
            // Calls GetCurrent, which saves the header and may create and queue a new one, so
            // constructing an item writes to the database.
            MAIN_ID = BO_Expense_Main.GetCurrent().ID;
            User_ID = ELRIZA.MVC.BO.BO_User.GetCurrent().User_ID ;
            // UTC time cut to whole seconds, e.g. 10:15:42.730 becomes 10:15:42.
            CreateDate = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, DateTime.UtcNow.Hour, DateTime.UtcNow.Minute, DateTime.UtcNow.Second);
            // Location at creation time; it is sent only when the user's EDITEXPTIME is false.
            LATITUDE = GpsHelper.CurLatitude;
            LONGITUDE = GpsHelper.CurLongitude;
            IDGUID = Guid.NewGuid().ToString();
            
        }
        [ELRIZA.MVC.SQLite.PrimaryKey]
        [ELRIZA.MVC.SQLite.AutoIncrement]
        public int ID { get; set; }
        public int MAIN_ID { get; set; }
        public int User_ID { get;set;}
        public int EXP_TYPE { get; set; }
        public DateTime CreateDate { get; set; }
        public int Mileage { get; set; }
        public double NBLitre { get; set; }
        public double AMOUNTHT { get; set; }
        public double VATPERCENT { get; set; }
        public double AMOUNTTTC { get; set; }
        public string REF { get; set; }
        public string CURRENCY { get; set; }
        public double? LATITUDE { get; set; }
        public double? LONGITUDE { get; set; }
        public byte[] PICTURE { get; set; }
        public string IDGUID { get; set; }
        public string PICTUREFILE { get; set; }     
        
        public static BO_Expense_Item GetByID(int ID)
        {
            lock (ELRIZA.MVC.SQL.MyDataBase.locker)
            {
                return (from i in ELRIZA.MVC.SQL.MyDataBase.me.Table<BO_Expense_Item>() where i.ID == ID select i).FirstOrDefault();
            }
        }
        public void Delete()
        {
            ELRIZA.MVC.SQL.MyDataBase.DeleteItem<BO_Expense_Item>(ID);
        }
       
        public void Save()
        {
            // The default save also queues the item for the server; Save(false) only writes the
            // local row.
            Save(true);
        }
        public void Save(bool send)
        {

            ELRIZA.MVC.SQL.MyDataBase.SaveItem<BO_Expense_Item>(this);
            if (send == true)
            {
                //transfer the value in outbox and send to the server
                char[] splitter = { ',' };
                // Maps each currency symbol to its code. The stored CURRENCY must be one of these
                // symbols, or the dictionary lookup below throws after the local row is already
                // saved.
                string DATAT = "€:EUR,лв:BGN,Kč:CZK,kr:DKK,Ft:HUF,₪:ILS,Ls:LVL,Lt:LTL,zł:PLN,£:GBP,Leu:RON,Fr.:CHF,$:USD";

                Dictionary<string, string> TabCurrency = new Dictionary<string, string>();
                foreach (var i in DATAT.Split(splitter))
                {
                    TabCurrency.Add(i.Split(':')[0], i.Split(':')[1]);
                }
                BO_Expense_ItemBO currentExp = new BO_Expense_ItemBO();
                currentExp._CREATE_DATE = this.CreateDate;
                // The header's GUID links the item to its report, while _UID carries the item's
                // own GUID.
                currentExp._IDGUID = BO_Expense_Main.GetCurrent().IDGUID;
                currentExp._AMOUNTHT = this.AMOUNTHT;
                currentExp._AMOUNTTTC = this.AMOUNTTTC;
                currentExp._CURRENCY = TabCurrency[this.CURRENCY];
                currentExp._EXPENSE_TYPE = this.EXP_TYPE;
                currentExp._LATITUDE = BO_User.GetCurrent().EDITEXPTIME == false ? this.LATITUDE : null;
                currentExp._LONGITUDE = BO_User.GetCurrent().EDITEXPTIME == false ? this.LONGITUDE : null;
                // Mileage is sent in km: for any Distance other than "km" it is multiplied by
                // 1.60934 and rounded, e.g. 100 becomes 161.
                currentExp._MILEAGE = BO_User.GetCurrent().Distance == "km" ? this.Mileage : (int)Math.Round((double)this.Mileage * 1.60934);   
                currentExp._QTY = this.NBLitre;
                currentExp._REF = this.REF;
                currentExp._VATPERCENT = this.VATPERCENT;
                currentExp._PICTURE = this.PICTURE;
                currentExp._UID = this.IDGUID;
                                
                BO_Outbox smes = new BO_Outbox();
                smes.MessageType="EXPENSEITEM";
                smes.JSON= JsonConvert.SerializeObject(currentExp);
                smes.Save();
                
            }

        }


       
        
        
        public static List<BO_Expense_Item> GetAll()
        {
            List<BO_Expense_Item> ALL;
            lock (ELRIZA.MVC.SQL.MyDataBase.locker)
            {
                // Returns the current user's items, newest first by CreateDate.
                ALL = (from i in ELRIZA.MVC.SQL.MyDataBase.me.Table<BO_Expense_Item>() where i.User_ID == BO_User.GetCurrent().User_ID orderby i.CreateDate descending select i).ToList();
            }
            return ALL;
        }
        public static double[] GetTotal()
        {
            // Index 0 sums AMOUNTHT and index 1 sums AMOUNTTTC over the user's items; both stay 0
            // when there are none.
            double[] Total = new double[2];
            Total[0] = 0;
            Total[1] = 0;
            List<BO_Expense_Item> ALL = BO_Expense_Item.GetAll();
            foreach (var i in ALL)
            {
                Total[0] += i.AMOUNTHT;
                Total[1] += i.AMOUNTTTC;
            }            
            return Total;
        }
    }
    /// <summary>
    /// Shape of the EXPENSEITEM JSON; Json.NET writes the PICTURE bytes as a Base64 string.
    /// </summary>
    public class BO_Expense_ItemBO
    {
        public string _IDGUID { get; set; }
        public string _UID { get; set; }
        public DateTime _CREATE_DATE { get; set; }
        public int _EXPENSE_TYPE { get; set; }
        public int _MILEAGE { get; set; }
        public double _QTY { get; set; }
        public double _AMOUNTHT { get; set; }
        public double _VATPERCENT { get; set; }
        public double _AMOUNTTTC { get; set; }
        public string _CURRENCY { get; set; }
        public string _REF { get; set; }
        public double? _LATITUDE { get; set; }
        public double? _LONGITUDE { get; set; }
        public byte[] _PICTURE { get; set; }
    }
}
