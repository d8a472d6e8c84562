/*
 * Stores an asset's defect-check responses and queries them through the shared `SQL.MyDataBase`
 * table access. Each instance saves or deletes itself, and the static queries read under
 * `SQL.MyDataBase.locker`. `Status` 0 marks a response not yet checked. `IsAllCheck` reports
 * whether a header has any unchecked response left, and `ValidateAll` sets an asset's unchecked
 * responses to 1.
 */
using ELRIZA.MVC.SQL;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQLite;

namespace ELRIZA.MVC.BO
{
    public class Bo_Asset_Defect_Response : IBusinessEntity
    {
       /// <summary>
       /// The database assigns this key on insert, and `Delete` passes it to remove the row.
       /// </summary>
       [PrimaryKey,AutoIncrement]
        public int ID { get; set; }
        public int ASSET_ID { get; set; }
        public int HEADER_ID { get; set; }
        public int TYPE_ID { get; set; }
        public int GROUP_ID { get; set; }
        public string TYPE_NAME { get; set; }
        public string NOTES {get; set; }
        public int Status { get; set; }
        public bool PictureMand { get; set; }
        public bool IsTrailer { get; set; }
        public byte[] PICTURE { get; set; }
        public string PICTUREFILE { get; set; }

        public Bo_Asset_Defect_Response()
        {
            // New responses start unchecked, so `IsAllCheck` and `ValidateAll` pick them up until
            // they are validated.
            Status = 0;
        }
        public void Delete()
        {
            SQL.MyDataBase.DeleteItem<Bo_Asset_Defect_Response>(this.ID);
        }

        public void Save()
        {
            SQL.MyDataBase.SaveItem<Bo_Asset_Defect_Response>(this);
        }


        /// <summary>
        /// Filters by the asset's current header and by the group of the defect found for GR,
        /// sorted by `TYPE_NAME`. If no defect matches GR, an empty list is returned.
        /// </summary>
        public static List<Bo_Asset_Defect_Response> GetAllByGroup(string GR, int ASSETID)
        {
            List<Bo_Asset_Defect_Response> DefList = new List<Bo_Asset_Defect_Response>();

            var def = BO_Asset_Defect.GetByGroup(GR, ASSETID);
            var HD = BO_ASSET_DEFECT_HEADER.GetCurrent(ASSETID);

            if (def != null)
            {
                lock (SQL.MyDataBase.locker)
                {
                    var R = SQL.MyDataBase.me.Table<Bo_Asset_Defect_Response>().Where(i => i.HEADER_ID == HD.ID && i.GROUP_ID == def.GROUP_ID && i.ASSET_ID == ASSETID).OrderBy(i => i.TYPE_NAME).ToList();


                    DefList = R;
                }

            }
            return DefList;

        }

        /// <summary>
        /// Also true when the header has no responses at all, since the count of unchecked rows is
        /// then zero.
        /// </summary>
        public static bool IsAllCheck(int HDID)
        {
            List<Bo_Asset_Defect_Response> DefList;

            lock (SQL.MyDataBase.locker)
            {
                DefList = SQL.MyDataBase.me.Table<Bo_Asset_Defect_Response>().Where(i => i.HEADER_ID == HDID && i.Status == 0).ToList();
            }

            return DefList.Count == 0;
        }

        public static Bo_Asset_Defect_Response GetByID(int ID)
        {

            Bo_Asset_Defect_Response Rec = null;

            lock (SQL.MyDataBase.locker)
            {
                // Returns null when no row has this ID.
                Rec = SQL.MyDataBase.me.Table<Bo_Asset_Defect_Response>().Where(i => i.ID == ID).FirstOrDefault();
            }

            return Rec;


        }

        public static List<Bo_Asset_Defect_Response> GetAll(int HDID)
        {
            List<Bo_Asset_Defect_Response> DefList = new List<Bo_Asset_Defect_Response>();

            lock (SQL.MyDataBase.locker)
            {
                // Sorting by `GROUP_ID` keeps each group's responses together.
                var R = SQL.MyDataBase.me.Table<Bo_Asset_Defect_Response>().Where(i => i.HEADER_ID == HDID).OrderBy(i => i.GROUP_ID).ToList();


                DefList = R;
            }


            return DefList;

        }

        public static void ValidateAll(int ASSETID)
        {
            List<Bo_Asset_Defect_Response> DefList;

            lock (SQL.MyDataBase.locker)
            {
               // Filters on the asset only, so unchecked rows under every header of the asset are
               // included.
               DefList  = SQL.MyDataBase.me.Table<Bo_Asset_Defect_Response>().Where(i => i.ASSET_ID == ASSETID && i.Status == 0).ToList();
            }

            // Saves run after the lock is released, one row at a time. For example, three
            // unchecked rows lead to three `Save` calls.
            foreach (var item in DefList)
            {
                item.Status = 1;
                item.Save();
            }


        }




    }

}
