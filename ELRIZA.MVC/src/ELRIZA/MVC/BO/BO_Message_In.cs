/*
 * Stores messages addressed to users on the device and reports reading them back to the server.
 * Both inbox handlers create a new row, save it and then raise the static OnMessageChanged event.
 * ProcessData maps each field from the message JSON, while ProcessDataAlert wraps only the "Value"
 * text as an alert for the current user. Status 1 marks a message as unread for GetAllUnread.
 * ReadMessage sets Status to 2, saves the row and queues a MESSAGEREAD outbox entry built from
 * Message_BO_Read.
 */
using System;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ELRIZA.MVC.BO 
{
	public class BO_Message_In : IBusinessEntity, IBO_Message
	{
		/// <summary>
		/// New rows start unread (Status 1) with Answers set to an empty string rather than null.
		/// </summary>
		public BO_Message_In()
		{
            Status = 1;
            Answers = "";
		}

        [AutoIncrement, PrimaryKey]
        public int ID{get;set;}
        public int Bo_Id{get;set;}
        public int User_ID{get;set;}
        public String Sender{get;set;}
        public int Sender_id{get;set;}
        public int Sender_Type { get; set; }
        public String Message{get;set;}
        public String Subject{get;set;}
        public int Status { get; set; }
        public DateTime ReceiveDate { get; set; }
        public int Parent_id { get; set; }
        public String Answers { get; set; }

        public delegate void MessageChanged(BO_Message_In J);
        /// <summary>
        /// This static event is shared by every instance; handlers run after each inbox message is
        /// saved, and it is null when nothing is subscribed.
        /// </summary>
        public static event MessageChanged OnMessageChanged;
        
        internal static void ProcessData(BO_Inbox Message)
        {
            JObject jo = JObject.Parse(Message.OutboxJSON);

            // No lookup by MessageId is made, so each call adds a new row, even for a MessageId
            // that was seen before.
            BO_Message_In message = new BO_Message_In();

            // The required keys are cast straight to int, so a missing key throws before anything
            // is saved.
            message.Bo_Id = (int)jo["MessageId"];
            message.User_ID = (int)jo["MessageTo"];
            message.Sender_id = (int)jo["MessageFrom"];
            message.Sender = (String)jo["MessageFromName"];
            message.Sender_Type = (int)jo["MessageFromType"];
            // The time stamp is the device's processing time converted to UTC, not a time taken
            // from the message.
            message.ReceiveDate = DateTime.Now.ToUniversalTime();
            message.Subject = (String)jo["MessageSubject"];
            message.Message = (String)jo["MessageBody"];
            // The optional keys fall back to "" and 0 when absent; casting to object makes == a
            // plain reference test for a missing key.
            message.Answers = ((object)jo["MessagePredefinedAnswers"] == null)?"":(String)jo["MessagePredefinedAnswers"];
            message.Parent_id = ((object)jo["MessageParentId"] == null) ? 0 : (int)jo["MessageParentId"];

            message.Save();

            if (OnMessageChanged != null)
            {
                OnMessageChanged(message);
            }
        }

        /// <summary>
        /// Only "Value" is read from the JSON; the sender fields are fixed, and Bo_Id is 0 because
        /// there is no server message id.
        /// </summary>
        internal static void ProcessDataAlert(BO_Inbox Message)
        {
            JObject jo = JObject.Parse(Message.OutboxJSON);

            BO_Message_In message = new BO_Message_In();

            message.Bo_Id = 0;
            message.User_ID = BO_User.GetCurrent().User_ID;
            message.Sender_id = 0;
            message.Sender = "DalriRex";
            message.Sender_Type = 0;
            message.ReceiveDate = DateTime.Now.ToUniversalTime();
            message.Subject = "Alert";
            message.Message = (String)jo["Value"];
            message.Answers = "";
            message.Parent_id = 0;

            message.Save();

            if (OnMessageChanged != null)
            {
                OnMessageChanged(message);
            }
        }

        /// <summary>
        /// Matches on the local ID, unlike BO_Activity.GetByID, which matches on the server id.
        /// </summary>
        public static BO_Message_In GetByID(int ID)
        {
            lock (MyDataBase.locker)
            {
                return MyDataBase.me.Table<BO_Message_In>().Where(i => i.ID == ID).FirstOrDefault();
            }
        }

        public void Delete()
        {
            MyDataBase.DeleteItem<BO_Message_In>(this.ID);
        }

        public void Save()
        {
            MyDataBase.SaveItem<BO_Message_In>(this);
        }

        
        public static List<BO_Message_In> GetAllUnread()
        {
            lock (MyDataBase.locker)
            {
                int user = BO_User.GetCurrent().User_ID;
                // Only Status 1 rows addressed to the current user count as unread.
                return MyDataBase.me.Table<BO_Message_In>().Where(i => i.Status == 1 && i.User_ID == user).ToList();
            }
            
        }

        public static List<BO_Message_In> GetAllMessage()
        {
            lock (MyDataBase.locker)
            {
                int user = BO_User.GetCurrent().User_ID;
                // Messages come back newest first by ReceiveDate.
                return MyDataBase.me.Table<BO_Message_In>().Where(i => i.User_ID == user).OrderByDescending(i => i.ReceiveDate).ToList();
            }
        }

        /// <summary>
        /// The row is saved as read before the notice is queued; the server is told Bo_Id, so an
        /// alert reports message id 0.
        /// </summary>
        public void ReadMessage()
        {
            this.Status = 2;

            this.Save();
            Message_BO_Read message = new Message_BO_Read();
            message._SENDER_ID = BO_User.GetCurrent().User_ID;
            message._READDATE = DateTime.Now.ToUniversalTime();
            message._MESSAGE_ID = this.Bo_Id;
            BO_Outbox outbox = new BO_Outbox();
            outbox.MessageType = "MESSAGEREAD";
            outbox.JSON = JsonConvert.SerializeObject(message);
            outbox.Save();
        }
	}
    /// <summary>
    /// Json.NET writes these property names unchanged as the keys of the MESSAGEREAD payload.
    /// </summary>
    public class Message_BO_Read
    {
        public int _SENDER_ID { get; set; }
        public int _MESSAGE_ID { get; set; }
        public DateTime _READDATE { get; set; }
    }
}
