/*
 * Caches a score JSON in the local SQLite table per asset and day span, looked up by asset and
 * NBDAYS and pruned by date.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.OS;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Linq;
using ELRIZA.MVC.SQL;
using ELRIZA.MVC.SQLite;

namespace ELRIZA.MVC.BO
{
	public class BO_Score:IBusinessEntity
	{
		public BO_Score()
		{}
		

		[AutoIncrement,PrimaryKey]
		public int ID{get;set;}

		public string ASSETID{get;set;}

		public string JSON{get;set;}

		public DateTime DATE{get;set;}

		public int NBDAYS{get;set;}


		public static BO_Score GetByID(string ASSET,int NBDAYS)
		{
			lock (MyDataBase.locker)
			{
				// Returns the first matching row, or null when there is none.
				return MyDataBase.me.Table<BO_Score> ().Where (i =>( i.ASSETID==ASSET&&i.NBDAYS==NBDAYS)).FirstOrDefault ();
			}

		}

		public static void Clean(string ASSET)
		{
			// This is midnight today, local time. Rows dated before it are deleted, so a row saved
			// yesterday at 23:59 goes, while today's rows stay.
			DateTime DT = new DateTime (DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,0,0,0);

			lock (MyDataBase.locker)
			{
				List<BO_Score> LI = MyDataBase.me.Table<BO_Score> ().Where (i =>( i.ASSETID==ASSET&&i.DATE<DT)).ToList();

				foreach(BO_Score A in LI)
				{
					A .Delete ();
				}
			}

		}

		public void Delete()
		{
			MyDataBase.DeleteItem<BO_Score> (this.ID);
		}

		public void Save()
		{
			MyDataBase.SaveItem<BO_Score> (this);
		}
	}
}
