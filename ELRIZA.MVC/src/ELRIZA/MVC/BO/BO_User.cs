/*
 * Holds the locally stored user profile and handles login. VerifyUser sets the code and clears the
 * cached record, then has WebHelper fetch the server's login reply on a background thread. DataRep
 * copies that reply into the stored record for the code, or a new one. It marks that record as the
 * only current user, saves it and raises OnVerifyUserResponse. GetCurrent serves a static cached
 * record, found by CurCode or else by the IsCurrent flag.
 */
using ELRIZA.MVC.SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQL;
using Newtonsoft.Json.Linq;


namespace ELRIZA.MVC.BO
{
    /// <summary>
    /// Row of the BO_User table; ID stays 0 until first saved, and MyDataBase.SaveItem uses that to
    /// choose between insert and update.
    /// </summary>
    public class BO_User : IBusinessEntity
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public int User_ID { get; set; }
        public int Group_ID { get; set; }
        public int Web_User_ID { get; set; }
        public int Last_Message_ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Culture { get; set; }
        public string TimeZone { get; set; }
        public string Distance { get; set; }
        public string Currency { get; set; }
        public int FixedAssetID { get; set; }
        public int RFixedAssetID { get; set; }
        public string FixedAssetReg { get; set; }
        public bool OneJOB { get; set; }
        public int NBHOURSHOW { get; set; }
        public int NBHOURDEL { get; set; }
        public bool FORCECHECK { get; set; }
        public bool QUICKCHECK { get; set; }
        public bool FORCETIME { get; set; }
        public bool EDITTIME { get; set; }
        public bool EDITEXPTIME { get; set; }
        public bool FORCETIMEEND { get; set; }
        public bool NOASSET { get; set; }
        public bool EDITJOB { get; set; }
        public int VESRSION { get; set; }
        public bool IsCurrent { get; set; }
        public bool PrintName { get; set; }
        public int TrackProfile { get; set; }
        public int SecondSendPoint { get; set; }
        public int HeadingMax { get; set; }

        public long CALAMP { get; set; }

        public bool ShowExpenses { get; set; }
        public bool WorkSheetOption { get; set; }

        /// <summary>
        /// Defaults for a new record before the server fills it: NOASSET stays true until a
        /// successful online login sets it false, and SecondSendPoint 60 and HeadingMax 95 hold
        /// until Configuration values replace them.
        /// </summary>
        public BO_User()
        {
            NOASSET = true;
            CALAMP = 0;
            EDITJOB = false;
            ShowExpenses = true;
            SecondSendPoint = 60;
            HeadingMax = 95;
        }


        /// <summary>
        /// Code of the user being logged in; GetCurrent and DataRep match stored records against
        /// it.
        /// </summary>
        public static string CurCode = "";

        public static BO_User GetCurrent()
        {
            return GetCurrent(true);
        }

        /// <summary>
        /// Static cache; once set, GetCurrent returns it without querying until VerifyUser sets it
        /// back to null.
        /// </summary>
        private static BO_User me = null;

        /// <summary>
        /// Queries only when the cache is empty: first by CurCode, then, if nothing matches and
        /// GetLast is true, by the IsCurrent flag. With GetLast false a miss leaves the cache null,
        /// so the next call queries again.
        /// </summary>
        public static BO_User GetCurrent(bool GetLast)
        {
            if (me == null)
            {
                lock (MyDataBase.locker)
                {
                    string CD = CurCode;
                    me = (from x in MyDataBase.me.Table<BO_User>() where x.Code == CD select x).FirstOrDefault();
                }
                if (me == null & GetLast)
                {
                    me = GetLastCurrent();
                    return me;
                }
                return me;
            }
            return me;
        }

        /// <summary>
        /// First record with IsCurrent set, or null; DataRep clears the flag on every record before
        /// setting it on one.
        /// </summary>
        public static BO_User GetLastCurrent()
        {
            BO_User cur = null;
            lock (MyDataBase.locker)
            {
                cur = (from x in MyDataBase.me.Table<BO_User>() where x.IsCurrent == true select x).FirstOrDefault();
            }
            return cur;
        }

        public delegate void VerifyUserResponse(bool Result);

        /// <summary>
        /// Raised with the login outcome, from DataRep on the WebHelper thread or from VerifyUser's
        /// catch; it is invoked without a null check, so a handler is attached before VerifyUser
        /// runs.
        /// </summary>
        public static event VerifyUserResponse OnVerifyUserResponse;

        public void Save()
        {
            MyDataBase.SaveItem<BO_User>(this);

        }

        public void Delete()
        {
            MyDataBase.DeleteItem<BO_User>(this.ID);
        }

        /// <summary>
        /// When ServerHelper.IsSerialServer is true nothing is requested and no response is raised
        /// here. Only the part of the URL from '?' on is used, since WebHelper prefixes it with
        /// BO_Outbox.Server.
        /// </summary>
        public static void VerifyUser(string UserCode, Android.Content.Context CT)
        {
            me = null;
            CurCode = UserCode;
            try
            {
                if (!ServerHelper.IsSerialServer)
                {
                    WebHelper helper = new WebHelper();
                    helper.OnGetDataResponse += new WebHelper.GetDataResponse(DataRep);
                    helper.GetDataFromWeb(string.Format("device.example/s01.ashx?M=LOGIN&C={0}&D={1}&code={2}&P=1", BO_Device.GetCurrent().CustomerID, BO_Device.GetCurrent().DeviceID, UserCode), CT);
                }
            }
            catch
            {
                OnVerifyUserResponse(false);
            }


        }
        /// <summary>
        /// Runs on WebHelper's background thread. A reply other than empty or Error is parsed as
        /// JSON; any exception, including a missing field in the casts below, ends in a false
        /// response.
        /// </summary>
        public static void DataRep(string Data, Android.Content.Context CT)
        {
            try
            {
                if (Data != "" & Data != "Error")
                {
                    JObject o = JObject.Parse(Data);
                    var status = o["Status"];
                    if (status != null)
                    {
                        OnVerifyUserResponse(false);
                    }
                    else
                    {
                        // Looks up the record for CurCode without the IsCurrent fallback, so an
                        // unknown code gets a new record instead of reusing another user's row.
                        me = GetCurrent(false);
                        if (me == null)
                        {
                            me = new BO_User();
                        }
                        if (BO_Asset.ASSET_CALAMP > 0)
                        {
                            me.CALAMP = BO_Asset.ASSET_CALAMP;
                        }
                        me.Code = CurCode;
                        me.Culture = (string)o["Culture"];
                        me.Name = (string)o["Name"];
                        me.User_ID = (int)o["Id"];
                        // UserId is optional: missing or non-integer gives 0 instead of failing
                        // the login.
                        try
                        {
                            me.Web_User_ID = (int)o["UserId"];
                        }
                        catch
                        {
                            me.Web_User_ID = 0;
                        }
                        me.Currency = (string)o["Currency"];
                        me.TimeZone = (string)o["TimeZone"];
                        me.Distance = (string)o["Distance"];
                        // The server's FixedAsset wins, then the local asset matching CALAMP, else
                        // the asset is cleared; if CALAMP matches no asset, earlier values stay.
                        if (o["FixedAsset"] != null)
                        {
                            me.FixedAssetID = (int)o["FixedAsset"]["Id"];
                            me.RFixedAssetID = (int)o["FixedAsset"]["Id"];
                            me.FixedAssetReg = (string)o["FixedAsset"]["Reg"];
                        }
                        else if (me.CALAMP > 0)
                        {
                            BO_Asset assetcalamp = BO_Asset.GetByCalampID(me.CALAMP);
                            if (assetcalamp != null)
                            {
                                me.FixedAssetID = assetcalamp.BO_ID;
                                me.RFixedAssetID = assetcalamp.BO_ID;
                                me.FixedAssetReg = assetcalamp.REG;
                            }
                        }
                        else
                        {
                            me.FixedAssetID = 0;
                            me.FixedAssetReg = "";
                        }
                        me.OneJOB = (bool)o["OneJobAtTime"];
                        me.NBHOURDEL = (int)o["DeleteJob"];
                        me.NBHOURSHOW = (int)o["ShowJob"];
                        me.Group_ID = (int)o["GroupId"];
                        me.FORCECHECK = (bool)o["ForceVehicleCheck"];
                        me.QUICKCHECK = (bool)o["QuickVehicleCheck"];
                        me.FORCETIMEEND = (bool)o["ForceTimeSheetEnd"];
                        me.FORCETIME = (bool)o["ForceTimeSheet"];
                        me.EDITTIME = (bool)o["CanEditSheetTime"];
                        me.EDITEXPTIME = (bool)o["CanEditExpTime"];
                        me.PrintName = (bool)o["PrintName"];
                        me.NOASSET = false;
                        me.EDITJOB = (bool)o["EditJob"];
                        me.WorkSheetOption = (bool)o["JobIssueWorksheetOptional"];
                        BO_Device.GetCurrent().Private = (bool)o["NoPrivate"];
                        BO_Device.GetCurrent().save();

                        // Every stored user is cleared and saved before me is flagged, so the
                        // final SaveItem leaves me as the only current record even when me is in
                        // this list.
                        IEnumerable<BO_User> users = MyDataBase.GetItems<BO_User>();
                        foreach (BO_User user in users)
                        {
                            user.IsCurrent = false;
                            user.Save();
                        }
                        me.IsCurrent = true;
                        // Configuration values are parsed from their text; a missing key throws
                        // and the login reports false.
                        me.TrackProfile = int.Parse(o["Configuration"]["PhoneTrack"].ToString());
                        me.SecondSendPoint = int.Parse(o["Configuration"]["SecondMin"].ToString());
                        me.HeadingMax = int.Parse(o["Configuration"]["HeadingMax"].ToString());
                        MyDataBase.SaveItem<BO_User>(me);
                        OnVerifyUserResponse(true);
                        BO_Job.CleanJob();
                    }

                }
                else
                {
                    // Offline fallback for an empty or Error reply: a code stored on the device
                    // before is accepted with its saved settings, an unknown one is rejected.
                    me = GetCurrent(false);
                    if (me != null)
                    {
                        // last setting by default
                        IEnumerable<BO_User> users = MyDataBase.GetItems<BO_User>();
                        foreach (BO_User user in users)
                        {
                            user.IsCurrent = false;
                            user.Save();
                        }
                        me.IsCurrent = true;
                        MyDataBase.SaveItem<BO_User>(me);
                        OnVerifyUserResponse(true);

                    }
                    else
                    {
                        OnVerifyUserResponse(false);
                    }
                }
            }
            catch (Exception)
            {
                OnVerifyUserResponse(false);
            }



        }
    }
}
