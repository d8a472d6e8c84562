/*
 * Holds messages the user writes and queues them for the server. A row stores the recipient in its
 * Sender, Sender_id and Sender_Type fields. SendMessage copies those fields into the _TO_ fields
 * of a Message_BO_Out and saves it, serialized, as a MESSAGESEND outbox entry. SendHelpMessage
 * queues the help text with the current GPS position and stores no message row. GetAllMessage
 * lists the current user's rows, newest first.
 */
using System;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;

using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

namespace ELRIZA.MVC.BO
{
	public class BO_Message_Out : IBusinessEntity, IBO_Message
	{
		/// <summary>
		/// Parent_ID 0 is the same value incoming messages get when they have no parent.
		/// </summary>
		public BO_Message_Out()
		{
            Status = 1;
            Parent_ID = 0;
		}
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        /// <summary>
        /// Named User_id with a lower-case d, unlike BO_Message_In; GetAllMessage filters on this
        /// spelling.
        /// </summary>
        public int User_id { get; set; }
        public String Sender { get; set; }
        public int Sender_id { get; set; }
        public int Sender_Type { get; set; }
        public String Message { get; set; }
        public String Subject { get; set; }
        public int Status { get; set; }
        public int Parent_ID { get; set; }
        /// <summary>
        /// ReceiveDate serves both as the sort key in GetAllMessage and as the _DATECREATED value
        /// that is sent.
        /// </summary>
        public DateTime ReceiveDate { get; set; }

        public static BO_Message_Out GetByID(int ID)
        {
            lock (MyDataBase.locker)
            {
                return MyDataBase.me.Table<BO_Message_Out>().Where(i => i.ID == ID).FirstOrDefault();
            }
        }

        public void Delete()
        {
            MyDataBase.DeleteItem<BO_Message_Out>(this.ID);
        }

        public void Save()
        {
            MyDataBase.SaveItem<BO_Message_Out>(this);
        }

        public static List<BO_Message_Out> GetAllMessage()
        {
            lock (MyDataBase.locker)
            {
                int user = BO_User.GetCurrent().User_ID;
                return MyDataBase.me.Table<BO_Message_Out>().Where(i => i.User_id == user).OrderByDescending(i => i.ReceiveDate).ToList();
            }
        }

        /// <summary>
        /// This is static and saves no BO_Message_Out row; the coordinates go into nullable fields,
        /// so an unknown position can be serialized as null.
        /// </summary>
        public static void SendHelpMessage(String Message)
        {

            Message_BO_Help helpmessage = new Message_BO_Help();
            helpmessage._MESSAGE = Message;
            helpmessage._LATITUDE = GpsHelper.CurLatitude;
            helpmessage._LONGITUDE = GpsHelper.CurLongitude;

            
            BO_Outbox outbox = new BO_Outbox();
            outbox.MessageType = "ROADCREW";
            outbox.JSON = JsonConvert.SerializeObject(helpmessage);
            outbox.Save();
        }

        /// <summary>
        /// This only queues the outbox entry: the row is neither saved nor changed here, so it must
        /// be saved separately to appear in GetAllMessage. User_id becomes _SENDER_ID, and the
        /// Sender fields become the _TO_ fields.
        /// </summary>
        public void SendMessage()
        {
            Message_BO_Out message = new Message_BO_Out();
            message._SENDER_ID = this.User_id;
            message._DATECREATED = this.ReceiveDate;
            message._PARENT_ID = this.Parent_ID;
            message._SUBJECT = this.Subject;
            message._MESSAGE = this.Message;
            message._TO_NAME = this.Sender;
            message._TO_ID = this.Sender_id;
            message._TO_TYPE = this.Sender_Type;
            
            BO_Outbox outbox = new BO_Outbox();
            outbox.MessageType = "MESSAGESEND";
            outbox.JSON = JsonConvert.SerializeObject(message);
            outbox.Save();
        }
    }
    /// <summary>
    /// Json.NET writes these property names as the keys of the MESSAGESEND payload.
    /// </summary>
    public class Message_BO_Out
    {
        public int _SENDER_ID { get; set; }
        public String _SUBJECT { get; set; }
        public String _MESSAGE { get; set; }
        public String _TO_NAME { get; set; }
        public int _PARENT_ID { get; set; }
        public int _TO_ID { get; set; }
        public int _TO_TYPE { get; set; }
        public DateTime _DATECREATED { get; set; }
    }
    /// <summary>
    /// The help payload has nullable coordinates, so it can be sent without a position.
    /// </summary>
    public class Message_BO_Help
    {
        public String _MESSAGE { get; set; }
        public double? _LATITUDE { get; set; }
        public double? _LONGITUDE { get; set; }
    }
}
