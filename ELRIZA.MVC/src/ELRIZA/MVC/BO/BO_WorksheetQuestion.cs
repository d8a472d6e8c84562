/*
 * Holds worksheet question definitions: type, text, default answer, display order and an optional
 * QUESTION_NEXT rule. verifyaction checks that rule against an answer and
 * BO_WorkSheetReponse.PREVIOUS. Questions are looked up by their server id and listed per
 * worksheet in ORDER.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;

namespace ELRIZA.MVC.BO
{
	public class BO_WorksheetQuestion : IBusinessEntity
	{
		[PrimaryKey, AutoIncrement]
		public int ID { get ; set;}
		public int BO_ID { get; set; }
		public int WORKSHEET_ID { get; set; }
		public int QUESTION_TYPE { get; set; }
		public bool QUESTION_MANDATORY { get; set; }
		public string QUESTION_TEXT{ get; set; }
		public string QUESTION_EXTRA { get; set; }
		public string QUESTION_DEFAULT { get; set; }
		public string QUESTION_NEXT { get; set; }
		public int DELETE { get; set; }
		public int ORDER { get; set; }


		public BO_WorksheetQuestion()
		{
			QUESTION_DEFAULT = "";
			QUESTION_NEXT = "";
		}

		public string verifyaction(string ANSWER, int JOBIB)
		{
			// The two-argument call binds to this overload rather than to the one with the
			// optional parameter, and passes false for verifyAll.
			return verifyaction(ANSWER, JOBIB, false);
		}

		/// <summary>
		/// QUESTION_NEXT holds "number,key" entries separated by ';'. Unless verifyAll is set, the
		/// first entry must equal ANSWER. Every entry is then checked, and the last one whose
		/// number equals PREVIOUS[key] is returned. Example: with "3,12;5,14", ANSWER "3,12" and
		/// PREVIOUS {12:3, 14:5}, both entries match and "5,14" comes back. If none match, the
		/// result is "".
		/// </summary>
		public string verifyaction(string ANSWER,int JOBIB, bool verifyAll = false)
		{
			if (ANSWER != "" && QUESTION_NEXT != "" && QUESTION_NEXT != null)
			{
				string[] nextactions = QUESTION_NEXT.Split(';');
				if (!verifyAll && !nextactions[0].Equals(ANSWER))
					return "";
				bool doaction = false;
				string intaction = nextactions[0];
				foreach (string nextaction in nextactions)
				{
					string[] actionwithparams = nextaction.Split(',');
					if ( int.Parse(actionwithparams[0]) == BO_WorkSheetReponse.PREVIOUS[int.Parse(actionwithparams[1])])//au moins une action a faire
					{
						doaction =true;
						intaction = nextaction;
					}
				}
				if (doaction)
					return intaction;
				return "";
			}
			return "";
		}

		public static BO_WorksheetQuestion GetByID(int ID)
		{
			lock (MyDataBase.locker)
			{
				// Matches BO_ID, the server id, not the local ID column.
				var ii = MyDataBase.me.Table<BO_WorksheetQuestion>().Where(x => x.BO_ID == ID).FirstOrDefault();
				return ii;
			}
		}
	
		public void Delete()
		{
			// Deletes by the local ID, not by BO_ID.
			MyDataBase.DeleteItem<BO_WorksheetQuestion>(ID);
		}

		public static List<BO_WorksheetQuestion> ListQuestionByBoID(int BO_ID)
		{
			lock (MyDataBase.locker)
			{
				var req = MyDataBase
					.me.Table<BO_WorksheetQuestion>().Where(i => i.WORKSHEET_ID == BO_ID).OrderBy(i => i.ORDER);
				return req.ToList();
			}
		}

		internal void Save()
		{
			MyDataBase.SaveItem<BO_WorksheetQuestion>(this);
		}
	}
}
