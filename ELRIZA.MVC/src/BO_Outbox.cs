/*
 * A persistent queue of outgoing messages. Each new row gets defaults: due now, priority 1, and
 * the current user's id as ResID when a user exists. It is then saved. ProcessData takes rows in
 * ascending ID order and passes each to SendData, which deflate-compresses the JSON and uploads it
 * to Server. Replies are logged in BO_OutboxREP. The static Sending lock lets only one send pass
 * run at a time.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Net;using System.Text;using ELRIZA.MVC.SQL;using ELRIZA.MVC.SQLite;using Java.Util.Zip;namespace ELRIZA.MVC.BO{public class BO_Outbox:IBusinessEntity{public BO_Outbox()
            {_UID = null;CreateDate = DateTime.Now;NextDateSend = DateTime.Now;ApplicationName = "DALRIREX";Version = 1;Priority = 1;NBERROR = 0;if (BO_User.GetCurrent() != null){ResID = BO_User.GetCurrent().User_ID;}}[ELRIZA.MVC.SQLite.AutoIncrement, ELRIZA.MVC.SQLite.PrimaryKey]public int ID { get; set; }public DateTime CreateDate { get; set; }public DateTime NextDateSend { get; set; }public string ApplicationName { get; set; }public string MessageType { get; set; }public int Priority { get; set; }public int Version { get; set; }public int ObjectID { get; set; }public int ResID { get; set; }public string JSON { get; set; }public static int? jobid = null;public string _UID { get; set; }public int NBERROR { get; set; }
            /// <summary>
            /// Uses the SERVER_URL environment variable when it is set; otherwise it falls back to
            /// a fixed endpoint.
            /// </summary>
            public static string Server = System.Environment.GetEnvironmentVariable("SERVER_URL") ?? "https://device.telremex.com/S01.ashx";
            public void Save() 
            {
                  MyDataBase.SaveItem<BO_Outbox>(this);
            }
            /// <summary>
            /// Returns every queued row whose _UID equals UID, or an empty list when there is none.
            /// </summary>
            public static List<BO_Outbox> GetAllByUID(string UID)
            {
                List<BO_Outbox> tmp = new List<BO_Outbox>();
                tmp = MyDataBase.me.Table<BO_Outbox>().Where(i => i._UID == UID).ToList();
                return tmp;
            }
            /// <summary>
            /// Loads all rows and takes the lowest ID as the oldest, returning null on an empty
            /// queue. NextDateSend plays no part here, so a head row that is still waiting holds
            /// back the rows behind it.
            /// </summary>
            public static BO_Outbox GetOutBox()
            {
                List<BO_Outbox> tmp = MyDataBase.GetItems<BO_Outbox>().ToList();
                if (tmp.Count > 0) return tmp.OrderBy(i => i.ID).ToList()[0];
                return null;
            }
            public void Delete()
            { MyDataBase.DeleteItem<BO_Outbox>(this.ID); }
            private static object Sending = new object();
            /// <summary>
            /// Sends the queue oldest first. A row the server answers ({"Status":...}) is logged in
            /// BO_OutboxREP and removed; for an answered JOBNEW the new server job id (in "Error")
            /// goes to the local job and the rows queued for it. A failed send stops the pass and
            /// the row waits 30 s, so no row overtakes another.
            /// </summary>
            public static void ProcessData()
            {
                // Two callers can't upload the same head row at once.
                lock (Sending)
                {
                    BO_Device Device = BO_Device.GetCurrent();
                    BO_Outbox Out = GetOutBox();
                    // The loop ends when there is no device, the queue is empty, or the head row
                    // is not yet due.
                    while (Device != null && Out != null && Out.NextDateSend <= DateTime.Now)
                    {
                        // For example, customer 5, device 12, user 3 and a JOBNEW with ObjectID 0
                        // produce Server?C=5&D=12&R=3&M=JOBNEW&O=0.
                        string URL = string.Format("{0}?C={1}&D={2}&R={3}&M={4}&O={5}", Server, Device.CustomerID, Device.DeviceID, Out.ResID, Out.MessageType, Out.ObjectID);
                        string REP = SendData(URL, Out);
                        Newtonsoft.Json.Linq.JObject Reply = null;
                        // SendData returns "ERROR" on failure; that text doesn't parse, so Reply
                        // stays null and the row is treated as unsent.
                        try { Reply = Newtonsoft.Json.Linq.JObject.Parse(REP); } catch { }
                        if (Reply == null || Reply["Status"] == null)
                        {
                            Out.NBERROR++;
                            Out.NextDateSend = DateTime.Now.AddSeconds(30);
                            Out.Save();
                            return;
                        }
                        // Any reply that has a Status is logged and its row deleted, whether or
                        // not the status is "Ok".
                        new BO_OutboxREP() { CreateDate = DateTime.Now, URL = URL, REP = REP, JSON = Out.JSON }.Save();
                        if (Out.MessageType == "JOBNEW" && (string)Reply["Status"] == "Ok")
                        {
                            string UID = (string)Newtonsoft.Json.Linq.JObject.Parse(Out.JSON)["_UID"];
                            // If "Error" is not an integer, int.Parse throws before the delete, so
                            // the row stays at the head.
                            if (UID != null) BO_Job.UpdateJob(UID, int.Parse((string)Reply["Error"]));
                        }
                        Out.Delete();
                        // The head is read again from the database, so rows that UpdateJob just
                        // changed are sent in their new state.
                        Out = GetOutBox();
                    }
                }
            }
            /// <summary>
            /// The body is the UTF-8 JSON in zlib (deflate) format. UploadData posts it, and the
            /// reply is decoded as UTF-8. Any exception yields the string "ERROR".
            /// </summary>
            public static string SendData(string URL, BO_Outbox Message)
            {
                string responseText = string.Empty;
                try
                {
                 
                    WebClientEx httpWebRequest = new WebClientEx();
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    DeflaterOutputStream Deflat = new DeflaterOutputStream(ms);
                    byte[] FileArray = System.Text.Encoding.UTF8.GetBytes(Message.JSON);
                    Deflat.Write(FileArray);
                    Deflat.Flush();
                    // Closing finishes the deflate stream and writes its final block; reading ms
                    // before this would give truncated data.
                    Deflat.Close();
                    byte[] Data = ms.ToArray();
                    byte[] ByteRes=httpWebRequest.UploadData(new Uri(URL), Data);
                    responseText = System.Text.Encoding.UTF8.GetString(ByteRes);
                 
                    Deflat.Dispose();
                   
                    return responseText;
                }
                catch (WebException ex)
                {
                    if (ex.Response != null)
                    {
                        var lol = ((System.Net.HttpWebResponse)(ex.Response)).StatusCode;
                    }
                    return "ERROR";
                }
                catch (System.Exception ex)
                {
          
                    return "ERROR";
                }
            }
        }}
