/*
 * Local table of expense categories that mirrors server records. ProcessData applies inbox create,
 * update and delete messages, and the static queries feed group and category pickers.
 */
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQL;
using Newtonsoft.Json;

namespace ELRIZA.MVC.BO
{
    public class BO_Expense_Category : IBusinessEntity
    {
        public BO_Expense_Category() { GroupName = ""; Name = ""; VAT = 20; }
        [ELRIZA.MVC.SQLite.PrimaryKey]
        [ELRIZA.MVC.SQLite.AutoIncrement]
        public int ID { get; set; }
        public int BO_ID { get; set; }
        public string GroupName { get; set; }
        public string Name { get; set; }
        public double VAT { get; set; }
        public bool IsFuel { get; set; }
        public double DefaultValue { get; set; }
        public bool ReadOnly { get; set; }
        public int DELETE { get; set; }
        /// <summary>
        /// Looks up by BO_ID, the server id, not by the local key ID; returns null when no row
        /// matches.
        /// </summary>
        public static BO_Expense_Category GetByID(int ID)
        {
            lock (ELRIZA.MVC.SQL.MyDataBase.locker)
            {
                return (from i in ELRIZA.MVC.SQL.MyDataBase.me.Table<BO_Expense_Category>() where i.BO_ID == ID select i).FirstOrDefault();
            }
        }
        public void Delete()
        {
            ELRIZA.MVC.SQL.MyDataBase.DeleteItem<BO_Expense_Category>(ID);
        }
        public void Save()
        {
            ELRIZA.MVC.SQL.MyDataBase.SaveItem<BO_Expense_Category>(this);
        }
        /// <summary>
        /// One category, keyed by its server id (BO_ID = OutboxObjectId).
        /// </summary>
        internal static void ProcessData(BO_Inbox Message)
        {
            // A delete message for an unknown id does nothing. Any other event type updates the
            // existing row or creates a new one.
            BO_Expense_Category C = GetByID(Message.OutboxObjectId);
            if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
            {
                if (C != null)
                    C.Delete();
                return;
            }
            Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
            if (C == null)
                C = new BO_Expense_Category();
            C.BO_ID = Message.OutboxObjectId;
            C.GroupName = (string)jo["GroupName"];
            C.Name = (string)jo["Name"];
            // VAT, IsFuel, DefaultValue and ReadOnly must be present in the JSON: casting a
            // missing token to double or bool throws before Save. A missing GroupName or Name just
            // becomes null.
            C.VAT = (double)jo["VAT"];
            C.IsFuel = (bool)jo["IsFuel"];
            C.DefaultValue = (double)jo["DefaultValue"];
            C.ReadOnly = (bool)jo["ReadOnly"];
            C.Save();
        }
        public static List<string> GetAllGroup()
        {
            List<string> EXPGROUP = new List<string>();
            lock (ELRIZA.MVC.SQL.MyDataBase.locker)
            {
                // Grouping by GroupName yields each distinct group name once.
                var groups = (from i in ELRIZA.MVC.SQL.MyDataBase.me.Table<BO_Expense_Category>()
                              group i by i.GroupName into d
                              select new { GROUP = d.Key }).ToList();
                foreach (var gr in groups)
                {
                    string GROUP = gr.GROUP;
                    EXPGROUP.Add(GROUP);
                }
            }

            return EXPGROUP;
        }
        public static List<BO_Expense_Category> GetAllByGroup(string GR)
        {
            lock (ELRIZA.MVC.SQL.MyDataBase.locker)
            {
                // Rows whose GroupName equals GR exactly, sorted by Name.
                return (from i in ELRIZA.MVC.SQL.MyDataBase.me.Table<BO_Expense_Category>() where i.GroupName == GR orderby i.Name select i).ToList();
            }
        }

        /// <summary>
        /// Lets list controls show the category by its Name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
