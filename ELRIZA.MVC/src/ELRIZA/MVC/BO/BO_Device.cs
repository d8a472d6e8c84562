using System;
using System.Linq;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;
using Newtonsoft.Json.Linq;

namespace ELRIZA.MVC.BO
{
    /// <summary>
    /// The one stored row that identifies the device: C= and D= on every server URL.
    /// </summary>
    public class BO_Device : IBusinessEntity
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string CustomerID { get; set; }
        public string DeviceID { get; set; }
        public int DeivceOrientation { get; set; }
        public bool Private { get; set; }

        private static BO_Device me = null;

        /// <summary>
        /// Cached, so a field set on one call is saved by save() on another. Null when no row is stored.
        /// </summary>
        public static BO_Device GetCurrent()
        {
            if (me == null)
            {
                lock (MyDataBase.locker)
                {
                    me = MyDataBase.me.Table<BO_Device>().FirstOrDefault();
                }
            }
            return me;
        }

        public void save()
        {
            MyDataBase.SaveItem<BO_Device>(this);
        }

        public delegate void VerifyDeviceIDResponse(bool Result);

        public static event VerifyDeviceIDResponse OnVerifyDeviceIDResponse;

        /// <summary>
        /// id is a hardware serial, the phone's device id or a company id typed by the user.
        /// </summary>
        public static void VerifyDeviceID(string id, Android.Content.Context CT)
        {
            try
            {
                WebHelper helper = new WebHelper();
                helper.OnGetDataResponse += new WebHelper.GetDataResponse(DataRep);
                helper.GetDataFromWeb(string.Format("device.example/s01.ashx?M=DEVICE&id={0}", id), CT);
            }
            catch
            {
                OnVerifyDeviceIDResponse(false);
            }
        }

        public static void DataRep(string Data, Android.Content.Context CT)
        {
            try
            {
                if (Data != "" & Data != "Error")
                {
                    JObject o = JObject.Parse(Data);
                    if (o["Status"] != null)
                    {
                        OnVerifyDeviceIDResponse(false);
                    }
                    else
                    {
                        BO_Device device = GetCurrent();
                        if (device == null)
                        {
                            device = new BO_Device();
                        }
                        device.CustomerID = (string)o["CustomerID"];
                        device.DeviceID = (string)o["DeviceID"];
                        device.save();
                        me = device;
                        OnVerifyDeviceIDResponse(true);
                    }
                }
                else
                {
                    OnVerifyDeviceIDResponse(false);
                }
            }
            catch (Exception)
            {
                OnVerifyDeviceIDResponse(false);
            }
        }
    }
}
