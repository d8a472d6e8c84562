 /*
  * Keeps a local table of activities that arrive as inbox messages and serves them back for the
  * current user's group. ProcessData looks up a row by its server id, then removes it on a Delete
  * event or fills and saves it otherwise. GetAll returns the rows whose User_ID equals the current
  * user's Group_ID, sorted by name, and GetAllName turns that list into names. Each database query
  * runs while holding MyDataBase.locker.
  */
 using System;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ELRIZA.MVC.BO 
{
    public class BO_Activity : IBusinessEntity
    {
		public BO_Activity()
		{
		}

        [AutoIncrement, PrimaryKey]
        public int ID { get; set; }
        public int Bo_Id { get; set; }
        public int User_ID { get; set; }
        public String Name { get; set; }

        /// <summary>
        /// Matches on Bo_Id, the server id, rather than the local ID; it returns the first match,
        /// or null when none exists.
        /// </summary>
        public static BO_Activity GetByID(int ID)
        {
            lock (MyDataBase.locker)
            {
                return MyDataBase.me.Table<BO_Activity>().Where(i => i.Bo_Id == ID).FirstOrDefault();
            }
        }

        public void Delete()
        {
            MyDataBase.DeleteItem<BO_Activity>(this.ID);
        }

        public void Save()
        {
            MyDataBase.SaveItem<BO_Activity>(this);
        }

        /// <summary>
        /// One activity, keyed by its server id (Bo_Id = OutboxObjectId). It is stored under the
        /// group of the user it came to, since GetAll lists by group.
        /// </summary>
        internal static void ProcessData(BO_Inbox Message)
        {
            BO_Activity A = GetByID(Message.OutboxObjectId);
            // On a Delete event a missing row is simply ignored, and the JSON is never parsed, so
            // delete messages need no payload.
            if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
            {
                if (A != null)
                    A.Delete();
                return;
            }
            JObject jo = JObject.Parse(Message.OutboxJSON);
            // A row that is found is reused with its local ID; only an unknown server id creates a
            // new row.
            if (A == null)
                A = new BO_Activity();
            A.Bo_Id = Message.OutboxObjectId;
            A.User_ID = BO_User.GetCurrent().Group_ID;
            // If the JSON has no "Name" key, the cast yields a null name instead of throwing.
            A.Name = (string)jo["Name"];
            A.Save();
        }

        public static List<BO_Activity> GetAll()
        {
            lock (MyDataBase.locker)
            {
                // The group id is read inside the lock and copied to a local, so the query
                // compares against a plain int.
                int user = BO_User.GetCurrent().Group_ID;
                return MyDataBase.me.Table<BO_Activity>().Where(i => i.User_ID == user).OrderBy(i => i.Name).ToList();
            }
        }

        /// <summary>
        /// Names come out in GetAll's name order, and the array is sized from the list, so no
        /// activities gives an empty array.
        /// </summary>
        public static String[] GetAllName()
        {
            List<BO_Activity> list = BO_Activity.GetAll();
            String[] aux = new String[list.Count];

            int i = 0;

            foreach (BO_Activity activity in list)
            {
                aux[i] = activity.Name;
                i++;
            }

            return aux;
        }
    }
}
