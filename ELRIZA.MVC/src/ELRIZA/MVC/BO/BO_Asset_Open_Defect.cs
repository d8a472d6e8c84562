/*
 * Keeps a local copy of one asset's open defects and lets the user action them. VerifyAsset stores
 * the asset in the shared static ASSETID and requests the list from the web. DataRep then replaces
 * that asset's rows and raises ON_ASSET_REP. DataRep reads ASSETID when the reply arrives, so it
 * files the rows under the asset of the most recent VerifyAsset call. Actioned queues a
 * DEFECTACTION outbox message and removes the row, and reads go through MyDataBase.locker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;
using Newtonsoft.Json;


namespace ELRIZA.MVC.BO
{
    public partial class BO_Asset_Open_Defect : IBusinessEntity
    {
        [AutoIncrement, PrimaryKey]
        public int ID { get; set; }
        public int Bo_Id { get; set; }
        public int Type_Id { get; set; }
        public int Asset_Id { get; set; }
        public DateTime Date { get; set; }
        public string Ressource { get; set; }
        public string Notes { get; set; }
        public string Action { get; set; }
        public string User { get; set; }
        public string Name { get; set; }

        #region REp

        public delegate void ASSET_REP(bool OK);
        public static int ASSETID;
        /// <summary>
        /// Backing delegate for ON_ASSET_REP; it is null while nobody subscribes, which DataRep
        /// checks before raising.
        /// </summary>
        static ASSET_REP gi;
        public static event ASSET_REP ON_ASSET_REP
        {
            add
            {
                ASSET_REP temp;
                // Retries until no other thread has changed gi between the read and the swap, so
                // concurrent subscriptions are not lost.
                do
                {
                    temp = gi;
                    ASSET_REP newMethodChangedH = (ASSET_REP)Delegate.Combine(temp, value);
                } while (System.Threading.Interlocked.CompareExchange<ASSET_REP>(ref gi, (ASSET_REP)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                ASSET_REP temp;
                // Same compare-and-swap loop as add, removing the handler instead.
                do
                {
                    temp = gi;
                    ASSET_REP newMethodChangedH = (ASSET_REP)Delegate.Remove(temp, value);
                } while (System.Threading.Interlocked.CompareExchange<ASSET_REP>(ref gi, (ASSET_REP)Delegate.Remove(temp, value), temp) != temp);
            }
        }
        public static void VerifyAsset(int ASSET_ID, Android.Content.Context CT)
        {
            ASSETID = ASSET_ID;
            // On a serial server no request is made, so ON_ASSET_REP is not raised for this call.
            if (!ServerHelper.IsSerialServer)
            {
                WebHelper w = new WebHelper();
                w.OnGetDataResponse += new WebHelper.GetDataResponse(DataRep);
                w.GetDataFromWeb(string.Format("device.fieldservice.example/s01.ashx?M=DEFECTOPEN&C={0}&A={1}", BO_Device.GetCurrent().CustomerID, ASSET_ID), CT);
            }

        }


        /// <summary>
        /// The DEFECTOPEN reply for ASSETID: the list of its open defects (keys are this class's
        /// property names), which replaces the asset's rows. ON_ASSET_REP says whether the list
        /// came; it is raised on failure too, since the screen waits for it.
        /// </summary>
        static void DataRep(string Data, Android.Content.Context CT)
        {
            bool OK = false;
            try
            {
                // Parsed before anything is deleted, so data that fails to parse leaves the
                // existing rows untouched and reports false.
                List<BO_Asset_Open_Defect> LI = JsonConvert.DeserializeObject<List<BO_Asset_Open_Defect>>(Data);
                foreach (BO_Asset_Open_Defect D in GetAll(ASSETID))
                {
                    D.Delete();
                }
                foreach (BO_Asset_Open_Defect D in LI)
                {
                    // Zeroed so the AutoIncrement key is not taken from the reply.
                    D.ID = 0;
                    // Every row is filed under the requested asset, whatever the reply says.
                    D.Asset_Id = ASSETID;
                    D.Save();
                }
                OK = true;
            }
            catch
            {
            }
            if (gi != null)
                gi(OK);
        }

        #endregion
        public static BO_Asset_Open_Defect GetByID(int ID)
        {
            lock (MyDataBase.locker)
            {
                // Null when no row has this ID.
                return (from i in MyDataBase.me.Table<BO_Asset_Open_Defect>() where i.ID == ID select i).FirstOrDefault();
            }
        }

        public void Delete()
        {
            MyDataBase.DeleteItem<BO_Asset_Open_Defect>(this.ID);
        }
        public void Save()
        {
            MyDataBase.SaveItem<BO_Asset_Open_Defect>(this);
        }

        /// <summary>
        /// Stores the action locally, then queues it for the server as a DEFECTACTION message
        /// carrying the asset, defect type, current UTC time and note. It then deletes the row, so
        /// the defect no longer shows as open.
        /// </summary>
        public void Actioned(string Action)
        {

            this.Action = Action;
            Save();
            BO_Asset_Open_DefectBO b = new BO_Asset_Open_DefectBO()
            {
                _ASSET_ID = this.Asset_Id,
                _DEFECT_TYPE_ID = this.Type_Id,
                _DATE = DateTime.UtcNow,
                _NOTE = Action
            };
            new BO_Outbox() { MessageType = "DEFECTACTION", JSON = JsonConvert.SerializeObject(b) }.Save();
            Delete();
        }

        public static List<BO_Asset_Open_Defect> GetAll(int ASSET_ID)
        {
            lock (MyDataBase.locker)
            {
                // Newest defects come first.
                return (from i in
                            MyDataBase.me.Table<BO_Asset_Open_Defect>().Where(i => i.Asset_Id == ASSET_ID)
                        orderby i.Date descending
                        select i).ToList();
            }
        }
    }
}
