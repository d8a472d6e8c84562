/*
 * Wraps one static SQLite connection that the app's data access shares. The static constructor
 * opens MwcDB.db3 in the personal folder and calls CreateTable for each entity type the first time
 * the class is used. Each static helper holds locker around its call, so one thread uses the
 * connection at a time. Code that queries me directly takes the same lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.BO;
using Android.OS;


namespace ELRIZA.MVC.SQL
{
    public class MyDataBase : SQLiteConnection
    {
        /// <summary>
        /// Set once by the static constructor; CloseDB closes the connection but leaves this
        /// reference in place.
        /// </summary>
        public static MyDataBase me = null;

        protected static string dbLocation;

        /// <summary>
        /// Shared lock for every use of the connection, including direct Table queries in the
        /// entity classes such as BO_User.
        /// </summary>
        public static object locker = new object();

        protected MyDataBase(string path)
            : base(path)
        {
            CreateTable<BO_Device>();
            CreateTable<BO_User>();
            CreateTable<BO_Job>();
            CreateTable<BO_Outbox>();
            CreateTable<BO_Worksheet>();
            CreateTable<BO_WorksheetQuestion>();
            CreateTable<BO_WorkSheetReponse>();
            CreateTable<BO_Message_In>();
            CreateTable<BO_Message_Out>();
            CreateTable<BO_Message_Book>();
            CreateTable<BO_Activity>();
            CreateTable<BO_Activity_User>();
            CreateTable<BO_Activity_User_Main>();
            CreateTable<BO_Expense_Category>();
            CreateTable<BO_Expense_Main>();
            CreateTable<BO_Expense_Item>();
            CreateTable<BO_Asset>();
            CreateTable<BO_Asset_Defect>();
            CreateTable<BO_ASSET_DEFECT_HEADER>();
            CreateTable<Bo_Asset_Defect_Response>();
            CreateTable<BO_Asset_Open_Defect>();
            CreateTable<BO_PhoneBook>();
            CreateTable<BO_CONTACT>();
            CreateTable<BO_STOCK>();
            CreateTable<BO_JobTYpe>();
            CreateTable<BO_STOCK_CONS>();
            CreateTable<STOCKCUST>();
            CreateTable<STOCKCUSTANSWER>();
            CreateTable<BO_Library>();
            CreateTable<BO_Attach>();
            CreateTable<JOBCUST>();
            CreateTable<BO_OutboxREP>();
            CreateTable<BO_Trip>();
            CreateTable<BO_Score>();
        }

        static MyDataBase()
        {
            // set the db location
            dbLocation = BaspPath();

            // instantiate the database	
            me = new MyDataBase(dbLocation);
        }

        public static void CloseDB()
        {
            me.Close();
        }

        public static void DeleteItem<T>(int id) where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                me.Delete<T>(id);
            }
        }

        public static void DeleteAllItem<T>() where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                me.DeleteAll<T>();
            }
        }

        public static void ExecuteQuery(string Query)
        {
            lock (locker)
            {
                me.Execute(Query);
            }
        }

        public static List<T> GetList<T>(string Query) where T : new()
        {
            lock (locker)
            {
                return me.Query<T>(Query, 0);
            }
        }

        /// <summary>
        /// Row whose ID matches, or default (null for classes) when none does.
        /// </summary>
        public static T GetItem<T>(int id) where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                return me.Table<T>().FirstOrDefault(x => x.ID == id);
            }
        }

        /// <summary>
        /// Enumerates the table's rows and compares by reflection, so an unknown property name
        /// never matches. object.Equals needs the same boxed type: an int column compared with 5L
        /// does not match 5.
        /// </summary>
        public static T GetItem<T>(string PropertyName, object PropertyValue) where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                return me.Table<T>().AsEnumerable().FirstOrDefault(x =>
                {
                    var property = x.GetType().GetProperty(PropertyName);
                    return property != null && object.Equals(property.GetValue(x, null), PropertyValue);
                });
            }
        }

        /// <summary>
        /// ID 0 means a new row and is inserted; any other value updates the row with that key.
        /// </summary>
        public static int SaveItem<T>(T item) where T : IBusinessEntity
        {
            lock (locker)
            {
                if (item.ID != 0)
                {
                    me.Update(item);
                    return item.ID;
                }
                else
                {
                    me.Insert(item);
                    return item.ID;
                }
            }
        }


        /// <summary>
        /// ToList runs the query inside the lock, so callers get a detached list and can save items
        /// while looping over it, as BO_User.DataRep does.
        /// </summary>
        public static IEnumerable<T> GetItems<T>() where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                return (from i in me.Table<T>() select i).ToList();
            }
        }


        /// <summary>
        /// Database file path: MwcDB.db3 under the personal folder.
        /// </summary>
        public static string BaspPath()
        {
            string basepath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string localFilename = Path.Combine(basepath, "MwcDB.db3");
            return localFilename;
        }
    }
}
