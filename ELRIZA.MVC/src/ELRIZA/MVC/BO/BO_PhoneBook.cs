/*
 * Stores the current user's phone book entries locally. ProcessData handles an inbox message by
 * wiping the user's entries and, unless the message is a delete, rebuilding them from a JSON
 * array. Reads filter by the current user's ID and sort by name.
 */
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;

namespace ELRIZA.MVC.BO
{
    public class BO_PhoneBook : IBusinessEntity
    {
        [AutoIncrement, PrimaryKey]
        public int ID { get; set; }
        public int USER_ID { get; set; }
        public string PhoneBookName { get; set; }
        public string PhoneBookMobile { get; set; }

        public static BO_PhoneBook GetByID(int ID)
        {
            lock (MyDataBase.locker)
            {
                // Searches across all users, not just the current one; null when absent.
                return (from i in MyDataBase.me.Table<BO_PhoneBook>() where i.ID == ID select i).FirstOrDefault();
            }
        }

        public void Delete()
        {
            MyDataBase.DeleteItem<BO_PhoneBook>(this.ID);
        }

        /// <summary>
        /// Removes only the current user's entries, because GetAll filters by user; rows are
        /// deleted one at a time.
        /// </summary>
        public static void DeleteAll()
        {
            List<BO_PhoneBook> L = GetAll();
            foreach (BO_PhoneBook b in L)
            {
                b.Delete();
            }
        }
        public void Save()
        {
            MyDataBase.SaveItem<BO_PhoneBook>(this);
        }

        /// <summary>
        /// The current user's phone book comes whole, as a list of {PhoneBookName,
        /// PhoneBookMobile}, and replaces the old entries.
        /// </summary>
        internal static void ProcessData(BO_Inbox Message)
        {
            // The wipe comes first, so a delete message simply leaves the book empty.
            DeleteAll();
            if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
                return;
            int user = BO_User.GetCurrent().User_ID;
            foreach (Newtonsoft.Json.Linq.JToken P in Newtonsoft.Json.Linq.JArray.Parse(Message.OutboxJSON))
            {
                BO_PhoneBook B = new BO_PhoneBook();
                B.USER_ID = user;
                // A missing key gives null rather than an error.
                B.PhoneBookName = (string)P["PhoneBookName"];
                B.PhoneBookMobile = (string)P["PhoneBookMobile"];
                B.Save();
            }
        }

        public static List<BO_PhoneBook> GetAll()
        {
            // The user is read before the lock is taken; entries of other users stay hidden.
            int user = BO_User.GetCurrent().User_ID;
            lock (MyDataBase.locker)
            {
                return (from i in
                            MyDataBase.me.Table<BO_PhoneBook>().Where(i => i.USER_ID == user)
                        orderby i.PhoneBookName
                        select i).ToList();
            }
        }
    }
}
