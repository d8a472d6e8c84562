/*
 * Keeps a per-user local copy of address book entries that arrive as inbox messages. ProcessData
 * looks up the row for the message's server id and the current user, then deletes it or creates
 * and updates it from the message JSON. GetAll reads the current user's entries back, sorted by
 * name. Table reads run under MyDataBase.locker.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;

namespace ELRIZA.MVC.BO
{
	public class BO_Message_Book : IBusinessEntity
	{
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
		public int Bo_Id { get; set; }
		public string Name { get; set; }
		public int Type { get; set; }
		public int User_ID { get; set; }

		public BO_Message_Book()
		{
		}

		public override string ToString()
		{
			return Name;
		}

		void Save()
		{
			MyDataBase.SaveItem<BO_Message_Book>(this);
		}

		/// <summary>
		/// One recipient of the current user's address book, keyed by its server id (Bo_Id =
		/// OutboxObjectId).
		/// </summary>
		internal static void ProcessData(BO_Inbox Message)
		{
			int user = BO_User.GetCurrent().User_ID;
			int id = Message.OutboxObjectId;
			BO_Message_Book B;
			lock (MyDataBase.locker)
			{
				// The match needs both the server id and the current user, so each user keeps a
				// separate row for the same server id. FirstOrDefault yields null when there is
				// none.
				B = MyDataBase.me.Table<BO_Message_Book>().Where(i => i.Bo_Id == id && i.User_ID == user).FirstOrDefault();
			}
			if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
			{
				// A delete for an entry that was never stored does nothing.
				if (B != null)
					MyDataBase.DeleteItem<BO_Message_Book>(B.ID);
				return;
			}
			Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
			if (B == null)
				B = new BO_Message_Book();
			B.Bo_Id = id;
			B.User_ID = user;
			B.Name = (string)jo["Name"];
			// Name becomes null when it is absent, but Type must be present and numeric or the
			// cast throws.
			B.Type = (int)jo["Type"];
			B.Save();
		}

		public static List<BO_Message_Book> GetAll()
		{
			int user = BO_User.GetCurrent().User_ID;
			lock (MyDataBase.locker)
			{
				// The rows are listed inside the lock, so they are read before it is released.
				var req = MyDataBase.me.Table<BO_Message_Book>().Where(i => i.User_ID == user).OrderBy(i => i.Name);
				return req.ToList();
			}
		}
	}
}
