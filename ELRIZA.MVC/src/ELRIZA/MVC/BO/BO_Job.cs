/*
 * Stores field jobs as rows in the device database and moves them between the server and the
 * device. Inbox messages go to ProcessData, which finds or creates the row, fills it through
 * LoadJob and raises OnJobChanged. A job made on the device by CreateJob carries a uid until
 * UpdateJob puts the server's id on the job, its stock and worksheet rows and its queued outbox
 * messages. SetStatus, FinishJob and the Send methods queue BO_Outbox messages as serialized JSON,
 * tagged with the uid while the job has one. Each table read holds MyDataBase.locker, and the list
 * queries are limited to the current user's jobs within a start-time window taken from that user's
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELRIZA.MVC.SQL;
using ELRIZA.MVC.SQLite;
using Newtonsoft.Json;
using Android.Webkit;
using Android.Provider;
using Android.Telephony;
using Android.OS;
using Java.IO;
using Android.Runtime;
using Environment = System.Environment;

namespace ELRIZA.MVC.BO
{
    public partial class BO_Job : IBusinessEntity
    {
        /// <summary>
        /// The contact and result texts start as "" rather than null, so the string tests in this
        /// class can compare them with "". uid stays null for jobs that come from the server.
        /// CreateJob sets it and UpdateJob clears it.
        /// </summary>
        public BO_Job()
        {
            this.LastDistance = 0;
            this.JobResultsNeg = "";
            this.JobResultsPos = "";
            this.JobContact_ContactName = "";
            this.JobContact_ContactStreet = "";
            this.JobContact_ContactPostCode = "";
            this.JobContact_ContactTown = "";
            this.JobContact_ContactCountry = "";
            this.JobContact_ContactPerson = "";
            this.JobContact_ContactPhone = "";
            this.JobContact_ContactEmail = "";
            this.JobContact_ContactExtr = "";
            this.uid = null;
            this.IsAttendant = false;

        }
        /// <summary>
        /// Local auto-increment key. JobId is the server's id, or a copy of this key for a job made
        /// on the device until UpdateJob replaces it.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        /// <summary>
        /// Local progress state. FinishJob sets 6, and the queries and the delete handling treat 6
        /// apart from every other value.
        /// </summary>
        public int JobStatus { get; set; }
        public int JobId { get; set; }
        public int JobTypeId { get; set; }
        public string JobReference { get; set; }
        public string JobType { get; set; }
        public int JobContactId { get; set; }
        /// <summary>
        /// The JobContact_ fields are copies of the contact taken when the job was loaded or
        /// created, so a job still shows them if the contact changes later.
        /// </summary>
        public string JobContact_ContactName { get; set; }
        public string JobContact_ContactStreet { get; set; }
        public string JobContact_ContactPostCode { get; set; }
        public string JobContact_ContactTown { get; set; }
        public string JobContact_ContactCountry { get; set; }
        public double? JobContact_ContactCenter_Latitude { get; set; }
        public double? JobContact_ContactCenter_Longitude { get; set; }
        public string JobContact_ContactPerson { get; set; }
        public string JobContact_ContactPhone { get; set; }
        public string JobContact_ContactEmail { get; set; }
        public string JobContact_ContactExtr { get; set; }
        public int JobCurrentStatusId { get; set; }
        public string JobDescription { get; set; }
        public int JobResourceId { get; set; }
        public DateTime JobStart { get; set; }
        /// <summary>
        /// Set as JobResultsNeg followed directly by JobResultsPos, with no separator added, both
        /// here and in LoadJob.
        /// </summary>
        public string JobResults { get; set; }
        public string JobResultsPos { get; set; }
        /// <summary>
        /// Read as a '|'-separated list in ISWORKSHEETOK. If Result equals one of its entries, that
        /// result counts as negative.
        /// </summary>
        public string JobResultsNeg { get; set; }
        public string JobCustom { get; set; }
        public double JobDurationMinute { get; set; }
        public int? Header { get; set; }
        /// <summary>
        /// Not stored with any meaning until GetAllDist writes the distance in miles for a listed
        /// job.
        /// </summary>
        public double LastDistance { get; set; }
        public String ResultSignature { get; set; }
        public String ResultSignatureBO { get; set; }
        public String ResultSignatureName { get; set; }
        public String Result { get; set; }
        public String ResultNotes { get; set; }
        public String ResultCustNotes { get; set; }
        /// <summary>
        /// '|'-separated worksheet ids. ProcessData parses each non-empty entry as an int.
        /// </summary>
        public String JobWorksheet { get; set; }
        /// <summary>
        /// '|'-separated file paths. FinishJob sends each path that exists as a picture.
        /// </summary>
        public string JobImages { get; set; }
        public string uid { get; set; }
        /// <summary>
        /// Holds the device uid after UpdateJob has cleared uid.
        /// </summary>
        public string ouid { get; set; }
        public bool IsAttendant { get; set; }
        public string AttendantName { get; set; }
        /// <summary>
        /// Exact match on the stored uid. CreateJob stores it in upper case, so callers such as
        /// UpdateJob upper-case what they pass. Returns null when no row matches.
        /// </summary>
        public static BO_Job GetByUIID(string ID)
        {
            BO_Job biz = null;
            lock (MyDataBase.locker)
            {
                biz = MyDataBase.me.Table<BO_Job>().Where(i => i.uid == ID).FirstOrDefault();
            }

            return biz;
        }
        /// <summary>
        /// Runs once the server has given a real id to a job created on the device. Until then the
        /// job's worksheet answers and stock lines point to its local ID, and its queued messages
        /// carry the local id in their JSON. All three are moved to the new JobId here.
        /// </summary>
        public static void UpdateJob(string UID, int JobID)
        {
            BO_Job j = BO_Job.GetByUIID(UID.ToUpper());
            if (j != null)
            {
                j.JobId = JobID;
                // Clearing uid means SetStatus, FinishJob and the Send methods no longer tag new
                // messages with it. The old value stays in ouid.
                j.uid = null;
                j.ouid = UID;
                j.Save();
                // JOB_ID here equals the local ID, because CreateJob copied ID into JobId.
                MyDataBase.ExecuteQuery("Update BO_WorkSheetReponse set JOB_ID = " + JobID.ToString() + " where JOB_ID = " + j.ID);
                MyDataBase.ExecuteQuery("Update BO_STOCK set JOB_ID = " + JobID.ToString() + " where JOB_ID = " + j.ID);

            }
            // Messages queued under this uid are found even when no job row matched above.
            List<BO_Outbox> LS = BO_Outbox.GetAllByUID(UID.ToUpper());
            foreach (BO_Outbox O in LS)
            {
                // Each known message type is read back into its own class, its job id field is set
                // to the server id, and it is serialized again. A message of any other type keeps
                // its JSON, but its _UID is still cleared.
                switch (O.MessageType)
                {
                    case "JOBSTATUS":
                        BO_JOB_STATUS jbs;
                        jbs = Newtonsoft.Json.JsonConvert.DeserializeObject<BO_JOB_STATUS>(O.JSON);
                        jbs._ID = JobID;
                        O.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(jbs);
                        break;
                    case "jobpicture":
                        BO_JOB_PICTURE jpic;
                        jpic = Newtonsoft.Json.JsonConvert.DeserializeObject<BO_JOB_PICTURE>(O.JSON);
                        jpic._ID = JobID;
                        O.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(jpic);
                        break;
                    case "WORKSHEET":
                        BO_WorkSheetReponse_RES jres;
                        jres = Newtonsoft.Json.JsonConvert.DeserializeObject<BO_WorkSheetReponse_RES>(O.JSON);
                        jres._JOB_ID = JobID;
                        O.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(jres);
                        break;
                    case "JOBRESULT":
                        BO_JOB_FINISH field;
                        field = Newtonsoft.Json.JsonConvert.DeserializeObject<BO_JOB_FINISH>(O.JSON);
                        field._ID = JobID;
                        O.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(field);
                        break;
                    case "STOCKMOVE":
                        STOCKMOVE mvt;
                        mvt = Newtonsoft.Json.JsonConvert.DeserializeObject<STOCKMOVE>(O.JSON);
                        mvt._JOB_ID = JobID;
                        O.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(mvt);
                        break;
                }
                // With _UID cleared, the message no longer matches this uid, so a second call
                // leaves it alone.
                O._UID = null;
                O.Save();
            }
        }

        /// <summary>
        /// Same as the overload below with the start time set to the current time.
        /// </summary>
        public int CreateJob(string UID, int CTID, int JTID)
        {
            return CreateJob(UID, CTID, JTID, DateTime.Now);
        }
        /// <summary>
        /// Builds a new job for contact CTID (looked up by its server id) and job type JTID, and
        /// returns the local ID. Returns 0 and saves nothing when either lookup finds nothing.
        /// </summary>
        public int CreateJob(string UID, int CTID, int JTID, DateTime DT)
        {
            int Rep = 0;
            BO_CONTACT C = BO_CONTACT.GetByBOID(CTID);
            BO_JobTYpe t = BO_JobTYpe.GetByID(JTID);
            // The single & evaluates both tests. The job is built only when both lookups
            // succeeded.
            if (t != null & C != null)
            {
                this.uid = UID.ToUpper();
                this.JobResourceId = BO_User.GetCurrent().User_ID;
                this.JobContactId = C.ContactId;
                this.JobContact_ContactName = C.ContactName;
                this.JobContact_ContactPerson = C.ContactPerson;
                this.JobReference = "";
                this.JobType = t.LABEL;
                this.JobTypeId = JTID;
                this.JobResultsNeg = t.JobResNOK;
                this.JobResultsPos = t.JobResOK;
                // For example, JobResNOK "A|" and JobResOK "B" give "A|B".
                this.JobResults = t.JobResNOK + t.JobResOK;
                this.JobWorksheet = t.WS;
                this.JobContact_ContactStreet = C.ContactStreet;
                this.JobContact_ContactTown = C.ContactTown;
                this.JobContact_ContactPostCode = C.ContactPostCode;
                // Start times are always stored in UTC. DayRank and DayYear convert them back to
                // local time.
                this.JobStart = DT.ToUniversalTime();
                this.JobContact_ContactCenter_Longitude = C.ContactCenter_Longitude;
                this.JobContact_ContactCenter_Latitude = C.ContactCenter_Latitude;
                this.JobStatus = 0;
                this.JobContact_ContactPhone = C.ContactPhone;
                this.JobDescription = "My Job";
                // The first save assigns the auto-increment ID. The second save stores that ID as
                // JobId, so worksheet and stock rows can refer to the job before the server sends
                // its own id.
                this.Save();
                Rep = this.ID;
                this.JobId = this.ID;
                this.Save();
            }
            return Rep;
        }


        /// <summary>
        /// State is 1 after an insert, 2 after an update and 3 after a delete. On a delete the job
        /// passed is null.
        /// </summary>
        public delegate void JobChanged(BO_Job J, int State);

        public static event JobChanged OnJobChanged;
        /// <summary>
        /// Applies one inbox message to the job whose server id is OutboxObjectId.
        /// </summary>
        internal static void ProcessData(BO_Inbox Message)
        {
            BO_Job Job;
            switch (Message.OutboxEventType)
            {
                case BO_Inbox_EventType.Delete:
                    lock (MyDataBase.locker)
                    {
                        Job = MyDataBase.me.Table<BO_Job>().Where(x => x.JobId == Message.OutboxObjectId).FirstOrDefault();
                    }
                    if (Job != null)
                    {
						// A job at status 6 is kept whatever the message version. Any other status
						// is deleted in both branches.
						if (Message.OutboxObjectVersion <= 2)
						{
							if (Job.JobStatus != 6)
							{
								MyDataBase.DeleteItem<BO_Job>(Job.ID);
							}
                        }
                        else
                        {
                            if (Job.JobStatus != 6)
                            {
                                MyDataBase.DeleteItem<BO_Job>(Job.ID);
                            }
                        }
                    }
                    // The worksheet answers are removed by the job's server id, even when no job row
                    // matched.
                    BO_WorkSheetReponse.DeleteBO_WorksheetQuestion(Message.OutboxObjectId);
                    if (OnJobChanged != null)
                    {
                        OnJobChanged(null, 3);
                    }
                    break;
                // Only a job assigned to the current user is matched. Otherwise a new row is
                // created, and LoadJob assigns it to that user.
                case BO_Inbox_EventType.Update:
                    lock (MyDataBase.locker)
                    {
                        int Uid = BO_User.GetCurrent().User_ID;
                        Job = MyDataBase.me.Table<BO_Job>().Where(x => x.JobId == Message.OutboxObjectId && x.JobResourceId == Uid).FirstOrDefault();
                    }
                    if (Job == null)
                    {
                        Job = new BO_Job();
                    }
                    Job.LoadJob(Message.OutboxJSON);
                    // Now minus JobStart is negative for a future job, so the event fires for
                    // future jobs and for jobs that started less than 10 days ago.
                    TimeSpan NW = System.DateTime.Now - Job.JobStart;
                    if (NW.TotalDays < 10 && OnJobChanged != null)
                    {
                        OnJobChanged(Job, 2);
                    }
                    // Loads the questions of each listed worksheet for this job. A non-numeric
                    // entry makes int.Parse throw and stops the loop.
                    if (Job.JobWorksheet != "")
                    {
                        foreach (string ws in Job.JobWorksheet.Split('|'))
                        {
                            if (ws != "")
                            {
                                BO_WorkSheetReponse.LoadWithBO_WorksheetQuestion(Job.JobId, int.Parse(ws));
                            }
                        }
                    }
                    break;
                // Same lookup and load as Update. The insert also moves the status forward past
                // steps the job type does not use.
                case BO_Inbox_EventType.Insert:
                    lock (MyDataBase.locker)
                    {
                        int Uid = BO_User.GetCurrent().User_ID;
                        Job = MyDataBase.me.Table<BO_Job>().Where(x => x.JobId == Message.OutboxObjectId && x.JobResourceId == Uid).FirstOrDefault();
                    }
                    if (Job == null)
                    {
                        Job = new BO_Job();
                    }
                    Job.LoadJob(Message.OutboxJSON);
                    BO_JobTYpe ty = BO_JobTYpe.GetByLabel(Job.JobType);
                    // The three tests run in order, each only raising the status. For example, a
                    // type with Accept and Drive false and Start true turns status 0 into 1 and
                    // then 3, and the third test leaves it at 3.
                    if (ty.Accept == false & Job.JobStatus <= 1) Job.JobStatus = 1;
                    if (ty.Accept == false & ty.Drive == false & Job.JobStatus <= 3) Job.JobStatus = 3;
                    if (ty.Accept == false & ty.Drive == false & ty.Start == false & Job.JobStatus <= 4) Job.JobStatus = 4;
                    // LoadJob has already saved the row. This save stores the raised status.
                    Job.Save();

                    if ((System.DateTime.Now - Job.JobStart).TotalDays < 10 && OnJobChanged != null)
                    {
                        OnJobChanged(Job, 1);
                    }
                    if (Job.JobWorksheet != "")
                    {
                        foreach (string ws in Job.JobWorksheet.Split('|'))
                        {
                            if (ws != "")
                            {
                                BO_WorkSheetReponse.LoadWithBO_WorksheetQuestion(Job.JobId, int.Parse(ws));
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills this job from the server's job JSON (an inbox Job message, or a JOBNEW reply) and
        /// saves it. The keys are the column names, the contact nested as JobContact in the
        /// CONTACTDETAIL shape. A job already on the device keeps its local JobStatus. Then the
        /// stock lines (Stock) are updated or added, each with its From and To contacts, and the
        /// job's lines the server no longer sends are removed.
        /// </summary>
        public void LoadJob(string JSON)
        {
            // JobId, JobStart, JobTypeId, JobContact.ContactId and JobContact.ContactCenter are
            // read without defaults, so JSON missing any of them throws before anything is saved.
            // The other keys fall back to "", 0 or false.
            Newtonsoft.Json.Linq.JObject jo = Newtonsoft.Json.Linq.JObject.Parse(JSON);
            Newtonsoft.Json.Linq.JToken CT = jo["JobContact"];
            this.JobId = (int)jo["JobId"];
            this.JobResourceId = BO_User.GetCurrent().User_ID;
            // The server time is converted to UTC, in line with CreateJob.
            this.JobStart = ((DateTime)jo["JobStart"]).ToUniversalTime();
            this.JobType = (string)jo["JobType"];
            this.JobTypeId = (int)jo["JobTypeId"];
            this.JobReference = (string)jo["JobReference"] ?? "";
            this.JobDescription = (string)jo["JobDescription"] ?? "";
            this.JobDurationMinute = (double?)jo["JobDurationMinute"] ?? 0;
            this.JobCurrentStatusId = (int?)jo["JobCurrentStatusId"] ?? 0;
            this.JobResultsPos = (string)jo["JobResultsPos"] ?? "";
            this.JobResultsNeg = (string)jo["JobResultsNeg"] ?? "";
            this.JobResults = this.JobResultsNeg + this.JobResultsPos;
            this.JobCustom = (string)jo["JobCustom"] ?? "";
            this.JobWorksheet = (string)jo["JobWorksheet"] ?? "";
            this.IsAttendant = (bool?)jo["IsAttendant"] ?? false;
            this.AttendantName = (string)jo["AttendantName"] ?? "";
            if (this.ID == 0)
            {
                this.JobStatus = (int?)jo["JobStatus"] ?? 0;
            }
            this.JobContactId = (int)CT["ContactId"];
            this.JobContact_ContactName = (string)CT["ContactName"] ?? "";
            this.JobContact_ContactStreet = (string)CT["ContactStreet"] ?? "";
            this.JobContact_ContactPostCode = (string)CT["ContactPostCode"] ?? "";
            this.JobContact_ContactTown = (string)CT["ContactTown"] ?? "";
            this.JobContact_ContactCountry = (string)CT["ContactCountry"] ?? "";
            this.JobContact_ContactPerson = (string)CT["ContactPerson"] ?? "";
            this.JobContact_ContactPhone = (string)CT["ContactPhone"] ?? "";
            this.JobContact_ContactEmail = (string)CT["ContactEmail"] ?? "";
            this.JobContact_ContactExtr = (string)CT["ContactExtra"] ?? "";
            this.JobContact_ContactCenter_Latitude = (double?)CT["ContactCenter"]["Latitude"];
            this.JobContact_ContactCenter_Longitude = (double?)CT["ContactCenter"]["Longitude"];
            // The job is saved before its stock lines, because they are keyed by JobId.
            this.Save();

            int JOBID = this.JobId;
            // UpdateST runs before the lines from the server are matched and UpdateSTU runs after.
            // Every line received in between has UPDATE set to 0.
            BO_STOCK.UpdateST(JOBID);
            if (jo["Stock"] != null)
            {
                foreach (Newtonsoft.Json.Linq.JToken S in jo["Stock"])
                {
                    int JST = (int)S["JST_ID"];
                    int STOCKID = (int)S["STOCK_ID"];
                    BO_STOCK ST;
                    lock (MyDataBase.locker)
                    {
                        // A line is matched by job, JST_ID and STOCK_ID together. A line with no
                        // match is added as a new row.
                        ST = MyDataBase.me.Table<BO_STOCK>().Where(i => i.JOB_ID == JOBID && i.JST_ID == JST && i.STOCK_ID == STOCKID).FirstOrDefault();
                    }
                    if (ST == null)
                    {
                        ST = new BO_STOCK();
                    }
                    ST.JOB_ID = JOBID;
                    ST.JST_ID = JST;
                    ST.STOCK_ID = STOCKID;
                    // A missing quantity counts as 1, and a missing TYPE_ID takes the STOCK_ID.
                    ST.JST_QTY = (int?)S["JST_QTY"] ?? 1;
                    ST.JST_Consumable = (bool?)S["JST_Consumable"] ?? false;
                    ST.Move = (int)S["Move"];
                    ST.TYPE_ID = (int?)S["TYPE_ID"] ?? STOCKID;
                    ST.Type = (string)S["Type"] ?? "";
                    ST.Name = (string)S["Name"] ?? "";
                    ST.Ref = (string)S["Ref"] ?? "";
                    ST.Usage = (double?)S["Usage"] ?? 0;
                    // UsedIn is kept as compact JSON text, or null when the key is missing.
                    ST.UsedIn = S["UsedIn"] == null ? null : S["UsedIn"].ToString(Newtonsoft.Json.Formatting.None);
                    ST.UPDATE = 0;
                    // The save gives a new line its ID, which the contacts below are keyed by.
                    ST.Save(false);
                    // The line's contacts are sent again with it, so its old ones go first.
                    int STID = ST.ID;
                    List<BO_CONTACT> OldContacts;
                    lock (MyDataBase.locker)
                    {
                        OldContacts = MyDataBase.me.Table<BO_CONTACT>().Where(i => i.JOB_ID == JOBID && i.STOCK_ID == STID).ToList();
                    }
                    foreach (BO_CONTACT C in OldContacts)
                    {
                        C.Delete();
                    }
                    if (S["From"] != null)
                    {
                        // From contacts are created with 1 and To contacts with 2, each tied to
                        // this stock line.
                        BO_CONTACT.NewContact(S["From"], 1, ST);
                    }
                    if (S["To"] != null)
                    {
                        BO_CONTACT.NewContact(S["To"], 2, ST);
                    }
                }
            }
            BO_STOCK.UpdateSTU(JOBID);
        }

        /// <summary>
        /// Inserts or updates the row through MyDataBase.SaveItem. A new job has ID 0 until this
        /// call.
        /// </summary>
        public void Save()
        {
            MyDataBase.SaveItem<BO_Job>(this);
        }
        /// <summary>
        /// Counts this job's stock lines not yet picked up whose Move is 2 or 3.
        /// </summary>
        public int GetPickupCount()
        {
            int Rep = 0;
            List<BO_STOCK> Result = new List<BO_STOCK>();
            int JOBID = JobId;
            lock (MyDataBase.locker)
            {
                Result = MyDataBase.me.Table<BO_STOCK>().Where(i => i.JOB_ID == JOBID && i.PickupDone == false && (i.Move == 2 || i.Move == 3)).ToList();
            }
            Rep = Result.Count();
            return Rep;
        }
        /// <summary>
        /// Adds two counts. The first is lines with Move 5 that are not yet picked up. The second
        /// is lines not yet dropped whose Move is neither 5 nor 3. For example, a Move 5 line not
        /// picked up, a Move 1 line not dropped and a Move 3 line not dropped give 1 + 1 = 2.
        /// </summary>
        public int GetDropCount()
        {
            int Rep = 0;
            List<BO_STOCK> Result = new List<BO_STOCK>();
            int JOBID = JobId;
            lock (MyDataBase.locker)
            {
                Result = MyDataBase.me.Table<BO_STOCK>().Where(i => i.JOB_ID == JOBID && i.PickupDone == false & i.Move == 5).ToList();
            }
            Rep = Result.Count();

            lock (MyDataBase.locker)
            {
                Result = MyDataBase.me.Table<BO_STOCK>().Where(i => i.JOB_ID == JOBID && i.Drop_Done == false && i.Move != 5 && i.Move != 3).ToList();
            }
            Rep += Result.Count();

            return Rep;
        }
        /// <summary>
        /// Only stores the values. FinishJob later sends Result, the notes, SignatureName and the
        /// BO signature data, while the first signature argument is only kept locally.
        /// </summary>
        public void SetResult(String Signaturedata, String SignaturedataBO, String SignatureName, String Notes, String ResultT, String CustMemo)
        {
            this.ResultSignature = Signaturedata;
            this.ResultSignatureBO = SignaturedataBO;
            this.ResultSignatureName = SignatureName;
            this.Result = ResultT;
            this.ResultNotes = Notes;
            this.ResultCustNotes = CustMemo;
            this.Save();
        }
        /// <summary>
        /// Returns false and changes nothing when the user may work several jobs (OneJOB false),
        /// the new status is JobStarted and any job of this user, including this one, is already at
        /// status 4.
        /// </summary>
        public bool SetStatus(BO_JOB_JobStatus Status, string Reason)
        {
            bool Rep = true;
            if (!BO_User.GetCurrent().OneJOB)
            {
                lock (MyDataBase.locker)
                {
                    int USER = BO_User.GetCurrent().User_ID;
                    if ((Status == BO_JOB_JobStatus.JobStarted) && MyDataBase.me.Table<BO_Job>().Where(X => X.JobStatus == 4 && X.JobResourceId == USER).FirstOrDefault() != null)
                    {
                        Rep = false;
                    }
                }
            }
            if (Rep)
            {
                // The enum value is saved first. The job type can then push it further:
                // JobAccepted becomes 3 when the type has no Drive step, or 4 when it has neither
                // Drive nor Start; JobDrivingTo becomes 4 when the type has no Start step.
                JobStatus = (int)Status;
                Save();
                BO_JobTYpe ty = BO_JobTYpe.GetByLabel(JobType);
                if (Status == BO_JOB_JobStatus.JobAccepted && ty.Drive == false) JobStatus = 3;
                if (Status == BO_JOB_JobStatus.JobAccepted && ty.Drive == false && ty.Start == false) JobStatus = 4;
                if (Status == BO_JOB_JobStatus.JobDrivingTo && ty.Start == false) JobStatus = 4;
                Save();
                // The status message always uses the requested status, not the raised one.
                // Statuses not handled in the switch leave _STATUS at its default.
                BO_JOB_STATUS bo = new BO_JOB_STATUS();
                bo._ID = this.JobId;
                bo._STATUSDATE = DateTime.Now.ToUniversalTime();
                switch (Status)
                {
                    case BO_JOB_JobStatus.JobAccepted:
                        bo._STATUS = 6;
                        break;
                    case BO_JOB_JobStatus.JobDrivingTo:
                        // Only these two statuses call IxsaRiaCom. JobDrivingTo passes the job id
                        // as text.
                        IxsaRiaCom.SendJobStart(this.JobId.ToString());
                        bo._STATUS = 8;
                        break;
                    case BO_JOB_JobStatus.JobStarted:
                        IxsaRiaCom.SendJobEnd();
                        bo._STATUS = 10;
                        break;
                    case BO_JOB_JobStatus.JobSuspended:
                        bo._STATUS = 11;
                        break;
                    case BO_JOB_JobStatus.JobRefused:
                        bo._STATUS = 7;
                        break;
                }
                // The message carries the current GPS position and the reason text, which is ""
                // when the one-argument overload is used.
                bo._LATITUDE = GpsHelper.CurLatitude;
                bo._LONGITUDE = GpsHelper.CurLongitude;

                bo._COMMENT = Reason;
                TimeZone ti = TimeZone.CurrentTimeZone;
                JsonSerializerSettings jss = new JsonSerializerSettings();
                jss.DateFormatHandling = Newtonsoft.Json.DateFormatHandling.MicrosoftDateFormat;
                jss.DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc;
                BO_Outbox Out = new BO_Outbox();
                Out.MessageType = "JOBSTATUS";
                // Messages of a job made on the device carry its uid, so UpdateJob can later
                // change their job id.
                if (this.uid != null) Out._UID = this.uid;
                Out.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(bo);
                Out.Save();
            }
            return Rep;

        }
        public bool SetStatus(BO_JOB_JobStatus Status)
        {
            return this.SetStatus(Status, "");
        }
        /// <summary>
        /// Returns "answered/total" for the mandatory, shown questions of worksheet WID. JOBID is
        /// the local ID, and the job's server JobId is used to find the answers. For example, 5
        /// such questions with 2 answered give "2/5".
        /// </summary>
        public static string ISWORKSHEETOK(int WID, int JOBID)
        {
            string Rep = "";
            List<BO_WorkSheetReponse> Result = new List<BO_WorkSheetReponse>();
            BO_Job X = BO_Job.GetByID(JOBID);
            lock (MyDataBase.locker)
            {
                Result = MyDataBase.me.Table<BO_WorkSheetReponse>().Where(i => i.WORKSHEET_ID == WID && i.QUESTION_MANDATORY == true && i.JOB_ID == X.JobId && i.SHOW == true).ToList();
            }
            int Questi = Result.Count;
            int Ques = 0;
            foreach (BO_WorkSheetReponse Y in Result)
            {
                BO_Worksheet T = BO_Worksheet.GetByID(Y.WORKSHEET_ID);
                if (T != null)
                {
                    // Type 5 counts as answered once its POD is set, and type 10 once its picture
                    // file is set. Every other type needs a non-empty answer.
                    if (Y.QUESTION_TYPE == 5 & Y.WORKSHEET_REPONSE_POD != "")
                    {
                        Ques++;
                    }
                    else if (Y.QUESTION_TYPE == 10 & Y.PICTUREFILE != "")
                    {
                        Ques++;
                    }
                    else if (Y.WORKSHEET_REPONSE_ANSWER != "" && Y.QUESTION_TYPE != 5 && Y.QUESTION_TYPE != 10)
                    {
                        Ques++;
                    }
                }
            }
            Rep = Ques + "/" + Questi;
            return Rep;
        }
        /// <summary>
        /// Lists the mandatory, shown questions still missing for the phase that matches JobStatus.
        /// Each entry is a new line followed by the worksheet name and the question text. Returns
        /// "" when none are missing.
        /// </summary>
        public string ISWORKSHEETOK()
        {
            string Rep = "";
            List<BO_WorkSheetReponse> Result = new List<BO_WorkSheetReponse>();
            lock (MyDataBase.locker)
            {
                // Types 5 and 10 are fetched even when answered, because their answer is their POD
                // or picture file, which is tested below. Other types are fetched only when their
                // answer is "".
                Result = MyDataBase.me.Table<BO_WorkSheetReponse>().Where(i => i.QUESTION_MANDATORY == true && (i.WORKSHEET_REPONSE_ANSWER == "" || i.QUESTION_TYPE == 5 || i.QUESTION_TYPE == 10) && i.JOB_ID == this.JobId && i.SHOW == true).ToList();
            }
            foreach (BO_WorkSheetReponse Y in Result)
            {
                BO_Worksheet T = BO_Worksheet.GetByID(Y.WORKSHEET_ID);
                if (T != null)
                {
                    // The worksheet must appear in the job's JobWorksheet text.
                    if (this.JobWorksheet.Contains(T.BO_ID.ToString()))
                    {
                        // Status 1 checks phase 1 worksheets, status 3 checks phase 2, status 4
                        // checks phases 0 to 3, and status 6 checks phase 4.
                        if (this.JobStatus == 1 & T.PHASE == 1)
                        {
                            if (Y.QUESTION_TYPE == 5 & Y.WORKSHEET_REPONSE_POD == "")
                            {
                                Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                            }
                            else if (Y.QUESTION_TYPE == 10 & (Y.PICTUREFILE == null | Y.PICTUREFILE == ""))
                            {
                                Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                            }
                            else if (Y.QUESTION_TYPE != 5 && Y.QUESTION_TYPE != 10)
                            {
                                Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                            }


                        }
                        if (this.JobStatus == 3 & T.PHASE == 2)
                        {
                            if (Y.QUESTION_TYPE == 5 & Y.WORKSHEET_REPONSE_POD == "")
                            {
                                Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                            }
                            else if (Y.QUESTION_TYPE == 10 & (Y.PICTUREFILE == null | Y.PICTUREFILE == ""))
                            {
                                Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                            }
                            else if (Y.QUESTION_TYPE != 5 && Y.QUESTION_TYPE != 10)
                            {
                                Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                            }
                        }
                        if (this.JobStatus == 4 & (T.PHASE == 3 | T.PHASE == 1 | T.PHASE == 2 | T.PHASE == 0))
                        {
                            // When Result equals an entry of JobResultsNeg and the user's
                            // WorkSheetOption is set, the missing questions of this phase are not
                            // listed.
                            bool fnd = false;
                            if (this.Result != null)
                            {
                                foreach (string s in (JobResultsNeg == null ? "" : JobResultsNeg).Split('|'))
                                {
                                    if (this.Result == s) { fnd = true; }
                                }
                            }
                            if (!(fnd && BO_User.GetCurrent().WorkSheetOption))
                            {
                                if (Y.QUESTION_TYPE == 5 & Y.WORKSHEET_REPONSE_POD == "")
                                {
                                    Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                                }
                                else if (Y.QUESTION_TYPE == 10 & (Y.PICTUREFILE == null | Y.PICTUREFILE == ""))
                                {
                                    Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                                }
                                else if (Y.QUESTION_TYPE != 5 && Y.QUESTION_TYPE != 10)
                                {
                                    Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                                }
                            }
                        }
                        if (this.JobStatus == 6 & T.PHASE == 4)
                        {
                            bool fnd = false;
                            if (this.Result != null)
                            {
                                foreach (string s in (JobResultsNeg == null ? "" : JobResultsNeg).Split('|'))
                                {
                                    if (this.Result == s) { fnd = true; }
                                }
                            }
                            if (!(fnd && BO_User.GetCurrent().WorkSheetOption))
                            {
                                if (Y.QUESTION_TYPE == 5 & Y.WORKSHEET_REPONSE_POD == "")
                                {
                                    Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                                }
                                else if (Y.QUESTION_TYPE == 10 & (Y.PICTUREFILE == null | Y.PICTUREFILE == ""))
                                {
                                    Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                                }
                                else if (Y.QUESTION_TYPE != 5 && Y.QUESTION_TYPE != 10)
                                {
                                    Rep += Environment.NewLine + T.Name + ":" + Y.QUESTION_TEXT;
                                }
                            }
                        }
                    }
                }
            }
            return Rep;
        }
        public DateTime FinishDate { get; set; }
        /// <summary>
        /// Returns 1 and does nothing when no result has been chosen. Otherwise it marks the job
        /// finished (status 6), queues its pictures, its worksheet answers and then the result
        /// message, and returns 0.
        /// </summary>
        public int FinishJob()
        {
            int Rep = 0;
            if (this.Result == null || this.Result == "")
            {
                Rep = 1;
            }
            if (Rep == 0)
            {
                this.JobStatus = 6;
                // CleanJob measures its cleanup delay from FinishDate.
                this.FinishDate = System.DateTime.Now.ToUniversalTime();
                this.Save();
                BO_JOB_FINISH fields = new BO_JOB_FINISH();
                fields._ID = this.JobId;
                fields._ENDDATE = DateTime.Now.ToUniversalTime();
                fields._LATITUDE = GpsHelper.CurLatitude;
                fields._LONGITUDE = GpsHelper.CurLongitude;

                fields._JOBRESULT = this.Result;
                fields._JOBNOTES = this.ResultNotes;
                fields._CUSTOMERPODNAME = this.ResultSignatureName;
                // The server gets the BO signature data, not ResultSignature.
                fields._CUSTOMERPOD = this.ResultSignatureBO;
                fields._CUSTOMERNOTES = (this.ResultCustNotes == null ? "" : this.ResultCustNotes);
                if (this.JobImages != null)
                {
                    // Pi counts every non-empty path, so names follow the position in the list
                    // even when a file is missing. For example, "a|b|c" with b missing sends
                    // PICTURE1 and PICTURE3.
                    int Pi = 1;
                    foreach (string X in this.JobImages.Split('|'))
                    {
                        if (X != "")
                        {
                            if (System.IO.File.Exists(X))
                            {
                                // The whole file is read into memory and queued as one picture
                                // message.
                                System.IO.StreamReader R = new System.IO.StreamReader(X);
                                byte[] dX = new byte[R.BaseStream.Length];
                                R.BaseStream.Read(dX, 0, dX.Length);
                                this.SendPic("PICTURE" + Pi.ToString(), dX);
                                R.Dispose();
                            }
                            Pi++;
                        }
                    }
                }
                this.SendWorkSheet();
                this.SendWorkSheetPic();

                BO_Outbox Out = new BO_Outbox();
                Out.MessageType = "JOBRESULT";
                if (this.uid != null) Out._UID = this.uid;
                Out.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(fields);
                Out.Save();
            }

            return Rep;
        }
        /// <summary>
        /// Queues one WORKSHEET message for each type 10 answer still marked TOSEND. An answer
        /// qualifies when it has answer text or a picture file.
        /// </summary>
        public void SendWorkSheetPic()
        {
            List<BO_WorkSheetReponse> Result = new List<BO_WorkSheetReponse>();
            lock (MyDataBase.locker)
            {
                Result = MyDataBase.me.Table<BO_WorkSheetReponse>().Where(i => i.JOB_ID == this.JobId && i.TOSEND == true && i.QUESTION_TYPE == 10).ToList();
            }
            foreach (BO_WorkSheetReponse B in Result)
            {
                bool Ok = true;
                if (B.QUESTION_TYPE == 5)
                {
                    if (B.WORKSHEET_REPONSE_ANSWER == "" && (B.WORKSHEET_REPONSE_PODBO == "" || B.WORKSHEET_REPONSE_PODBO == null))
                    { Ok = false; }
                }
                else if (B.QUESTION_TYPE == 10)
                {
                    if (B.WORKSHEET_REPONSE_ANSWER == "" && (B.PICTUREFILE == "" || B.PICTUREFILE == null))
                    { Ok = false; }
                }
                else
                {
                    if (B.WORKSHEET_REPONSE_ANSWER == "")
                    {
                        Ok = false;
                    }
                }
                if (Ok)
                {
                    // TOSEND is cleared and saved before the message is queued, so a later call
                    // does not send the same answer again.
                    B.TOSEND = false;
                    B.SaveBis(false);
                    BO_WorkSheetReponse_RES Re = new BO_WorkSheetReponse_RES();
                    Re._JOB_ID = this.JobId;
                    Re._DATE = DateTime.Now.ToUniversalTime();
                    Re._LATITUDE = GpsHelper.CurLatitude;
                    Re._LONGITUDE = GpsHelper.CurLongitude;
                    BO_WorkSheetReponse_RES_ANSWERS An = new BO_WorkSheetReponse_RES_ANSWERS();
                    An._QUESTION_ID = B.WORKSHEET_QUESTION_ID;
                    An._ANSWER = B.WORKSHEET_REPONSE_ANSWER;
                    An._NOTE = B.WORKSHEET_REPONSE_NOTE;
                    if (B.QUESTION_TYPE == 5)
                    {
                        An._POD = B.WORKSHEET_REPONSE_PODBO;
                    }
                    if (B.QUESTION_TYPE == 0)
                    {
                        An._ANSWER = ((B.WORKSHEET_REPONSE_ANSWER == "OUI" | B.WORKSHEET_REPONSE_ANSWER == "YES") ? "true" : "false");
                    }
                    if (B.QUESTION_TYPE == 7)
                    {
                        An._QTY = B.WORKSHEET_REPONSE_QTY;
                        An._AMOUNTHT = B.WORKSHEET_AMOUNTHT;
                        An._VATPERCENT = B.WORKSHEET_VATPERCENT;
                        An._AMOUNTTTC = B.WORKSHEET_AMOUNTTTC;
                    }
                    if (B.QUESTION_TYPE == 10)
                    {
                        An._PICTURE = B.PICTURE;
                    }
                    Re._ANSWERS.Add(An);
                    BO_Outbox Outl = new BO_Outbox();
                    Outl.MessageType = "WORKSHEET";
                    Outl.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(Re);
                    if (this.uid != null) Outl._UID = this.uid;
                    Outl.Save();
                }
            }
        }
        /// <summary>
        /// Gathers every qualifying answer not of type 10 still marked TOSEND into a single
        /// WORKSHEET message. The message is queued even when no answer qualified, and its answer
        /// list is then empty.
        /// </summary>
        public void SendWorkSheet()
        {
            List<BO_WorkSheetReponse> Result = new List<BO_WorkSheetReponse>();
            lock (MyDataBase.locker)
            {
                Result = MyDataBase.me.Table<BO_WorkSheetReponse>().Where(i => i.JOB_ID == this.JobId && i.TOSEND == true && i.QUESTION_TYPE != 10).ToList();
            }
            BO_WorkSheetReponse_RES R = new BO_WorkSheetReponse_RES();
            R._JOB_ID = this.JobId;
            R._DATE = DateTime.Now.ToUniversalTime();
            R._LATITUDE = GpsHelper.CurLatitude;
            R._LONGITUDE = GpsHelper.CurLongitude;

            foreach (BO_WorkSheetReponse B in Result)
            {
                // Type 5 qualifies with answer text or BO POD data. Any other type needs answer
                // text.
                bool Ok = true;
                if (B.QUESTION_TYPE == 5)
                {
                    if (B.WORKSHEET_REPONSE_ANSWER == "" && (B.WORKSHEET_REPONSE_PODBO == "" || B.WORKSHEET_REPONSE_PODBO == null))
                    { Ok = false; }
                }
                else if (B.QUESTION_TYPE == 10)
                {
                    if (B.WORKSHEET_REPONSE_ANSWER == "" && (B.PICTUREFILE == "" || B.PICTUREFILE == null))
                    { Ok = false; }
                }
                else
                {
                    if (B.WORKSHEET_REPONSE_ANSWER == "")
                    {
                        Ok = false;
                    }
                }
                if (Ok)
                {
                    B.TOSEND = false;
                    B.SaveBis(false);
                    BO_WorkSheetReponse_RES_ANSWERS An = new BO_WorkSheetReponse_RES_ANSWERS();
                    An._QUESTION_ID = B.WORKSHEET_QUESTION_ID;
                    An._ANSWER = B.WORKSHEET_REPONSE_ANSWER;
                    An._NOTE = B.WORKSHEET_REPONSE_NOTE;
                    if (B.QUESTION_TYPE == 5)
                    {
                        An._POD = B.WORKSHEET_REPONSE_PODBO;
                    }
                    if (B.QUESTION_TYPE == 0)
                    {
                        // Type 0 answers are sent as "true" only for "OUI" or "YES", and as
                        // "false" for any other text.
                        An._ANSWER = ((B.WORKSHEET_REPONSE_ANSWER == "OUI" | B.WORKSHEET_REPONSE_ANSWER == "YES") ? "true" : "false");
                    }
                    // Type 7 answers also carry the quantity, the amounts before and after tax and
                    // the VAT percent.
                    if (B.QUESTION_TYPE == 7)
                    {
                        An._QTY = B.WORKSHEET_REPONSE_QTY;
                        An._AMOUNTHT = B.WORKSHEET_AMOUNTHT;
                        An._VATPERCENT = B.WORKSHEET_VATPERCENT;
                        An._AMOUNTTTC = B.WORKSHEET_AMOUNTTTC;
                    }
                    if (B.QUESTION_TYPE == 10)
                    {
                        An._PICTURE = B.PICTURE;
                    }

                    R._ANSWERS.Add(An);
                }
            }
            BO_Outbox Out = new BO_Outbox();
            Out.MessageType = "WORKSHEET";
            Out.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(R);
            if (this.uid != null) Out._UID = this.uid;
            Out.Save();
        }
        /// <summary>
        /// Queues one jobpicture message with the raw bytes, the given name and the current UTC
        /// time. UpdateJob matches this type name exactly, in lower case.
        /// </summary>
        public void SendPic(string FileName, byte[] data)
        {
            BO_JOB_PICTURE P = new BO_JOB_PICTURE();
            P._ID = this.JobId;
            P._PICTURE_DATA = data;
            P._PICUTRE_NAME = FileName;
            P._PICTURE_DATE = System.DateTime.Now.ToUniversalTime();
            BO_Outbox Out = new BO_Outbox();
            if (this.uid != null) Out._UID = this.uid;
            Out.MessageType = "jobpicture";
            Out.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(P);
            Out.Save();
        }
        /// <summary>
        /// Looks up by the local ID. Returns null when no row matches.
        /// </summary>
        public static BO_Job GetByID(int ID)
        {
            BO_Job biz = null;
            lock (MyDataBase.locker)
            {
                biz = MyDataBase.me.Table<BO_Job>().Where(i => i.ID == ID).FirstOrDefault();
            }
            return biz;
        }
        /// <summary>
        /// Looks up by the server JobId.
        /// </summary>
        public static BO_Job GetByBOID(int ID)
        {
            BO_Job biz = null;
            lock (MyDataBase.locker)
            {
                biz = MyDataBase.me.Table<BO_Job>().Where(i => i.JobId == ID).FirstOrDefault();
            }
            return biz;
        }
        /// <summary>
        /// Returns the current user's jobs, finished ones included, that start no later than
        /// NBHOURSHOW hours from now. There is no lower bound. The newest day comes first, and
        /// within a day the earliest time comes first.
        /// </summary>
        public static List<BO_Job> GetAll()
        {
            int HourShow = BO_User.GetCurrent().NBHOURSHOW;
            int user = BO_User.GetCurrent().User_ID;
            DateTime DT2 = DateTime.Now.ToUniversalTime().AddHours(HourShow);
            List<BO_Job> Lst;
           
            lock (MyDataBase.locker)
            {
                List<BO_Job> LJ = MyDataBase.me.Table<BO_Job>().Where(x => x.JobResourceId == user && x.JobStart <= DT2).ToList();
                Lst = LJ.OrderByDescending(x => x.DayYear).ThenBy(x => x.DayRank).ToList();
            }
            return Lst;
        }
        public static List<BO_Job> GetAllToday()
        {
            int user = BO_User.GetCurrent().User_ID;
            // Local midnight today and tomorrow, converted to UTC to match the stored JobStart.
            DateTime DT1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).ToUniversalTime();
            DateTime DT2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1).ToUniversalTime();
            List<BO_Job> Lst;
            lock (MyDataBase.locker)
            {
                Lst = MyDataBase.me.Table<BO_Job>().Where(i => i.JobResourceId == user && i.JobStatus != 6 && i.JobStart >= DT1 && i.JobStart < DT2).OrderBy(i => i.JobStart).ToList();
            }


            return Lst;
        }
        /// <summary>
        /// Deletes jobs at status 6 whose FinishDate is at least NBHOURDEL hours old, together with
        /// their worksheet answers. It then clears every BO_OutboxREP row and deletes picture files
        /// last modified before the same cutoff. Any exception ends the remaining steps without
        /// being reported.
        /// </summary>
        public static void CleanJob()
        {
            try
            {
                int HourShow = BO_User.GetCurrent().NBHOURDEL;
                // For example, NBHOURDEL 48 puts the cutoff 48 hours before the current UTC time.
                DateTime DT2 = DateTime.Now.ToUniversalTime().AddHours(HourShow * -1);
                List<BO_Job> Lst = new List<BO_Job>();
                lock (MyDataBase.locker)
                {
                    Lst = MyDataBase.me.Table<BO_Job>().Where(i => i.FinishDate <= DT2 & i.JobStatus == 6).ToList();
                }
                foreach (BO_Job J in Lst)
                {
                    BO_WorkSheetReponse.DeleteBO_WorksheetQuestion(J.JobId);
                    MyDataBase.DeleteItem<BO_Job>(J.ID);
                }
                lock (MyDataBase.locker)
                {
                    MyDataBase.DeleteAllItem<BO_OutboxREP>();
                }
                Java.IO.File myDir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "DalriRexPic");
                foreach (Java.IO.File F in myDir.ListFiles())
                {
                    if (F.IsFile)
                    {
                        // LastModified is milliseconds since 1970 UTC, and the result is compared
                        // with the UTC cutoff.
                        DateTime FT = new DateTime(1970, 1, 1).AddMilliseconds(F.LastModified());
                        if (FT < DT2)
                        {
                            F.Delete();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Local start time as hhmm, for example 14:05 gives 1405. GetAll and similar methods sort
        /// by this within a day.
        /// </summary>
        public int DayRank
        {
            get
            {
                return this.JobStart.ToLocalTime().Hour * 100 + this.JobStart.ToLocalTime().Minute;
            }
        }
        /// <summary>
        /// Local start date as a yyyymmdd number, so a larger value means a later day. For example,
        /// year Y, month 3, day 7 gives Y*10000 + 307.
        /// </summary>
        public int DayYear
        {
            get
            {
                return this.JobStart.ToLocalTime().Year * 10000 + this.JobStart.ToLocalTime().Month * 100 + this.JobStart.ToLocalTime().Day;
            }
        }
        /// <summary>
        /// Returns a list holding only the earliest-starting job that is neither at status 6 nor at
        /// status 2 and starts within the NBHOURSHOW window, or an empty list when there is none.
        /// </summary>
        public static List<BO_Job> GetOneJob()
        {
            int HourShow = BO_User.GetCurrent().NBHOURSHOW;
            int user = BO_User.GetCurrent().User_ID;
            DateTime DT2 = DateTime.Now.ToUniversalTime().AddHours(HourShow);
            List<BO_Job> Lst;
            BO_Job R;
            lock (MyDataBase.locker)
            {
                List<BO_Job> T = MyDataBase.me.Table<BO_Job>().Where(i => i.JobResourceId == user && i.JobStart <= DT2 && i.JobStatus != 6 && i.JobStatus != 2).ToList();
                R = T.OrderBy(x => x.JobStart).FirstOrDefault();
            }

            Lst = new List<BO_Job>();
            if (R != null)
                Lst.Add(R);
            return Lst;
        }
        /// <summary>
        /// Same window and order as GetAll, but without jobs at status 6 or 2.
        /// </summary>
        public static List<BO_Job> GetAllOpen()
        {
            int HourShow = BO_User.GetCurrent().NBHOURSHOW;
            int user = BO_User.GetCurrent().User_ID;
            DateTime DT2 = DateTime.Now.ToUniversalTime().AddHours(HourShow);
            List<BO_Job> Lst;
            lock (MyDataBase.locker)
            {
                List<BO_Job> T = MyDataBase.me.Table<BO_Job>().Where(i => i.JobResourceId == user && i.JobStart <= DT2 && i.JobStatus != 6 && i.JobStatus != 2).ToList();
                Lst = T.OrderByDescending(x => x.DayYear).ThenBy(x => x.DayRank).ToList();
            }

            return Lst;
        }
        /// <summary>
        /// Returns the open jobs in the same order as GetAllOpen, each with its distance in miles in
        /// LastDistance. Mileage is not used. A job with no coordinates is measured from 0, 0, as
        /// GpsHelper.GetDistance does for a missing position.
        /// </summary>
        public static List<BO_Job> GetAllDist(int Mileage)
        {
            int HourShow = BO_User.GetCurrent().NBHOURSHOW;
            int user = BO_User.GetCurrent().User_ID;
            DateTime DT2 = DateTime.Now.ToUniversalTime().AddHours(HourShow);
            List<BO_Job> Lst = new List<BO_Job>();
            lock (MyDataBase.locker)
            {
                List<BO_Job> T = MyDataBase.me.Table<BO_Job>().Where(i => i.JobResourceId == user && i.JobStart <= DT2 && i.JobStatus != 6 && i.JobStatus != 2).ToList();
                Lst = T.OrderByDescending(x => x.DayYear).ThenBy(x => x.DayRank).ToList();
            }


            foreach (BO_Job X in Lst)
            {
                // The arguments are passed as current latitude, job latitude, current longitude,
                // job longitude.
                X.LastDistance = (double)GpsHelper.GetDistance(GpsHelper.CurLatitude, X.JobContact_ContactCenter_Latitude ?? 0, GpsHelper.CurLongitude, X.JobContact_ContactCenter_Longitude ?? 0, Units.Miles);
            }

            return Lst;
        }
        /// <summary>
        /// Queues an UPDATECONTACT message with the job's contact id, name, extra text, address and
        /// position. No _UID is set, so UpdateJob never rewrites it.
        /// </summary>
        public void savepos()
        {
            BO_CONTACT_DETAILS cont = new BO_CONTACT_DETAILS();
            cont._CONTACT_ID = this.JobContactId;
            cont._NAME = this.JobContact_ContactName;
            cont._EXTRA = this.JobContact_ContactExtr;
            cont._STREET = this.JobContact_ContactStreet;
            cont._TOWN = this.JobContact_ContactTown;
            cont._POSTCODE = this.JobContact_ContactPostCode;
            cont._LATITUDE = this.JobContact_ContactCenter_Latitude;
            cont._LONGITUDE = this.JobContact_ContactCenter_Longitude;
            BO_Outbox Out = new BO_Outbox();
            Out.MessageType = "UPDATECONTACT";
            Out.JSON = Newtonsoft.Json.JsonConvert.SerializeObject(cont);
            Out.Save();
        }
    }
}
