/*
 * Stores a job's answers to worksheet questions, one row per job and question.
 * LoadWithBO_WorksheetQuestion seeds the rows from the question definitions, ProcessData
 * overwrites fields from server messages, and the queries read rows back per job, worksheet or
 * question. Save is for local edits: it flags a row TOSEND and can stamp UPDATEDATE, while SaveBis
 * stores it without touching either. The static PREVIOUS map is shared with
 * BO_WorksheetQuestion.verifyaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ELRIZA.MVC.SQLite;
using ELRIZA.MVC.SQL;

namespace ELRIZA.MVC.BO
{
	public class BO_WorkSheetReponse : IBusinessEntity
	{
		/// <summary>
		/// Fresh rows start with empty strings, a quantity of 1 and zero amounts. SHOW is true, so
		/// ListReponse returns them. TOSEND is false until Save is called.
		/// </summary>
		public BO_WorkSheetReponse()
		{
			WORKSHEET_REPONSE_ANSWER = "";
			WORKSHEET_REPONSE_NOTE = "";
			WORKSHEET_REPONSE_POD = "";
			WORKSHEET_REPONSE_PODBO = "";
			WORKSHEET_REPONSE_QTY = 1;
			WORKSHEET_AMOUNTHT = 0;
			WORKSHEET_VATPERCENT = 0;
			WORKSHEET_AMOUNTTTC = 0;
			PICTUREFILE = "";
			SHOW = true;
			TOSEND = false;
		}

		/// <summary>
		/// Matches the local ID column and returns null when no row has it.
		/// </summary>
		public static BO_WorkSheetReponse GetByID(int ID)
		{
			lock (MyDataBase.locker)
			{
				var ii = MyDataBase.me.Table<BO_WorkSheetReponse>().Where(i => i.ID == ID).FirstOrDefault();
				return ii;
			}
		}

		
		[AutoIncrement,PrimaryKey]
		public int ID { get; set; }
		public int JOB_ID { get; set; }
		public int WORKSHEET_ID { get; set; }
		public int WORKSHEET_QUESTION_ID { get; set; }
		public string WORKSHEET_REPONSE_ANSWER { get; set; }
		public string WORKSHEET_REPONSE_NOTE { get; set; }
		public string WORKSHEET_REPONSE_POD { get; set; }
		public string WORKSHEET_REPONSE_PODBO { get; set; }
		public double WORKSHEET_REPONSE_QTY { get; set; }
		public double WORKSHEET_AMOUNTHT { get; set; }
		public double WORKSHEET_VATPERCENT { get; set; }
		public double WORKSHEET_AMOUNTTTC { get; set; }
		public int QUESTION_TYPE { get; set; }
		public bool QUESTION_MANDATORY { get; set; }
		public string QUESTION_TEXT { get; set; }
		public string QUESTION_EXTRA { get; set; }
		public string QUESTION_EXTRABB { get; set; }
		public byte[] PICTURE {get;set;}
		public string PICTUREFILE { get; set; }
		public DateTime UPDATEDATE { get; set; }
		public bool SHOW { get; set; }
		public bool TOSEND { get; set; }

		/// <summary>
		/// Static, so it is shared by every job and instance. verifyaction looks up a key taken
		/// from the second number of a QUESTION_NEXT entry and compares the value with the first
		/// number.
		/// </summary>
		public static Dictionary<int, int> PREVIOUS = new Dictionary<int, int>();


		public static void DeleteBO_WorksheetQuestion(int JOBID)
		{
			// Removes every response of the job, across all of its worksheets.
			MyDataBase.ExecuteQuery("Delete from BO_WorkSheetReponse where JOB_ID = "+JOBID);

			
		}
		/// <summary>
		/// Adds WORKSHEET_AMOUNTTTC over the job's rows of question type 7 only. For example, rows
		/// of 10.5 and 4.5 give 15.0, and no such rows give 0.
		/// </summary>
		public static double GetTotalWorksheet(int JOBID)
		{
			List<BO_WorkSheetReponse> allItems;
			lock (MyDataBase.locker)
			{
				// The rows are listed inside the lock and summed after it is released.
				allItems = MyDataBase.me.Table<BO_WorkSheetReponse>().Where( i => i.JOB_ID == JOBID && i.QUESTION_TYPE == 7).ToList();

			}
			double value = 0;
			foreach( BO_WorkSheetReponse ws in allItems)
			{
				value += ws.WORKSHEET_AMOUNTTTC ;
			}
			return value;

		}


		public static List<BO_WorkSheetReponse> ListReponse(int JOB_ID , int BO_ID )
		{
			lock (MyDataBase.locker)
			{
				// BO_ID is compared with WORKSHEET_ID. Rows with SHOW false are left out.
				var req = MyDataBase
					.me.Table<BO_WorkSheetReponse>().Where(i => i.JOB_ID == JOB_ID  && i.WORKSHEET_ID == BO_ID && i.SHOW);

				return req.ToList();
			}
		}

		public static BO_WorkSheetReponse GetWithJobIDandWQId(int JOBID,int WQ)
		{
			lock (MyDataBase.locker)
			{
				// First throws InvalidOperationException when the job has no row for the question.
				// ProcessData catches it to skip that answer.
				var ii = MyDataBase.me.Table<BO_WorkSheetReponse>().Where(i=> (i.JOB_ID == JOBID) && (i.WORKSHEET_QUESTION_ID ==WQ)).First();
				return ii;
			}
		}

		/// <summary>
		/// Gives the job one response row per question of the worksheet, seeded from the question
		/// and its default. A question that already has its row is left alone, so this can run on
		/// every job update.
		/// </summary>
		public static void LoadWithBO_WorksheetQuestion(int JOBID, int WORKSHEETID)
		{
			foreach (BO_WorksheetQuestion Q in BO_WorksheetQuestion.ListQuestionByBoID(WORKSHEETID))
			{
				int QID = Q.BO_ID;
				BO_WorkSheetReponse R;
				lock (MyDataBase.locker)
				{
					// The lookup uses only the job and the question, not the worksheet.
					R = MyDataBase.me.Table<BO_WorkSheetReponse>().Where(i => (i.JOB_ID == JOBID) && (i.WORKSHEET_QUESTION_ID == QID)).FirstOrDefault();
				}
				if (R == null)
				{
					R = new BO_WorkSheetReponse();
					R.JOB_ID = JOBID;
					R.WORKSHEET_ID = WORKSHEETID;
					R.WORKSHEET_QUESTION_ID = QID;
					R.QUESTION_TYPE = Q.QUESTION_TYPE;
					R.QUESTION_MANDATORY = Q.QUESTION_MANDATORY;
					R.QUESTION_TEXT = Q.QUESTION_TEXT;
					R.QUESTION_EXTRA = Q.QUESTION_EXTRA;
					// A null default becomes an empty answer.
					R.WORKSHEET_REPONSE_ANSWER = Q.QUESTION_DEFAULT == null ? "" : Q.QUESTION_DEFAULT;
					// SaveBis stores the seeded row without flagging it TOSEND.
					R.SaveBis(false);
				}
			}
		}

		/// <summary>
		/// Answers the office puts on a job, in the shape the device sends them (WORKSHEET):
		/// {_JOB_ID, _ANSWERS:[{_QUESTION_ID, _ANSWER, _NOTE, _POD, _QTY, _AMOUNTHT, _VATPERCENT,
		/// _AMOUNTTTC, _PICTURE}]}. A yes/no answer comes as "true"/"false". Questions the job does
		/// not have are skipped; SaveBis keeps the answers from being sent back.
		/// </summary>
		internal static void ProcessData(BO_Inbox Message)
		{
			if (Message.OutboxEventType == BO_Inbox_EventType.Delete)
				return;
			Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(Message.OutboxJSON);
			// The message must carry _JOB_ID, or the cast throws.
			int JOBID = (int)jo["_JOB_ID"];
			foreach (Newtonsoft.Json.Linq.JToken An in jo["_ANSWERS"])
			{
				BO_WorkSheetReponse R;
				try
				{
					R = GetWithJobIDandWQId(JOBID, (int)An["_QUESTION_ID"]);
				}
				catch (InvalidOperationException)
				{
					continue;
				}
				// Each field changes only when its key is present and not null, so a partial
				// answer keeps the row's other values.
				if ((string)An["_ANSWER"] != null)
				{
					R.WORKSHEET_REPONSE_ANSWER = (string)An["_ANSWER"];
					if (R.QUESTION_TYPE == 0)
						R.WORKSHEET_REPONSE_ANSWER = string.Equals(R.WORKSHEET_REPONSE_ANSWER, "true", StringComparison.OrdinalIgnoreCase) ? "YES" : "NO";
				}
				if ((string)An["_NOTE"] != null) R.WORKSHEET_REPONSE_NOTE = (string)An["_NOTE"];
				// The office's proof goes into WORKSHEET_REPONSE_PODBO, so the device's own
				// WORKSHEET_REPONSE_POD is kept.
				if ((string)An["_POD"] != null) R.WORKSHEET_REPONSE_PODBO = (string)An["_POD"];
				if ((double?)An["_QTY"] != null) R.WORKSHEET_REPONSE_QTY = (double)An["_QTY"];
				if ((double?)An["_AMOUNTHT"] != null) R.WORKSHEET_AMOUNTHT = (double)An["_AMOUNTHT"];
				if ((double?)An["_VATPERCENT"] != null) R.WORKSHEET_VATPERCENT = (double)An["_VATPERCENT"];
				if ((double?)An["_AMOUNTTTC"] != null) R.WORKSHEET_AMOUNTTTC = (double)An["_AMOUNTTTC"];
				// Newtonsoft converts a string token to bytes by decoding it as base64.
				if ((string)An["_PICTURE"] != null) R.PICTURE = (byte[])An["_PICTURE"];
				R.SaveBis(false);
			}
		}

		/// <summary>
		/// Stores the row as it is, changing neither TOSEND nor UPDATEDATE.
		/// </summary>
		public void SaveBis(bool UpdateDate)
		{
			MyDataBase.SaveItem<BO_WorkSheetReponse>(this);
		}
		/// <summary>
		/// Every call sets TOSEND. UPDATEDATE changes only when asked, and is stored in UTC.
		/// </summary>
		public void Save(bool UpdateDate)
		{
			if (UpdateDate)
			{
				UPDATEDATE = DateTime.Now.ToUniversalTime();
			}
			TOSEND = true;
			MyDataBase.SaveItem<BO_WorkSheetReponse>(this);
		}


	
	}
}
