/*
 * Keeps defect check types in a local table through MyDataBase, each row tying a type (BO_ID) to a
 * defect group (GROUP_ID) and sometimes to an asset. ProcessData replaces all rows of one group
 * from an inbox message. An asset's DEFECT field holds a '|'-separated list of group ids. GetAll
 * and GetAllGroup parse that list to collect rows or group names, and GetTrailerDefault builds
 * such a string from trailer-flagged rows. Queries on this table run inside MyDataBase.locker.
 */
using ELRIZA.MVC.SQL;
using ELRIZA.MVC.SQLite;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ELRIZA.MVC.BO
{
   public class BO_Asset_Defect : IBusinessEntity
    {
       /// <summary>
       /// Objects made with this constructor start flagged as trailer until the flag is set
       /// otherwise.
       /// </summary>
       public BO_Asset_Defect() {
           IsTrailer = true;
       }
       /// <summary>
       /// Reads the type and group ids and names from one JSON entry and inserts the row at once. A
       /// missing TypeId or GroupId makes the int cast throw before anything is saved.
       /// </summary>
       public BO_Asset_Defect(JToken WB, int ASSETID)
       {
           BO_ID = (int)WB["TypeId"];
           GROUP_ID = (int)WB["GroupId"];
           ASSET_ID = ASSETID;
           TypeName = (string)WB["TypeName"];
           GroupName = (string)WB["GroupName"];
           Save();
       }

       [AutoIncrement, PrimaryKey]
       public int ID { get; set; }
       public int BO_ID { get; set; }
       public int GROUP_ID { get; set; }
       public int ASSET_ID { get; set; }
       public string TypeName { get; set; }
       public string GroupName { get; set; }
       public Boolean IsTrailer { get; set; }
       public Boolean Photo { get; set; }
       public int DELETE { get; set; }

       #region Static Methods

       /// <summary>
       /// Matches on BO_ID, the type id, not on the primary key ID, and returns the first match or
       /// null.
       /// </summary>
       public static BO_Asset_Defect GetByID(int ID)
       {
           lock (MyDataBase.locker)
           {
               return MyDataBase.me.Table<BO_Asset_Defect>().Where(i => i.BO_ID == ID).FirstOrDefault();
           }
       }
       /// <summary>
       /// Like the one-argument overload, but the type must also belong to the given asset.
       /// </summary>
       public static BO_Asset_Defect GetByID(int ID,int ASSETID)
       {
           lock (MyDataBase.locker)
           {
               return MyDataBase.me.Table<BO_Asset_Defect>().Where(i => i.BO_ID == ID && i.ASSET_ID==ASSETID).FirstOrDefault();
           }
       }
       /// <summary>
       /// Removes the row by its primary key ID.
       /// </summary>
       public void Delete()
       {
           lock (MyDataBase.locker)
           {
               MyDataBase.DeleteItem<BO_Asset_Defect>(ID);
           }
       }

       /// <summary>
       /// The check types of one defect group (OutboxObjectId) come whole, as a list of {TypeId,
       /// GroupId, TypeName, GroupName, Photo, IsTrailer}, and replace the group's old ones.
       /// </summary>
       internal static void ProcessData(BO_Inbox Message)
       {
           int GROUP = Message.OutboxObjectId;
           List<BO_Asset_Defect> Old;
           lock (MyDataBase.locker)
           {
               // The old rows are copied to a list first, so the deletes below do not change the
               // table while a query over it is still open.
               Old = MyDataBase.me.Table<BO_Asset_Defect>().Where(i => i.GROUP_ID == GROUP).ToList();
           }
           foreach (BO_Asset_Defect D in Old)
           {
               D.Delete();
           }
           // A Delete event ends here, with the group's old rows already removed and nothing
           // added.
           if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
               return;
           foreach (JToken item in JArray.Parse(Message.OutboxJSON))
           {
               // The constructor saves the row; the picture and trailer flags are set after it.
               BO_Asset_Defect D = new BO_Asset_Defect(item, 0);
               D.Photo = (bool?)item["Photo"] ?? false;
               D.IsTrailer = (bool?)item["IsTrailer"] ?? false;
               D.Save();
           }
       }

       /// <summary>
       /// Only the group name is matched, so the first row of that group is returned, or null.
       /// </summary>
       public static BO_Asset_Defect GetByGroup(string GROUP, int AssetID)
       {
           lock (MyDataBase.locker)
           {
               var list = MyDataBase.me.Table<BO_Asset_Defect>().Where(i => i.GroupName == GROUP).FirstOrDefault();
               return list;
           }
       }

       public void Save()
       {
           lock (MyDataBase.locker)
           {
               MyDataBase.SaveItem<BO_Asset_Defect>(this);
           }
       }
       public static void DeleteAllByAsset(int Asset_ID)
       {
           lock (MyDataBase.locker)
           {
               foreach (BO_Asset_Defect temp in GetAll(Asset_ID))
               {
                   temp.Delete();
               }
           }
       }
       /// <summary>
       /// For example, DEFECT "3|7|" splits into "3", "7" and "". The empty piece is skipped, and
       /// the result holds group 3's rows sorted by TypeName, then group 7's rows. A piece that is
       /// not a number makes int.Parse throw.
       /// </summary>
       public static List<BO_Asset_Defect> GetAll(int Asset_ID)
       {
           List<BO_Asset_Defect> supplyType = new List<BO_Asset_Defect>();

           var asset = BO_Asset.GetByID(Asset_ID);
           var KKK = asset.DEFECT.Split('|').ToList();

           foreach (var KK in KKK)
           {
               lock (MyDataBase.locker)
               {
                   if (KK != "")
                   {
                       int KEY = int.Parse(KK);

                       var list = MyDataBase.me.Table<BO_Asset_Defect>().Where(i => i.GROUP_ID == KEY).OrderBy(i => i.TypeName).ToList();
                       supplyType.AddRange(list);
                   }
               }
           }

           return supplyType;
       }
       /// <summary>
       /// Each trailer group id is written once, in ascending order, each followed by '|'. For
       /// example, trailer rows in groups 2, 2 and 5 give "2|5|", the same format that GetAll
       /// reads.
       /// </summary>
       public static string GetTrailerDefault()
       {
           var supplyType = new List<BO_Asset_Defect>();

           lock (MyDataBase.locker)
           {
               supplyType = MyDataBase.me.Table<BO_Asset_Defect>().Where(i => i.IsTrailer == true).OrderBy(i => i.GROUP_ID).ToList();
           }

           string Asset = "";
           List<int> tempList = new List<int>();
           foreach (var temp in supplyType)
           {
               if (!tempList.Contains(temp.GROUP_ID))
               {
                   Asset += temp.GROUP_ID.ToString() + "|";
                   tempList.Add(temp.GROUP_ID);
               }
           }
           return Asset;
       }

       /// <summary>
       /// Adds one name per group id in DEFECT order, taken from the first row of that group. A
       /// repeated id gives a repeated name.
       /// </summary>
       public static List<string> GetAllGroup(int AssetID)
       {
           var asset = BO_Asset.GetByID(AssetID);
           var KKK = asset.DEFECT.Split('|').ToList();

           List<string> supplyType = new List<string>();

           foreach (var KK in KKK)
           {
               lock (MyDataBase.locker)
               {
                   if (KK != "")
                   {
                       int KEY = int.Parse(KK);

                       var list = MyDataBase.me.Table<BO_Asset_Defect>().Where(i => i.GROUP_ID == KEY).FirstOrDefault();
                       supplyType.Add(list.GroupName);
                   }
               }
           }

           return supplyType;
       }

       #endregion
    }
}
