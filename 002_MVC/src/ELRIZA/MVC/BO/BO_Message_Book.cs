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

		/// <summary>
		/// Returns Name, which may be null, so list displays show the name directly.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		void Save()
		{
			MyDataBase.SaveItem<BO_Message_Book>(this);
		}

		public static List<BO_Message_Book> GetAll()
		{
			// The current user is read before taking the lock. Only that user's entries are
			// listed, sorted by Name.
			int user = BO_User.GetCurrent().User_ID;
			lock (MyDataBase.locker)
			{
				var req = MyDataBase.me.Table<BO_Message_Book>().Where(i => i.User_ID == user).OrderBy(i => i.Name);
				return req.ToList();
			}
		}
	}
}
