/*
 * Keeps the device's local table of stock held on the user's van or attached to jobs, and turns
 * pickups, drops and usage readings into STOCKMOVE and STOCKUSAGE messages saved in BO_Outbox.
 * Rows with JOB_ID 0 are van stock, and other rows belong to a job. For job rows, Confirm uses the
 * Move code and the job status to decide whether SetPickup, SetDrop or both run. Inbox messages
 * reach ProcessData, which creates, updates or deletes rows. SearchItem and SearchSerial query the
 * server and report back through static events once the web reply arrives. Consumables are counted
 * by quantity on one van row per STOCK_ID, which job movements add to or take from; other items
 * are matched by JST_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQLite;
using Newtonsoft.Json;
using Android.Content;
using Newtonsoft.Json.Linq;
using ELRIZA.MVC.SQL;
using Android.Widget;

namespace ELRIZA.MVC.BO
{
    public partial class BO_STOCK : IBusinessEntity
    {
        /// <summary>
        /// Local auto-increment key, used by GetByID, Delete() and the STOCK argument of GetList;
        /// it is separate from the server ids STOCK_ID and JST_ID.
        /// </summary>
        [ELRIZA.MVC.SQLite.PrimaryKey, ELRIZA.MVC.SQLite.AutoIncrement]
        public int ID { get; set; }
        /// <summary>
        /// Job the row is attached to. The value 0 marks a van row, which is how ProcessData,
        /// InsertConsumable, SetPickup, SetDrop and GetList find van stock.
        /// </summary>
        public int JOB_ID { get; set; }
        /// <summary>
        /// Server stock id. Van consumables are found by this id together with JOB_ID 0, and every
        /// such lookup takes the first matching row.
        /// </summary>
        public int STOCK_ID { get; set; }
        /// <summary>
        /// Built as make and model joined by one space in ProcessData and HandleOnGetDataResponse.
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Holds the searched reference for items added by SearchSerial, and the stock number or
        /// item reference for rows made by ProcessData.
        /// </summary>
        public string Name { get; set; }
        public string Num { get; set; }
        /// <summary>
        /// Stock number text, taken from Stock.Num or Number in server data.
        /// </summary>
        public string Ref { get; set; }
        /// <summary>
        /// Usage reading. It is queued to the server by SetUsage, and only for items that are not
        /// consumables.
        /// </summary>
        public double Usage { get; set; }
        /// <summary>
        /// Movement code read by SetPickup, SetDrop, Confirm, loaddata and GetList. Codes 2, 3, 5,
        /// 6 and 7 have their own branches, and code 1 only gets a display text.
        /// </summary>
        public int Move { get; set; }
        /// <summary>
        /// Confirm calls SetPickup only while this is false. SetPickupWithOut sets it without
        /// queuing anything.
        /// </summary>
        public bool PickupDone { get; set; }
        /// <summary>
        /// SetDrop does nothing once this is true, so repeated Confirm calls queue at most one drop
        /// message.
        /// </summary>
        public bool Drop_Done { get; set; }

        /// <summary>
        /// Both times are set in UTC, from ToUniversalTime or UtcNow.
        /// </summary>
        public DateTime PickupDoneDT { get; set; }
        public DateTime Drop_DoneDT { get; set; }

        /// <summary>
        /// GPS position at pickup from GpsHelper. SetDrop copies it into the pickup half of the
        /// message for items that are not consumables.
        /// </summary>
        public Double? PickLat { get; set; }

        public Double? PickLong { get; set; }

        /// <summary>
        /// Quantity moved. It is 1 for items with a JST_ID, and a running total on a van consumable
        /// row.
        /// </summary>
        public int JST_QTY { get; set; }
        /// <summary>
        /// Consumables are tracked by STOCK_ID and quantity. Other items are tracked individually
        /// by JST_ID.
        /// </summary>
        public bool JST_Consumable { get; set; }
        /// <summary>
        /// The current user's FixedAssetID. GetList(0, 0) filters van rows on it.
        /// </summary>
        public int JST_VAN { get; set; }

        /// <summary>
        /// Server item id. It is 0 for consumables, and STOCKMOVE then gets a null _ITEM_ID.
        /// </summary>
        public int JST_ID { get; set; }
        /// <summary>
        /// Local contact row ids, turned into server ids through BO_CONTACT.GetByID(...).ContactId.
        /// When the id is 0, the user's van asset is used as that end of the move.
        /// </summary>
        public int CT_FROM_ID { get; set; }
        public int CT_TO_ID { get; set; }

        public int TYPE_ID { get; set; }
        /// <summary>
        /// Flag set by UpdateST and read by UpdateSTU to remove a job's rows that were not
        /// refreshed in between.
        /// </summary>
        public int UPDATE { get; set; }

        /// <summary>
        /// JSON object holding ItemId, read by SetDrop only for Move 7. It must parse as a JSON
        /// object at that point, or JObject.Parse throws.
        /// </summary>
        public string UsedIn { get; set; }
        
        /// <summary>
        /// Same as the overload below, using the current time in UTC.
        /// </summary>
        public void SetPickupWithOut()
        {
            SetPickupWithOut(System.DateTime.Now.ToUniversalTime());
        }
        
        /// <summary>
        /// Marks the row as picked up and not dropped, and saves it at once. No STOCKMOVE is
        /// queued, which is why ProcessData uses this for changes that come from the server.
        /// </summary>
        public void SetPickupWithOut(System.DateTime DT)
        {
            PickupDoneDT = DT;
            PickupDone = true;
            this.Drop_Done = false;
            PickLat = GpsHelper.CurLatitude;
            PickLong = GpsHelper.CurLongitude;
            MyDataBase.SaveItem(this);

        }

        /// <summary>
        /// Starts a stock search by make, model and number. The result arrives later through
        /// RepSerial and ON_SERIAL_SEARCH_ITEM, not as a return value.
        /// </summary>
        public static void SearchItem(string Make, string Model, string Number, Context CT)
        {
            string TAD = "";
            // The current user's id goes into the R parameter of the query.
            var userat = BO_User.GetCurrent();
            TAD = userat.User_ID.ToString();
            
            WebHelper WH = new WebHelper();
            // A new WebHelper is made for each search, and RepSerial is subscribed only to that
            // helper's reply.
            WH.OnGetDataResponse += new WebHelper.GetDataResponse(RepSerial);
            WH.GetDataFromWeb(string.Format("device.example/s01.ashx?M=STOCKSEARCH&C={0}&R={1}&make={2}&model={3}&number={4}", BO_Device.GetCurrent().CustomerID, TAD, Make, Model, Number), CT);
        }

        /// <summary>
        /// Listeners on this static event get the list built by RepSerial, which is empty on
        /// failure.
        /// </summary>
        public delegate void SERIAL_SEARCH_ITEM(List<BO_STOCK_ITEM_SERIAL> LI);
        public static event SERIAL_SEARCH_ITEM ON_SERIAL_SEARCH_ITEM;

        /// <summary>
        /// Looks up one item by reference for a contact. The contact id and reference go into
        /// static fields first, because the reply handler only receives Data and Context and reads
        /// them from there.
        /// </summary>
        public static void SearchSerial(string Add, int CONTACT_ID, Context CT)
        {
            _CONTACT_ID = CONTACT_ID;
            
            serial = Add;

            string TAD = "";
            var userat = BO_User.GetCurrent();
            TAD = userat.User_ID.ToString();
            
            WebHelper WH = new WebHelper();
            WH.OnGetDataResponse += new WebHelper.GetDataResponse(HandleOnGetDataResponse);
            WH.GetDataFromWeb(string.Format("device.example/s01.ashx?M=STOCKITEMSEARCH&C={0}&R={1}&ref={2}",BO_Device.GetCurrent().CustomerID,TAD,Add), CT);    
        }

        /// <summary>
        /// Contact id passed to InsertConsumable when the reply names an item. It holds the value
        /// from the latest SearchSerial call.
        /// </summary>
        private static int _CONTACT_ID = 0;

        /// <summary>
        /// Raised once per SearchSerial reply. The argument is the searched reference when nothing
        /// was added.
        /// </summary>
        public delegate void SERIAL_SEARCH_REP(string LI);
        public static event SERIAL_SEARCH_REP ON_SERIAL_SEARCH_REP;

        /// <summary>
        /// Last searched reference. It becomes the Name of the row built from the reply.
        /// </summary>
        private static string serial = "";
        /// <summary>
        /// Handles the STOCKITEMSEARCH reply: an empty array means not found. Otherwise the first
        /// match becomes a new row that InsertConsumable records as picked up from the stored
        /// contact.
        /// </summary>
        private static void HandleOnGetDataResponse(string Data, Context CT)
        {
            // An empty JSON array means no match, so listeners get back the reference they
            // searched for.
            if (Data == "[]")
            {
                if (ON_SERIAL_SEARCH_REP != null)
                {
                    ON_SERIAL_SEARCH_REP(serial);
                }
            }
            else
            {
                // Wrapping the reply array under a CONTACT property lets JObject.Parse read it.
                // The array is then reached through list["CONTACT"].
                JObject list = JObject.Parse("{CONTACT:" + Data + "}");
                if (list.Count == 1)
                {
                    // Only the first element of the reply array is used, even if more came back.
                    JToken result = list["CONTACT"][0];

                    // The row is built as a single non-consumable item with quantity 1 and usage
                    // 0. JOB_ID keeps its default of 0, so InsertConsumable sends a null job id
                    // and treats the row as van stock.
                    BO_STOCK _ITEM = new BO_STOCK()
                    {
                        JST_Consumable = false,
                        JST_ID = ((int)result["ItemId"]),
                        STOCK_ID = ((int)result["StockId"]),
                        Type = ((object)result["Make"]).ToString() + " " + ((object)result["Model"]).ToString(),
                        Ref = ((object)result["Number"]).ToString(),
                        Usage = 0,
                        Name = serial,
                        JST_QTY = 1
                    };

                    // InsertConsumable queues the STOCKMOVE and stores or moves the row before
                    // listeners are told.
                    _ITEM.InsertConsumable(_CONTACT_ID);
                    if (ON_SERIAL_SEARCH_REP != null)
                    {
                        // On success the listeners get an empty string instead of the searched
                        // reference that the other paths pass.
                        ON_SERIAL_SEARCH_REP("");
                    }
                }
                else
                {
                    if (ON_SERIAL_SEARCH_REP != null)
                    {
                        ON_SERIAL_SEARCH_REP(serial);
                    }
                }
            }
        }

        /// <summary>
        /// The STOCKSEARCH reply: a list of {Make, Model, Number, StockId}. The listeners get an
        /// empty list when the search failed, since the screen waits for the answer.
        /// </summary>
        private static void RepSerial(string Data, Context CT)
        {
            // If the reply is not an array, or an entry lacks a value the casts need, an exception
            // is thrown mid-loop.
            List<BO_STOCK_ITEM_SERIAL> LI = new List<BO_STOCK_ITEM_SERIAL>();
            try
            {
                foreach (JToken S in JArray.Parse(Data))
                {
                    LI.Add(new BO_STOCK_ITEM_SERIAL() { Make = (string)S["Make"], Model = (string)S["Model"], Number = (string)S["Number"], StockId = (int)S["StockId"] });
                }
            }
            catch
            {
                // Items already added before the failure are dropped, so a partly read reply is
                // reported like a failed one.
                LI.Clear();
            }
            // The event is raised on failure too, with the empty list.
            if (ON_SERIAL_SEARCH_ITEM != null)
            {
                ON_SERIAL_SEARCH_ITEM(LI);
            }
        }

        /// <summary>
        /// Applies one inbox message to the local table. A Qty above 0 means a consumable, kept on
        /// the van row for Stock.Id; otherwise the message is an item keyed by its top-level Id. A
        /// Delete event removes the matching row, and any other event creates or updates it.
        /// </summary>
        internal static void ProcessData(BO_Inbox Message)
        {
            JObject jsonresult = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
            // A missing Qty counts as 0, so such a message is handled as a single item, not a
            // consumable.
            int Qty  = (((object)jsonresult["Qty"]) == null) ? 0 : ((int)jsonresult["Qty"]);

            if (Message.OutboxEventType != BO_Inbox_EventType.Delete)
            {
                if (Qty > 0)
                {
                    var Id2 = int.Parse(((object)jsonresult["Stock"]["Id"]).ToString());

                    // Looks for the van row of this stock: JOB_ID 0 with the same STOCK_ID. When
                    // none exists, a new one is made.
                    BO_STOCK BS = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == 0) && (i.STOCK_ID == Id2))).FirstOrDefault();

                    if (BS == null)
                    {
                        BS = new BO_STOCK();
                    }
                    // The quantity is replaced, not added to. For example, a van row holding 4
                    // becomes 6 after a message with Qty 6.
                    BS.JST_Consumable = true;
                    BS.JST_ID = 0;
                    BS.STOCK_ID = Id2;
                    BS.Type = ((((object)jsonresult["Stock"]["Make"])==null?"":((object)jsonresult["Stock"]["Make"]).ToString()) + " " + (((object)jsonresult["Stock"]["Model"]) == null ? "" : ((object)jsonresult["Stock"]["Model"]).ToString()));
                    BS.Ref = ((((object)jsonresult["Stock"]["Num"])==null?"":((object)jsonresult["Stock"]["Num"]).ToString()));
                    BS.Usage = 0;
                    BS.Name = ((((object)jsonresult["Stock"]["Num"])==null?"":((object)jsonresult["Stock"]["Num"]).ToString()));
                    BS.JST_QTY = int.Parse(((((object)jsonresult["Qty"]) == null)?"0":((object)jsonresult["Qty"]).ToString()));
                    // Setting JST_VAN to the current user's asset makes the row show up in
                    // GetList(0, 0).
                    BS.JST_VAN = BO_User.GetCurrent().FixedAssetID;
                    MyDataBase.SaveItem(BS);
                    // Marks the row picked up and not dropped, then saves it again. No STOCKMOVE
                    // is queued for it.
                    BS.SetPickupWithOut();
                }
                else
                {
                    // Items are matched by JST_ID whatever their JOB_ID. An existing row keeps its
                    // job, and a new row starts with JOB_ID 0.
                    var ID1 = int.Parse(((object)jsonresult["Id"]).ToString());
                    
                    
                    var BS = MyDataBase.me.Table<BO_STOCK>().Where(i => (i.JST_ID == ID1)).FirstOrDefault();

                    if (BS == null)
                    {
                        BS = new BO_STOCK();
                    }
                    BS.JST_Consumable = false;
                    BS.JST_ID = ID1;
                    BS.STOCK_ID = int.Parse(((object)jsonresult["Stock"]["Id"]).ToString());
                    BS.Type = ((((object)jsonresult["Stock"]["Make"]) == null ? "" : ((object)jsonresult["Stock"]["Make"]).ToString()) + " " + (((object)jsonresult["Stock"]["Model"]) == null ? "" : ((object)jsonresult["Stock"]["Model"]).ToString()));
                    BS.Ref = ((((object)jsonresult["Stock"]["Num"]) == null ? "" : ((object)jsonresult["Stock"]["Num"]).ToString()));
                    // Usage and the top-level Ref are optional; they fall back to 0 and an empty
                    // name.
                    BS.Usage = ((((object)jsonresult["Usage"]) == null ? 0 : double.Parse(((object)jsonresult["Usage"]).ToString())));
                    BS.Name = ((((object)jsonresult["Ref"]) == null ? "" : ((object)jsonresult["Ref"]).ToString()));
                    // A single item always counts as quantity 1 here.
                    BS.JST_QTY = 1;
                    BS.JST_VAN = BO_User.GetCurrent().FixedAssetID;

                    MyDataBase.SaveItem(BS);
                    BS.SetPickupWithOut();
                }
            }
            else
            {
                //Find The item to be Delete
                if (Qty > 0)
                {
                    // The whole van row for this stock is deleted, whatever quantity it or the
                    // message holds.
                    var Id3 = int.Parse(((object)jsonresult["Stock"]["Id"]).ToString());

                    var BS = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == 0) && (i.STOCK_ID == Id3))).FirstOrDefault();

                    if (BS != null)
                    {
                        BS.Delete();
                    }
                }
                else
                {
                    // Deletes the row with this item id, if there is one.
                    var ID4 = int.Parse(((object)jsonresult["Id"]).ToString());

                    var BS = MyDataBase.me.Table<BO_STOCK>().Where(i => (i.JST_ID == ID4)).FirstOrDefault();

                    if (BS != null)
                    {
                        BS.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Object initializers in this class run after this constructor, so any value they give
        /// replaces these defaults.
        /// </summary>
        public BO_STOCK(){
            this.Type = "";
            this.Name = "";
            this.Num = "";
            this.Ref = "";
            this.Usage = 0;
            this.JST_QTY = 0;
        }

        /// <summary>
        /// Records a pickup: builds a STOCKMOVE from the row, queues it in the outbox when the
        /// rules below allow, then marks the row picked up. A consumable taken from a contact for
        /// Move 3 is also added to van stock.
        /// </summary>
        public void SetPickup()
        {
            STOCKMOVE STM = new STOCKMOVE();

            // Consumables have JST_ID 0, and the message then carries no item id.
            STM._ITEM_ID = (this.JST_ID != 0) ? this.JST_ID : (int?) null;
            STM._JOB_ID = this.JOB_ID;

            STM._STOCK_ID = this.STOCK_ID;
            STM._PICKUP_QUANTITY = this.JST_QTY;

            // Source of the pickup. For Move 5 and 6 it is the job's contact. Otherwise it is
            // CT_FROM_ID's contact when set, and the user's van asset when not.
            if ((this.Move == 5) | (this.Move == 6))
            {
                STM._PICKUP_CONTACT_ID = BO_Job.GetByBOID(JOB_ID).JobContactId;
            }
            else
            {
                if (this.CT_FROM_ID > 0)
                {
                    STM._PICKUP_CONTACT_ID = BO_CONTACT.GetByID(CT_FROM_ID).ContactId ;
                }
                else
                {
                    STM._PICKUP_ASSET_ID = BO_User.GetCurrent().FixedAssetID;
                }
            }
            // The same UTC time is stored in PickupDoneDT below, so the row and the message agree.
            STM._PICKUP_DATE = System.DateTime.Now.ToUniversalTime();
            STM._PICKUP_LATITUDE = GpsHelper.CurLatitude;

            STM._PICKUP_LONGITUDE = GpsHelper.CurLongitude;

            var Jout = new BO_Outbox();
            Jout.MessageType = "STOCKMOVE";
            Jout.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(STM);

            // Move 7 is never queued here. Other non-consumables are always queued. Consumables
            // are queued only when the pickup contact is above 0; a null contact compares false,
            // so pickups from the van asset stay local.
            if (((this.JST_Consumable) == false) & (this.Move != 7))
            {
                // The job's uid is attached to the outbox message only when the job exists and has
                // one.
                if ((BO_Job.GetByBOID(JOB_ID) != null) && (BO_Job.GetByBOID(JOB_ID).uid != null))
                {
                    Jout._UID = BO_Job.GetByBOID(JOB_ID).uid;
                }

                Jout.Save();
            }
            else
            {
                if ((STM._PICKUP_CONTACT_ID > 0) && (this.Move != 7))
                {
                    if ((BO_Job.GetByBOID(JOB_ID) != null) && (BO_Job.GetByBOID(JOB_ID).uid != null))
                    {
                        Jout._UID = BO_Job.GetByBOID(JOB_ID).uid;
                    }
                    Jout.Save();

                }
            }
            // The row is marked picked up even when no message was queued, so Confirm will not
            // call SetPickup for it again.
            PickupDone = true;
            PickupDoneDT = STM._PICKUP_DATE.Value;
            PickLat = GpsHelper.CurLatitude;
            PickLong = GpsHelper.CurLongitude;
            Save();

            // A consumable collected from a contact for Move 3 also goes onto the van. For
            // example, a van row holding 4 with this row's quantity 3 ends at 7.
            if ((JST_Consumable)&(Move == 3)&(this.CT_FROM_ID > 0))
            {
                var Cx = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == 0) && (i.STOCK_ID == this.STOCK_ID))).FirstOrDefault();
                if (Cx != null)
                {
                    Cx.JST_QTY = Cx.JST_QTY + this.JST_QTY;
                    Cx.Save();
                }
                else
                {
                    // With no van row yet, a new one is made with the same stock and quantity,
                    // already picked up. A second STOCKMOVE is queued for it.
                    var BS = new BO_STOCK()
                    {
                        JST_Consumable = true,
                        STOCK_ID = this.STOCK_ID,
                        JOB_ID = 0,
                        JST_VAN = BO_User.GetCurrent().FixedAssetID,
                        Type = this.Type,
                        Ref = this.Ref,
                        Usage = 0,
                        Name = "",
                        JST_QTY = this.JST_QTY,
                        PickupDoneDT = STM._PICKUP_DATE.Value,
                        PickupDone = true,
                        PickLat = GpsHelper.CurLatitude,
                        PickLong = GpsHelper.CurLongitude,
                        Drop_Done = false
                    };

                    BS.Save();

                    var STM2 = new STOCKMOVE();

                    // This second message has item id 0, no job id and the same contact as its
                    // pickup, with no drop fields.
                    STM2._ITEM_ID = 0;
                    STM2._STOCK_ID = this.STOCK_ID;
                    STM2._JOB_ID = null;
                    STM2._PICKUP_QUANTITY = this.JST_QTY;

                    STM2._PICKUP_CONTACT_ID = BO_CONTACT.GetByID(CT_FROM_ID).ContactId;

                    STM2._PICKUP_DATE = System.DateTime.Now.ToUniversalTime();
                    STM2._PICKUP_LATITUDE = GpsHelper.CurLatitude;

                    STM2._PICKUP_LONGITUDE = GpsHelper.CurLongitude;
                    var Jout2 = new BO_Outbox();
                    Jout2.MessageType = "STOCKMOVE";
                    Jout2.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(STM2);
                    Jout2.Save();
                }

            }
        }


        /// <summary>
        /// Records a drop: builds a STOCKMOVE with drop details and, for items, the stored pickup
        /// details. It queues the message for drops to a contact and for Move 7, marks the row
        /// dropped, then adjusts van consumable stock.
        /// </summary>
        public void SetDrop()
        {
            // Once Drop_Done is set, later calls do nothing. This keeps repeated Confirm calls
            // from queuing the same drop twice.
            if (Drop_Done == false)
            {
                STOCKMOVE STM = new STOCKMOVE();

                STM._ITEM_ID = (this.JST_ID != 0) ? this.JST_ID : (int?)null;
                STM._JOB_ID = this.JOB_ID;

                STM._STOCK_ID = this.STOCK_ID;

                // For items, the pickup half is filled from the stored pickup time and position,
                // so one message carries both legs. Consumables get only drop fields here, apart
                // from Move 7.
                if (this.JST_Consumable == false)
                {

                    STM._PICKUP_QUANTITY = this.JST_QTY;

                    if ((this.Move == 5) | (this.Move == 6))
                    {
                        STM._PICKUP_CONTACT_ID = BO_Job.GetByBOID(JOB_ID).JobContactId;
                    }
                    else
                    {
                        if (this.CT_FROM_ID > 0)
                        {
                            STM._PICKUP_CONTACT_ID = BO_CONTACT.GetByID(CT_FROM_ID).ContactId;
                        }
                        else
                        {
                            STM._PICKUP_ASSET_ID = BO_User.GetCurrent().FixedAssetID;
                        }
                    }

                    STM._PICKUP_DATE = PickupDoneDT;
                    STM._PICKUP_LATITUDE = PickLat;

                    STM._PICKUP_LONGITUDE = PickLong;
                }
                // Drop target. Move 2 and 6 go to the job's contact. Move 7 goes into another
                // item. Otherwise the target is CT_TO_ID's contact when set, and the user's van
                // asset when not.
                if ((this.Move == 2) | (this.Move == 6))
                {
                    STM._DROPOFF_CONTACT_ID = BO_Job.GetByBOID(JOB_ID).JobContactId;

                }
                else
                {
                    if (this.Move == 7)
                    {
                        // For Move 7, the target item id comes from UsedIn. The pickup side is
                        // filled from CT_FROM_ID or the van, with the stored pickup time and
                        // position.
                        Newtonsoft.Json.Linq.JObject jsonresult = Newtonsoft.Json.Linq.JObject.Parse(UsedIn);
                        STM._DROPOFF_ITEM_ID = (int)(jsonresult["ItemId"]);

                        if (this.CT_FROM_ID > 0)
                        {
                            STM._PICKUP_CONTACT_ID = BO_CONTACT.GetByID(CT_FROM_ID).ContactId;
                        }
                        else
                        {
                            STM._PICKUP_ASSET_ID = BO_User.GetCurrent().FixedAssetID;
                        }

                        STM._PICKUP_DATE = PickupDoneDT;
                        STM._PICKUP_LATITUDE = PickLat;

                        STM._PICKUP_LONGITUDE = PickLong;
                    }
                    else{
                        if (this.CT_TO_ID > 0)
                        {
                            STM._DROPOFF_CONTACT_ID = BO_CONTACT.GetByID(CT_TO_ID).ContactId;
                        }
                        else
                        {
                            STM._DROPOFF_ASSET_ID = BO_User.GetCurrent().FixedAssetID;
                        }
                    }
                }
                STM._DROPOFF_DATE = System.DateTime.Now.ToUniversalTime();
                STM._DROPOFF_LATITUDE = GpsHelper.CurLatitude;

                STM._DROPOFF_LONGITUDE = GpsHelper.CurLongitude;

                // The drop quantity is the row's whole quantity.
                STM._DROPOFF_QUANTITY = this.JST_QTY;

                var Jout = new BO_Outbox();
                Jout.MessageType = "STOCKMOVE";
                Jout.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(STM);
                // Only drops to a contact are queued here. A null contact, as for drops to the van
                // asset, compares false.
                if (STM._DROPOFF_CONTACT_ID>0)
                {
                    if ((BO_Job.GetByBOID(JOB_ID)!=null)&&(BO_Job.GetByBOID(JOB_ID).uid!=null))
                    {
                        Jout._UID = BO_Job.GetByBOID(JOB_ID).uid;
                    }
                    
                    Jout.Save();
                }                
                // Move 7 messages are queued here whatever the contact.
                if (Move == 7)
                {
                    Jout.Save();
                }
                // The row is marked dropped even when nothing was queued, so later calls stop at
                // the guard above.
                Drop_Done = true;
                Drop_DoneDT = DateTime.UtcNow;
                JOB_ID = this.JOB_ID;
                Save();
                // A consumable delivered to a contact leaves the van. The van row is reduced, or
                // deleted when nothing would remain. For example, 5 minus 2 leaves 3, and 2 minus
                // 2 deletes the row.
                if ((JST_Consumable) & (Move == 2) & (STM._DROPOFF_CONTACT_ID > 0))
                {
                    var Cx = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == 0) && (i.STOCK_ID == this.STOCK_ID))).FirstOrDefault();
                    if (Cx != null)
                    {
                        if ((Cx.JST_QTY- JST_QTY) > 0)
                        {
                            Cx.JST_QTY = Cx.JST_QTY - JST_QTY;
                            Cx.Save();
                        }
                        else
                        {
                            Cx.Delete();
                        }
                    }
                }
                if ((JST_Consumable) & (Move == 3) & (STM._DROPOFF_CONTACT_ID > 0))
                {
                    var Cx = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == 0) && (i.STOCK_ID == this.STOCK_ID))).FirstOrDefault();
                    if (Cx != null)
                    {
                        if ((Cx.JST_QTY - JST_QTY) > 0)
                        {
                            Cx.JST_QTY = Cx.JST_QTY - JST_QTY;
                            Cx.Save();
                        }
                        else
                        {
                            Cx.Delete();
                        }
                    }
                }
                // A Move 5 consumable dropped with no contact goes back onto the van. It is added
                // to the existing van row, or a new van row is created.
                if ((JST_Consumable) & (Move == 5) & (STM._DROPOFF_CONTACT_ID == null))
                {
                    
                    //Adding back to engineer van
                    var Cx = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == 0) && (i.STOCK_ID == this.STOCK_ID))).FirstOrDefault();
                    if (Cx != null)
                    {
                        Cx.JST_QTY = Cx.JST_QTY + JST_QTY;
                        Cx.Save();
                    }
                    else
                    {
                        // When there is no van row yet, a new one is created and a STOCKMOVE
                        // picked up from the job contact is queued. The new row is a van row with
                        // JOB_ID 0.
                        var BS = new BO_STOCK()
                        {
                            JST_Consumable = true,
                            STOCK_ID = this.STOCK_ID,
                            Type = this.Type,
                            Ref = this.Ref,
                            Usage = 0,
                            Name = "",
                            JST_QTY = this.JST_QTY,
                        };

                        // The new van row gets its own STOCKMOVE, picked up from the job's
                        // contact, with item id 0 and no job id.
                        var STM2 = new STOCKMOVE();

                        STM2._ITEM_ID = 0;
                        STM2._STOCK_ID = this.STOCK_ID;
                        STM2._JOB_ID = null;
                        STM2._PICKUP_QUANTITY = this.JST_QTY;

                        STM2._PICKUP_CONTACT_ID = BO_Job.GetByBOID(JOB_ID).JobContactId;

                        STM2._PICKUP_DATE = System.DateTime.Now.ToUniversalTime();
                        STM2._PICKUP_LATITUDE = GpsHelper.CurLatitude;

                        STM2._PICKUP_LONGITUDE = GpsHelper.CurLongitude;

                        var Jout2 = new BO_Outbox();
                        Jout2.MessageType = "STOCKMOVE";
                        Jout2.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(STM2);
                        Jout2.Save();

                        // The new row takes the pickup time of that message and is saved as
                        // undropped van stock with JOB_ID 0.
                        BS.PickupDoneDT = STM2._PICKUP_DATE.Value;
                        BS.PickupDone = true;

                        BS.PickLat = GpsHelper.CurLatitude;
                        BS.PickLong = GpsHelper.CurLongitude;

                        BS.Drop_Done = false;
                        BS.JOB_ID = 0;
                        BS.JST_VAN = BO_User.GetCurrent().FixedAssetID;
                        BS.Save();
                    }
                }
            }
        }



        /// <summary>
        /// Runs the pickup and drop steps that the row's Move code and the job's status call for.
        /// Nothing runs unless _JOB_ID is above 0. The Drop_Done guard in SetDrop and the
        /// PickupDone checks here let it be called repeatedly.
        /// </summary>
        public void Confirm(int _JOB_ID)
        {
            var job = BO_Job.GetByID(_JOB_ID);

            if (_JOB_ID > 0)
            {
                // The first stage applies to Move 2 and 3 while the job status is below 4, and to
                // Move 5 and 7 once it is 4 or more.
                if ((((Move == 2) & (job.JobStatus < 4))
                   | ((Move == 3) & (job.JobStatus < 4))
                   | ((Move == 5) & (job.JobStatus >= 4))
                   | ((Move == 7) & (job.JobStatus >= 4))))
                {

                    // For an item, pickup runs once. A Move 5 item with no target contact is
                    // dropped straight away, which SetDrop sends to the van asset.
                    if (JST_ID > 0)
                    {
                        if (PickupDone == false)
                        {
                            SetPickup();
                            if (Move == 5 && CT_TO_ID==0)
                            {
                                SetDrop();
                            }
                        }
                        // A Move 7 item is dropped whenever this stage runs; SetDrop ignores
                        // repeats.
                        if (Move == 7)
                        {
                            SetDrop();
                        }
                    }
                    else
                    {
                        // Rows with JST_ID 0 are only handled here when they are consumables.
                        // Their Move 5 and 7 drops do not wait for a pickup made in the same call.
                        if (JST_Consumable)
                        {
                            if (PickupDone == false)
                            {
                                SetPickup();
                            }
                            if (Move == 5 && CT_TO_ID == 0)
                            {
                                SetDrop();
                            }
                            if (Move == 7)
                            {
                                SetDrop();
                            }
                        }
                    }
                }
                
                // A Move 5 row headed for a contact is dropped once the job status reaches 6.
                if (Move == 5 && job.JobStatus >= 6 && (Drop_Done== false) && (CT_TO_ID>0))
                {
                    SetDrop();
                }
                // Move 6 picks up and drops in one call, at any job status, the first time it
                // runs.
                if ((Move == 6) && (PickupDone == false))
                {
                    SetPickup();
                    SetDrop();
                }
                // Move 2 and 3 drop once the job status reaches 4. For example, at status 2 only
                // the pickup above runs, and a later call at status 4 sends the drop.
                if ((Move == 2) & (job.JobStatus >= 4))
                {
                    SetDrop();
                }
                if ((Move == 3) & (job.JobStatus >= 4))
                {
                    SetDrop();
                }
            }
        }

        /// <summary>
        /// Queues a STOCKUSAGE message and stores the reading. Consumables are ignored without any
        /// message.
        /// </summary>
        public void SetUsage(double _Usage)
        {
            if (JST_Consumable == false)
            {
                STOCKUSAGE STU = new STOCKUSAGE();
                STU.usage = _Usage;
                // The message's stockId is the item id JST_ID, not STOCK_ID.
                STU.stockId = this.JST_ID;
                var Jout = new BO_Outbox();
                Jout.MessageType = "STOCKUSAGE";
                Jout.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(STU);
                Jout.Save();

                Usage = _Usage;
                Save();
            }
        }

        /// <summary>
        /// Saves without first removing other rows for the same job and stock.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Deletes a job's rows whose UPDATE flag is still 1. Paired with UpdateST, this removes
        /// every row of the job that was not reset to 0 in between.
        /// </summary>
        public static void UpdateSTU(int JOB_ID)
        {
            var MyTable = new List<BO_STOCK>();
            lock (MyDataBase.locker)
            {
                // The rows are read under the database lock and deleted after it is released.
                MyTable = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == JOB_ID) && (i.UPDATE == 1))).ToList();
            }
            foreach (var MyItem in MyTable)
            {
                MyItem.Delete();
            }
        }

        /// <summary>
        /// Sets UPDATE to 1 on every row of the job, ready for UpdateSTU.
        /// </summary>
        public static void UpdateST(int JOB_ID)
        {
            var MyTable = new List<BO_STOCK>();
            lock (MyDataBase.locker)
            {
                MyTable = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == JOB_ID))).ToList();
            }
            foreach (var MyItem in MyTable)
            {
                MyItem.UPDATE = 1;
                MyItem.Save(false);
            }
        }

        /// <summary>
        /// Deletes every local row attached to the given job.
        /// </summary>
        public static void Delete(int JOB_ID)
        {
            var MyTable = new List<BO_STOCK>();
            lock (MyDataBase.locker)
            {
                MyTable = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == JOB_ID))).ToList();
            }
            foreach (var MyItem in MyTable)
            {
                MyItem.Delete();
            }
        }

        /// <summary>
        /// Deletes this row by its local ID.
        /// </summary>
        public void Delete()
        {
            MyDataBase.DeleteItem<BO_STOCK>(ID);
        }

        /// <summary>
        /// With Delete true, every row with the same JOB_ID and STOCK_ID is removed first,
        /// including any stored copy of this row, and this row is then saved. For example, two rows
        /// for job 12 and stock 40 are both removed before the save.
        /// </summary>
        public void Save(bool Delete)
        {
            if (Delete)
            {
                MyDataBase.ExecuteQuery("Delete from BO_STOCK where JOB_ID = " + JOB_ID + " and STOCK_ID = " + STOCK_ID);
            }
            MyDataBase.SaveItem<BO_STOCK>(this);
        }


        /// <summary>
        /// Returns the first row for this job and stock pair, or null when there is none.
        /// </summary>
        public static BO_STOCK GetByJSID(int JOB_ID, int STOCK_ID)
        {
            lock (MyDataBase.locker)
            {
                return MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == JOB_ID) && (i.STOCK_ID == STOCK_ID))).FirstOrDefault();
            }
        }
        
        /// <summary>
        /// Returns the row with this local ID, or null when there is none.
        /// </summary>
        public static BO_STOCK GetByID(int ID)
        {
            lock (MyDataBase.locker)
            {
                return MyDataBase.me.Table<BO_STOCK>().Where(i => (i.ID == ID)).FirstOrDefault();
            }
        }


        /// <summary>
        /// Records stock collected from a contact. It always queues a STOCKMOVE with only pickup
        /// fields, then adds a consumable to its van row or moves an item onto the van.
        /// </summary>
        public void InsertConsumable(int CONTACT_ID)
        {
            //Add consumables into the data base
            var st = MyDataBase.me.Table<BO_STOCK>().Where(i => ((i.JOB_ID == 0) && (i.STOCK_ID == this.STOCK_ID))).FirstOrDefault();
            // Items are matched by JST_ID whatever their job. Consumables are matched by the van
            // row for their STOCK_ID.
            if (JST_Consumable == false)
            {
                st = MyDataBase.me.Table<BO_STOCK>().Where(i => (i.JST_ID == JST_ID)).FirstOrDefault();
            }

            var STM = new STOCKMOVE();
            // Zero item and job ids are sent as null.
            STM._ITEM_ID = (this.JST_ID == 0) ? (int?) null : this.JST_ID;
            STM._STOCK_ID = this.STOCK_ID;

            STM._JOB_ID = this.JOB_ID == 0 ? (int?) null : this.JOB_ID;
            STM._PICKUP_CONTACT_ID = CONTACT_ID;
            STM._PICKUP_DATE = System.DateTime.Now.ToUniversalTime();
            STM._PICKUP_LATITUDE = GpsHelper.CurLatitude;

            STM._PICKUP_LONGITUDE = GpsHelper.CurLongitude;
            STM._PICKUP_QUANTITY = this.JST_QTY;

            var Jout = new BO_Outbox();
            Jout.MessageType = "STOCKMOVE";
            if ((BO_Job.GetByBOID(JOB_ID) != null) && (BO_Job.GetByBOID(JOB_ID).uid != null))
            {
                Jout._UID = BO_Job.GetByBOID(JOB_ID).uid;
            }
            Jout.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(STM);

            Jout.Save();
            
            // A consumable is added to the existing van row's quantity. With no van row, this row
            // itself is saved as picked up.
            if (this.JST_Consumable)
            {


                if (st != null)
                {
                    st.JST_QTY = st.JST_QTY + JST_QTY;
                    st.Save();
                }
                else
                {
                    PickupDone = true;
                    PickupDoneDT = DateTime.UtcNow;
                    PickLat = GpsHelper.CurLatitude;

                    PickLong = GpsHelper.CurLongitude;
                    Save();
                }
            }
            else
            {
                // An existing item row is moved onto the van: JOB_ID 0, picked up and not dropped,
                // with fresh UTC times and position. This object itself is not saved in that case.
                if (st != null)
                {
                    st.PickupDone = true;
                    st.JOB_ID = 0;
                    st.Drop_Done = false;
                    st.Drop_DoneDT = DateTime.UtcNow;
                    st.PickupDoneDT = DateTime.UtcNow;
                    st.PickLat = GpsHelper.CurLatitude;

                    st.PickLong = GpsHelper.CurLongitude;
                    st.Save();
                }
                else
                {
                    PickupDone = true;
                    PickupDoneDT = DateTime.UtcNow;
                    Drop_Done = false;
                    Drop_DoneDT = DateTime.UtcNow;
                    PickLat = GpsHelper.CurLatitude;

                    PickLong = GpsHelper.CurLongitude;
                    Save();

                }
            }
        }

        /// <summary>
        /// Builds three display lines: the description with usage, an instruction, and a status.
        /// Job only decides which set of texts is used; the row's own JOB_ID supplies the job and
        /// contact details.
        /// </summary>
        public List<string> loaddata(int Job){
            List<string> MyList = new List<string>();
            // All three slots are filled first so they can be assigned by index. Any slot not set
            // by the switch stays empty, for example for Move codes with no case.
            MyList.Add("");
            MyList.Add("");
            MyList.Add("");

            MyList[0] = Type + " " + Name + " " + Ref + " Usage : " + Usage;
            if (Job == 0)
            {
                var Job1 = BO_Job.GetByBOID(this.JOB_ID);
                // Contact 1 of the job gives the pickup place and contact 2 the drop place. Both
                // are read before the switch, whatever the Move code.
                var CC1 = BO_CONTACT.GetForJob(this.JOB_ID, 1);
                var CC2 = BO_CONTACT.GetForJob(this.JOB_ID, 2);
                switch (this.Move)
                {
                    case 1:
                        {
                            MyList[1] = "Nothing to do";
                            break;
                        }
                    case 2:
                        {
                            // The date format gives the short day name, day, short month name,
                            // four-digit year and 24-hour time.
                            MyList[1] = "Take it with you for job " + Job1.JobReference + " " + Job1.JobContact_ContactName + " on " + Job1.JobStart.ToString("ddd dd MMM yyyy HH:mm");
                            if (this.PickupDone == true)
                            {
                                MyList[2] = "Done  " + this.PickupDoneDT.ToString("ddd dd MMM yyyy HH:mm");
                            }
                            else
                            {
                                MyList[2] = "Pickup from " + CC1.ContactName + " (" + CC1.ContactPostCode + " " + CC1.ContactTown + ")";
                            }
                            break;
                        }
                    case 3:
                        {
                            if (Job1.JobStatus < 6)
                            {
                                MyList[1] = "Take it with you for job " + Job1.JobReference + " " + Job1.JobContact_ContactName + " on " + Job1.JobStart.ToString("ddd dd MMM yyyy HH:mm");
                                if (this.PickupDone == true)
                                {
                                    MyList[2] = "Done  " + this.PickupDoneDT.ToString("ddd dd MMM yyyy HH:mm");
                                }
                                else
                                {
                                    MyList[2] = "Pickup from " + CC1.ContactName + " (" + CC1.ContactPostCode + ")";
                                }
                            }
                            else
                            {
                                MyList[1] = "Deliver this item to another location";
                                if (this.Drop_Done)
                                {
                                    MyList[2] = "Done  " + this.PickupDoneDT.ToString("ddd dd MMM yyyy HH:mm");
                                }
                                else
                                {
                                    MyList[2] = "Drop to " + CC2.ContactName + " (" + CC2.ContactPostCode + ")";
                                }
                            }
                            break;
                        }
                    case 5:
                        {
                            // A Move 5 row on a job below status 6 leaves the instruction and
                            // status lines empty.
                            if (Job1.JobStatus < 6)
                            {
                                //waiting to be transfered from engineer van
                            }
                            else
                            {
                                MyList[1] = "Deliver this item to another location";
                                if (this.Drop_Done)
                                {
                                    MyList[2] = "Done  " + this.Drop_DoneDT.ToString("ddd dd MMM yyyy HH:mm");
                                }
                                else
                                {
                                    MyList[2] = "Drop to " + CC2.ContactName + " (" + CC2.ContactPostCode + ")";
                                }
                            }
                            break;
                        }
                }

            }
            else
            {
                // With a nonzero Job the texts report confirmations; while a step is pending they
                // show a waiting message instead.
                var Job1 = BO_Job.GetByBOID(this.JOB_ID);

                switch (this.Move)
                {
                    case 1:
                        {
                            MyList[1] = "Nothing to do";
                            break;
                        }
                    case 6:
                        {
                            MyList[1] = " job locattion  leave it there";
                          
                            break;
                        }
                    case 2:
                        {
                            // For Move 2, the job status decides the step shown. Below 4 the line
                            // shows the pickup, and from 4 onward the drop.
                            if (Job1.JobStatus < 4)
                            {
                                MyList[1] = "Take it with you for job " + Job1.JobReference + " " + Job1.JobContact_ContactName + " on " + Job1.JobStart.ToString("ddd dd MMM yyyy HH:mm");
                                if (this.PickupDone == true)
                                {
                                    MyList[2] = "Confirmed  " + this.PickupDoneDT.ToString("ddd dd MMM yyyy HH:mm");
                                }
                                else
                                {
                                    MyList[2] = "Wait for engineer to confirm";
                                }
                            }
                            else
                            {
                                MyList[1] = "Drop it  the job location";
                                if (this.Drop_Done)
                                {
                                    MyList[2] = "Confirmed  " + this.Drop_DoneDT.ToString("ddd dd MMM yyyy HH:mm");
                                }
                                else
                                {
                                    MyList[2] = "Wait for engineer to confirm";
                                }
                            }
                            break;
                        }
                    case 3:
                        {
                            if (Job1.JobStatus < 6)
                            {
                                MyList[1] = "Take it with you for job " + Job1.JobContact_ContactName + "  " + Job1.JobStart.ToString("ddd dd MMM yyyy HH:mm");
                                if (this.PickupDone == true)
                                {
                                    MyList[2] = "Confirmed  " + this.PickupDoneDT.ToString("ddd dd MMM yyyy HH:mm");
                                }
                                else
                                {
                                    // Contacts are only read when a pickup or drop is still
                                    // pending.
                                    var CC1 = BO_CONTACT.GetForJob(this.JOB_ID, 1);

                                    MyList[2] = "Pickup from " + CC1.ContactName + " (" + CC1.ContactPostCode + ")";
                                }
                            }
                            else
                            {
                                MyList[1] = "Deliver this item to another location";
                                if (this.Drop_Done)
                                {
                                    MyList[2] = "Confirmed  " + this.PickupDoneDT.ToString("ddd dd MMM yyyy HH:mm");
                                }
                                else
                                {
                                    var CC2 = BO_CONTACT.GetForJob(this.JOB_ID, 2);

                                    MyList[2] = "Drop to " + CC2.ContactName + " (" + CC2.ContactPostCode + ")";
                                }
                            }
                            break;
                        }
                    case 5:
                        {
                            //When from eng van -> warehouse
                            if (Job1.JobStatus >= 4)
                            {
                                MyList[1] = "Take it with you ";
                                if (this.PickupDone == true)
                                {
                                    MyList[2] = "Confirmed  " + this.PickupDoneDT.ToString("ddd dd MMM yyyy HH:mm");
                                }
                                else
                                {
                                    MyList[2] = "Wait for engineer to confirm";
                                }
                            } 
                            else{
                                if (Job1.JobStatus >= 6)
                                {
                                    MyList[1] = "Deliver this item to another location";
                                    if (this.Drop_Done)
                                    {
                                        MyList[2] = "Confirmed  " + this.Drop_DoneDT.ToString("ddd dd MMM yyyy HH:mm");
                                    }
                                    else
                                    {
                                        var CC2 = BO_CONTACT.GetForJob(this.JOB_ID, 2);
                                        MyList[2] = "Drop to " + CC2.ContactName + " (" + CC2.ContactPostCode + ")";
                                    }
                                }
                            }

                            break;
                        }
                }
            }
            return MyList;
        }

       
        /// <summary>
        /// Status 0 lists the van. With STOCK 0 it lists the rows on the current user's van asset
        /// that are on no job. Otherwise STOCK is a local row ID whose STOCK_ID selects the
        /// undropped van rows.
        /// Any other Status is taken as a job id, and only rows with a matching BO_JOB row are
        /// listed.
        /// </summary>
        public static List<BO_STOCK_ITEM2> GetList(int Status, int STOCK)
        {
        
            
            // Status 0 returns van rows. With STOCK 0 it lists everything on the user's van with
            // no job.
            if (Status == 0)
            {
                if (STOCK == 0)
                {
                    var SQL = "Select S.JST_Consumable,S.JST_QTY,S.ID,S.JOB_ID,S.Name,S.Type,S.Ref,S.Usage,S.Move,S.PickupDone,S.Drop_Done,S.STOCK_ID from BO_STOCK as S  where S.JST_VAN = " + BO_User.GetCurrent().FixedAssetID + " and S.JOB_ID = 0";
                    List<BO_STOCK_ITEM2> MyList = MyDataBase.GetList<BO_STOCK_ITEM2>(SQL);
                    return MyList;
                }
                else
                {
                    var STOCK1 = GetByID(STOCK);
                    // The STOCK row's STOCK_ID selects all undropped van rows of the same stock,
                    // whatever van they are on. JST_ID is included so items can be told apart.
                    var SQL = "Select S.JST_Consumable,S.JST_QTY,S.ID,S.JOB_ID,S.Name,S.Type,S.Ref,S.Usage,S.Move,S.PickupDone,S.Drop_Done,S.STOCK_ID,S.JST_ID from BO_STOCK as S  where S.STOCK_ID = " + STOCK1.STOCK_ID + " and " + " S.JOB_ID = 0 and S.Drop_Done = 0";
               
                    List<BO_STOCK_ITEM2> MyList = MyDataBase.GetList<BO_STOCK_ITEM2>(SQL);
                    return MyList;
                }
            }
            else
            {
                // Status is used as the job id. The inner join drops rows with no matching BO_JOB
                // row. Move 2, 3, 6 and 7 rows are always listed, Move 5 only once the job status
                // is 4 or more, and Move 1 rows never.
                var SQL = "Select S.CT_TO_ID,S.CT_FROM_ID,S.JST_Consumable,S.JST_QTY,S.PickupDoneDT,S.Drop_DoneDT,S.ID,S.JOB_ID,S.Name,S.Type,S.Ref,S.Usage,S.Move,S.PickupDone,S.Drop_Done,J.JobStatus,J.JobContact_ContactName,J.JobReference,J.JobStart from BO_STOCK as S inner join BO_JOB as J on S.JOB_ID = J.JobId where S.JOB_ID = " + Status + " and " + " (S.Move = 2 or S.Move = 3 or S.Move = 7  or S.Move = 6 or (S.Move = 5 and " + " J.JobStatus >= 4))";
             
                List<BO_STOCK_ITEM2> MyList = MyDataBase.GetList<BO_STOCK_ITEM2>(SQL);

                return MyList;
            }
        }
        
    }
}
