/*
 * Stores a trip row in the local database, holding a position, date, distance and ONGOING flag. It
 * is saved and deleted through MyDataBase.
 */
using System;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;
using System.Linq;

namespace ELRIZA.MVC.BO
{
	public class BO_Trip : IBusinessEntity
	{
		public BO_Trip ()
		{
		}



		#region IBusinessEntity implementation

		[AutoIncrement, PrimaryKey]
		public int ID {get; set; }

		public bool ONGOING {get; set; }
		public double LAT {get; set; }
		public double LONG {get; set; }

		public DateTime DATE {get; set; }
		public double DistanceTrip { get; set; }

		#endregion

		public static BO_Trip GetByID(int ID)
		{
		
			// This lookup has no try/catch, so database exceptions reach the caller. It returns
			// null when no row has that ID.
			return MyDataBase.me.Table<BO_Trip> ().Where (i => i.ID == ID).FirstOrDefault ();
		}

		#region IBusinessExtended implementation

		public void Delete ()
		{
			MyDataBase.DeleteItem<BO_Trip>( ID );
		}

		public void Save ()
		{
			MyDataBase.SaveItem<BO_Trip>( this );
		}

		#endregion
	}
}
