/*
 * Maps a library row with a server id (BO_ID) and a Name to the local database. BO_Attach uses
 * that Name as the folder for downloaded files.
 */
using System;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;
using System.Linq;

namespace ELRIZA.MVC.BO
{
	public class BO_Library : IBusinessEntity
	{
		#region IBusinessEntity implementation

		[AutoIncrement, PrimaryKey]
		public int ID {get; set; }

		public int 	BO_ID	{	get; set;	}

		public string Name {get; set; }
		#endregion

		#region IBusinessExtended implementation

	
		public void Delete ()
		{
			MyDataBase.DeleteItem<BO_Library>( ID );
		}	

		public void Save ()
		{
			MyDataBase.SaveItem<BO_Library>( this );
		}

		#endregion

		public static BO_Library GetByBOID(int ID)
		{
			BO_Library curAttach = new BO_Library ();

			try {
				// Returns null when no row matches. If the query throws, a new unsaved instance
				// with a null Name is returned instead.
				curAttach = MyDataBase.me.Table<BO_Library>().Where( i => i.BO_ID == ID ).FirstOrDefault();
			} catch (Exception ex) {
			}

			return curAttach;
		}
	}
}
