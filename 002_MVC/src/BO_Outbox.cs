using System;using System.Collections.Generic;using System.Linq;using System.Net;using System.Text;using ELRIZA.MVC.SQL;using ELRIZA.MVC.SQLite;using Java.Util.Zip;namespace ELRIZA.MVC.BO{public class BO_Outbox:IBusinessEntity{public BO_Outbox()
            {_UID = null;CreateDate = DateTime.Now;NextDateSend = DateTime.Now;ApplicationName = "DALRIREX";Version = 1;Priority = 1;NBERROR = 0;if (BO_User.GetCurrent() != null){ResID = BO_User.GetCurrent().User_ID;}}[ELRIZA.MVC.SQLite.AutoIncrement, ELRIZA.MVC.SQLite.PrimaryKey]public int ID { get; set; }public DateTime CreateDate { get; set; }public DateTime NextDateSend { get; set; }public string ApplicationName { get; set; }public string MessageType { get; set; }public int Priority { get; set; }public int Version { get; set; }public int ObjectID { get; set; }public int ResID { get; set; }public string JSON { get; set; }public static int? jobid = null;public string _UID { get; set; }public int NBERROR { get; set; }
            public static string Server = "https://device.telremex.com/S01.ashx";
            public void Save() 
            {
                  MyDataBase.SaveItem<BO_Outbox>(this);
            }
            public static List<BO_Outbox> GetAllByUID(string UID)
            {
                List<BO_Outbox> tmp = new List<BO_Outbox>();
                tmp = MyDataBase.me.Table<BO_Outbox>().Where(i => i._UID == UID).ToList();
                return tmp;
            }
            public static BO_Outbox GetOutBox()
            {
                List<BO_Outbox> tmp = MyDataBase.GetItems<BO_Outbox>().ToList();
                if (tmp.Count > 0) return tmp.OrderBy(i => i.ID).ToList()[0];
                return null;
            }
            public void Delete()
            { MyDataBase.DeleteItem<BO_Outbox>(this.ID); }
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
