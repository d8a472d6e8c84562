/*
 * Keeps vehicle defect-check headers in the local SQLite table and turns a finished check into
 * outbox messages. GetCurrent returns the first Open header for an asset, or creates one, and
 * fills it with one response per defect type when it has none. SignOFF stamps the asset's last
 * check, queues an ODOMETER message for assets that are not trailers, queues a DDC message that
 * carries the defects, and marks the header sent. Sent headers feed the history from GetAll, the
 * HTML report from Get_String and the 20-hour test in IsCheckDone. Table queries run under
 * MyDataBase.locker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQLite;
using Newtonsoft.Json;

using ELRIZA.MVC;
using ELRIZA.MVC.SQL;


namespace ELRIZA.MVC.BO
{
    /// <summary>
    /// One check of one asset. STATUS moves from Open to sent in SignOFF, and CREATE_DATE is set
    /// (UTC) only at that moment.
    /// </summary>
    public class BO_ASSET_DEFECT_HEADER : IBusinessEntity
    {
        /// <summary>
        /// A new header starts Open with no trailer. CREATE_DATE keeps the DateTime default until
        /// sign-off.
        /// </summary>
        public BO_ASSET_DEFECT_HEADER()
        {
            STATUS = (int)STATUSS.Open;
            TRAILER_ID = "";
            HAS_TRAILER = false;
        }

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public int ASSET_ID { get; set; }
        public int STATUS { get; set; }
        public DateTime CREATE_DATE { get; set; }
        public string TRAILER_ID { get; set; }
        public bool HAS_TRAILER { get; set; }

        #region IBusinessEntity Members

        public void Delete()
        {
            MyDataBase.DeleteItem<BO_ASSET_DEFECT_HEADER>(ID);
        }

        public void Save()
        {
            MyDataBase.SaveItem<BO_ASSET_DEFECT_HEADER>(this);
        }

        #endregion

        /// <summary>
        /// Returns only sent checks of the asset, newest first. Open headers never appear here.
        /// </summary>
        public static List<BO_ASSET_DEFECT_HEADER> GetAll(int ASSET_ID)
        {
            lock (MyDataBase.locker)
            {
                return MyDataBase.me.Table<BO_ASSET_DEFECT_HEADER>().Where(i => i.STATUS == (int)STATUSS.sent & i.ASSET_ID == ASSET_ID).OrderByDescending(i => i.CREATE_DATE).ToList();
            }
        }

        /// <summary>
        /// The stored UTC CREATE_DATE is converted to device local time for display.
        /// </summary>
        public override string ToString()
        {
            return CREATE_DATE.ToLocalTime().ToString("ddd dd MMM yyyy HH:mm");
        }

        /// <summary>
        /// Builds an HTML report: a date heading, the asset REG, then a table for each group of
        /// responses. A new heading and table begin whenever GROUP_ID differs from the previous
        /// response, so a group is kept together only if its responses arrive adjacent.
        /// </summary>
        public string Get_String()
        {
            string str = "<html><body>";
            str = str + "<H3>" + CREATE_DATE.ToLocalTime().ToString("dddd dd MMMM yyyy HH:mm") + "</H3>";
            str = str + "<H3>" + BO_Asset.GetByID(ASSET_ID).REG + "</H3>";

            // Starts at 0, so no closing tags are written before the first group.
            int GROUP_ID = 0;

            var responses = Bo_Asset_Defect_Response.GetAll(ID);

            foreach (var r in responses)
            {
                if (GROUP_ID != r.GROUP_ID)
                {
                    if (GROUP_ID != 0)
                    {
                        str += "</table></body></html>";
                    }
                    str = str + "<H3>" + BO_Asset_Defect.GetByID(r.TYPE_ID).GroupName + "</H3>";
                    str += "<table width=\"100%\" border=\"1\" cellspacing=\"0\">";
                }

                str += "<tr>";
                // Green for OK and red for any other status. The second cell prints "DEFECT" for
                // every status that is not OK.
                str += "<td width=\"70%\" bgcolor=\"#" + (r.Status == (int)RESPONSE_STATUSS.OK ? "00FF21" : "FF0F27") + "\">" + r.TYPE_NAME + "</td>";
                str += "<td width=\"30%\" bgcolor=\"#" + (r.Status == (int)RESPONSE_STATUSS.OK ? "00FF21" : "FF0F27") + "\">" + (r.Status == (int)RESPONSE_STATUSS.OK ? "OK" : "DEFECT") + "</td>";
                str += "<tr>";
                // Notes get their own full-width row only for responses in Def status that have
                // non-empty notes.
                if ((r.Status == (int)RESPONSE_STATUSS.Def) & (r.NOTES != ""))
                {
                    str += "<tr>";
                    str = str + "<td  colspan=\"2\">" + r.NOTES + "</td>";
                    str += "<tr>";
                }

                GROUP_ID = r.GROUP_ID;
            }

            return str;
        }

        /// <summary>
        /// Sign-off with no trailer. TRAILER_ID 0 is sent as null.
        /// </summary>
        public static void SignOFF(int ASSETID, string Data)
        {
            SignOFF(ASSETID, Data, 0);

        }

        /// <summary>
        /// The order matters. The header is read through GetCurrent while it is still Open and only
        /// then marked sent; calling GetCurrent after the change would create and seed a fresh
        /// header.
        /// </summary>
        public static void SignOFF(int ASSETID, string Data, int TRAILER_ID)
        {
            BO_Asset a = BO_Asset.GetByID(ASSETID);
            a.LASTCHECK = System.DateTime.Now.ToUniversalTime();
            a.Save();

            if (a.ASSET_TYPE != (int)Asset_TYPES.TRAILER)
            {
                BO_ASSET_BO ass = new BO_ASSET_BO();
                ass._ASSET_ID = a.BO_ID;
                // The value is sent in km. When the user's unit is not "km", the mileage is
                // converted; for example, 100 becomes Math.Round(160.934) = 161.
                ass._ODOMETER = (BO_User.GetCurrent().Distance == "km" ? a.MILEAGE : (int)Math.Round(a.MILEAGE * 1.60934));
                // Rebuilt from its parts to drop fractions of a second.
                ass._DATE = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, DateTime.UtcNow.Hour, DateTime.UtcNow.Minute, DateTime.UtcNow.Second);

                BO_Outbox outbox = new BO_Outbox();
                outbox.MessageType = "ODOMETER";
                outbox.JSON = JsonConvert.SerializeObject(ass);
                outbox.Save();
            }

            BO_ASSET_DEFECT_HEADER_BO ass1 = new BO_ASSET_DEFECT_HEADER_BO();
            // An ASSETID of -100 is sent as a null asset.
            ass1._ASSET_ID = (ASSETID == -100 ? null as int? : ASSETID);
            ass1._ASSET_REG = a.REG;

            ass1._SIGNATURE = Data;
            ass1._ASSET_TRAILER_ID = TRAILER_ID==0? null as int?: TRAILER_ID;

            // If no Open header existed, this call creates and seeds one, so the loop then sees
            // freshly created responses.
            var responses = Bo_Asset_Defect_Response.GetAll(GetCurrent(ASSETID).ID);

            foreach (var item in responses)
            {
                // Only responses with Status 2 become defect entries in the message.
                if (item.Status == 2)
                {
                    BO_ASSET_DEFECT_HEADER_BO_DEFECTS defect = new BO_ASSET_DEFECT_HEADER_BO_DEFECTS();
                    defect._DEFECT_TYPE_ID = item.TYPE_ID;
                    defect._NOTE = item.NOTES;
                    // A picture is attached only when the response has a PICTUREFILE.
                    if (item.PICTUREFILE != null)
                        defect._PICTURE = item.PICTURE;
                    ass1._DEFECTS.Add(defect);
                }
            }

            BO_Outbox outbox1 = new BO_Outbox();
            outbox1.MessageType = "DDC";
            outbox1.JSON = JsonConvert.SerializeObject(ass1);
            outbox1.Save();

            BO_ASSET_DEFECT_HEADER d = GetCurrent(ASSETID);
            d.STATUS = (int)STATUSS.sent;
            d.CREATE_DATE = System.DateTime.Now.ToUniversalTime();
            d.Save();
        }

        /// <summary>
        /// When several Open headers exist, the first one returned is used. Responses are created
        /// only when the header has none, so repeat calls do not duplicate them.
        /// </summary>
        public static BO_ASSET_DEFECT_HEADER GetCurrent(int ASSETID)
        {
            List<BO_ASSET_DEFECT_HEADER> x;
            lock (MyDataBase.locker)
            {
                x = MyDataBase.me.Table<BO_ASSET_DEFECT_HEADER>().Where(i => i.ASSET_ID == ASSETID & i.STATUS == (int)STATUSS.Open).ToList();
            }
            BO_ASSET_DEFECT_HEADER ret;
            if (x.Count > 0)
            {
                ret = x[0];
                if (Bo_Asset_Defect_Response.GetAll(ret.ID).Count == 0)
                {
                    var e = BO_Asset_Defect.GetAll(ASSETID);
                    foreach (var item in e)
                    {
                        // HAS_TRAILER becomes true if any defect type for the asset is a trailer
                        // item.
                        if (item.IsTrailer)
                        {
                            ret.HAS_TRAILER = true;
                            ret.Save();

                        }
                        new Bo_Asset_Defect_Response { HEADER_ID = ret.ID, ASSET_ID = ASSETID, TYPE_ID = item.BO_ID, GROUP_ID = item.GROUP_ID, NOTES = "", PictureMand = item.Photo,
                        TYPE_NAME = item.TypeName,IsTrailer=item.IsTrailer }.Save();
                    }
                }
            }
            else
            {
                // The header is saved before the responses are built, because each response stores
                // ret.ID as HEADER_ID.
                ret = new BO_ASSET_DEFECT_HEADER();
                ret.ASSET_ID = ASSETID;
                ret.Save();

                var L=BO_Asset_Defect.GetAll(ASSETID);
                foreach (var item in L)
                {
                    if (item.IsTrailer)
                    {
                        ret.HAS_TRAILER = true;
                        ret.Save();

                    }
                    new Bo_Asset_Defect_Response { HEADER_ID = ret.ID, ASSET_ID = ASSETID, TYPE_ID = item.BO_ID, GROUP_ID = item.GROUP_ID, NOTES = "", PictureMand = item.Photo,
                    TYPE_NAME = item.TypeName,IsTrailer=item.IsTrailer }.Save();
                }
            }

            return ret;
        }

        /// <summary>
        /// True when the user's fixed asset has a sent check from the last 20 hours. When that
        /// asset is not found, it returns true.
        /// </summary>
        public static bool IsCheckDone()
        {
            bool retb = false;
            int assid = BO_User.GetCurrent().FixedAssetID;        
            var asset = BO_Asset.GetByID(assid);
            if (asset == null)
                return true;

            // For example, a check sent at 06:00 UTC still counts until 02:00 UTC the next day.
            DateTime DT = DateTime.UtcNow.AddHours(-20);

            List<BO_ASSET_DEFECT_HEADER> x;
            lock (MyDataBase.locker)
            {
                // Only a sent check of the user's fixed asset counts.
                x = MyDataBase.me.Table<BO_ASSET_DEFECT_HEADER>().Where(i => i.CREATE_DATE >= DT & i.STATUS == (int)STATUSS.sent & i.ASSET_ID == assid).ToList();
                retb = (x.Count() > 0);
            }
            return retb;
        }
    }

    /// <summary>
    /// The payload serialized into the DDC outbox message.
    /// </summary>
    public class BO_ASSET_DEFECT_HEADER_BO
    {
        public BO_ASSET_DEFECT_HEADER_BO()
        {
            // Records the UTC time to whole seconds and the current GPS position when the payload
            // is built.
            _DATE = new System.DateTime(System.DateTime.UtcNow.Year, System.DateTime.UtcNow.Month, System.DateTime.UtcNow.Day, System.DateTime.UtcNow.Hour, System.DateTime.UtcNow.Minute, System.DateTime.UtcNow.Second);
            _LATITUDE = GpsHelper.CurLatitude;
            _LONGITUDE = GpsHelper.CurLongitude;
            // Starts empty so SignOFF can add defects directly.
            _DEFECTS = new List<BO_ASSET_DEFECT_HEADER_BO_DEFECTS>();
        }
        public int? _ASSET_ID { get; set; }
        public int? _ASSET_TRAILER_ID { get; set; }
        public System.DateTime _DATE { get; set; }
        public double? _LATITUDE { get; set; }
        public double? _LONGITUDE { get; set; }
        public string _SIGNATURE { get; set; }
        public string _ASSET_REG { get; set; }
        public List<BO_ASSET_DEFECT_HEADER_BO_DEFECTS> _DEFECTS { get; set; }
    }

    /// <summary>
    /// One reported defect: its type, the note and an optional picture.
    /// </summary>
    public class BO_ASSET_DEFECT_HEADER_BO_DEFECTS
    {
        public int _DEFECT_TYPE_ID { get; set; }
        public string _NOTE { get; set; }
        public byte[] _PICTURE { get; set; }
    }
}
