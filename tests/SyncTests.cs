/*
 * Runs the sync against the in-process server replacement that ServerFixture starts once for the
 * whole class. Every test first registers and logs in through the fixture's helpers, which wait
 * for the app's response events. The tests then check what was stored locally and what the server
 * received. BO_Outbox.Server is a static address shared by all of them. The tests point it at an
 * unreachable port to force failures and always set it back to the fixture's address afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ELRIZA.MVC.BO;
using ELRIZA.MVC.SQL;
using ELRIZA.Server;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static ELRIZA.Tests.ServerFixture;

namespace ELRIZA.Tests
{
    /// <summary>
    /// The sync with the server replacement (stubs/Server, data.json): inbox, outbox and look-ups.
    /// </summary>
    public class SyncTests : IClassFixture<ServerFixture>
    {
        readonly S01Server Server;
        /// <summary>
        /// Loopback port 1, used in place of the server address to make sends and searches fail.
        /// </summary>
        const string Unreachable = "http://127.0.0.1:1/S01.ashx";

        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test. It restores
        /// the server address and deletes leftover outbox rows, so each test starts with an empty
        /// outbox.
        /// </summary>
        public SyncTests(ServerFixture fixture)
        {
            Server = fixture.Server;
            BO_Outbox.Server = Server.Url;
            foreach (BO_Outbox row in MyDataBase.GetItems<BO_Outbox>())
            {
                row.Delete();
            }
        }

        /// <summary>
        /// The _MESSAGE body field of every upload of type m, in the order the server received
        /// them.
        /// </summary>
        List<string> Sent(string m)
        {
            return Server.Received(m).Select(p => (string)p["Body"]["_MESSAGE"]).ToList();
        }

        [Fact]
        public void ALoggedInDeviceReceivesEveryObjectOfTheDataFileAndSendsItsOutbox()
        {
            // An unknown company is refused before the known one registers.
            Assert.False(Register("NO-SUCH-COMPANY"));
            Assert.True(Register("DEMO01"));
            Assert.Equal("6F9619FF-8B86-D011-B42D-00C04FC964FF", BO_Device.GetCurrent().CustomerID);
            Assert.False(Login("0000"));
            Assert.True(Login("1234"));
            // Queues a help message in the outbox. The server receives it as a ROADCREW upload.
            BO_Message_Out.SendHelpMessage("Flat tyre on the A64");

            // The tracking service's loop, as it runs on the device; MENU listens for new jobs.
            var alerts = new List<string>();
            // Job changes are reported on the loop thread, so the list is locked while being
            // filled.
            BO_Job.JobChanged onJob = (job, state) => { lock (alerts) alerts.Add(job.JobReference); };
            BO_Job.OnJobChanged += onJob;
            var sync = new ServerHelperBis(Context);
            var loop = new Thread(sync.StartServerOther);
            // A library file that the sync should download to external storage.
            string file = Path.Combine(DeviceStandIn.Device.ExternalStorage, "Pictures", "DalriRexFile", "Manuals", "Safety.txt");
            loop.Start();
            try
            {
                // Waits up to 60 s for both the uploaded message and a non-empty downloaded file.
                Until(() => Sent("ROADCREW").Contains("Flat tyre on the A64") && File.Exists(file) && new FileInfo(file).Length > 0, 60);
            }
            finally
            {
                // The loop is stopped and joined before any assertion, so nothing changes the
                // database underneath them. The handler is removed afterwards.
                sync.StopServer();
                loop.Join();
                BO_Job.OnJobChanged -= onJob;
            }

            // The outbox row reached the server once the inbox was empty, and left the outbox.
            Assert.Single(Sent("ROADCREW"), "Flat tyre on the A64");
            Assert.Empty(MyDataBase.GetItems<BO_Outbox>());

            // Jobs: Alice's two, with contact, worksheets, the office's answer and the stock lines.
            Assert.Equal(new[] { "JOB-7001", "JOB-7002" }, alerts.OrderBy(a => a));
            // Job 7003 must not reach the device.
            Assert.Null(BO_Job.GetByBOID(7003));
            var job = BO_Job.GetByBOID(7001);
            // JobWorksheet holds worksheet ids separated by pipes, here 12 and 13; the next lines
            // count answers for each of them.
            Assert.Equal(new object[] { 101, "Install", "Acme Bakery", 53.7997, "12|13|", 0 },
                new object[] { job.JobResourceId, job.JobType, job.JobContact_ContactName, job.JobContact_ContactCenter_Latitude, job.JobWorksheet, job.JobStatus });
            Assert.Equal(4, BO_Job.GetByBOID(7002).JobStatus);
            Assert.Equal(new[] { 6, 7 }, new[] { BO_WorkSheetReponse.ListReponse(7001, 12).Count, BO_WorkSheetReponse.ListReponse(7001, 13).Count });
            Assert.Equal("Good", BO_WorkSheetReponse.GetWithJobIDandWQId(7001, 136).WORKSHEET_REPONSE_ANSWER);
            Assert.Equal("Key with the neighbour at No. 3", BO_WorkSheetReponse.GetWithJobIDandWQId(7001, 124).WORKSHEET_REPONSE_ANSWER);
            // The distinct question types the sync stored; type 9 is not among them.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12, 13 },
                MyDataBase.GetItems<BO_WorksheetQuestion>().Select(q => q.QUESTION_TYPE).Distinct().OrderBy(t => t));
            var meter = BO_STOCK.GetByJSID(7001, 301);
            Assert.Equal(new object[] { 4002, 2, "Central Depot", "Acme Bakery" },
                new object[] { meter.JST_ID, meter.Move, BO_CONTACT.GetByID(meter.CT_FROM_ID).ContactName, BO_CONTACT.GetByID(meter.CT_TO_ID).ContactName });
            Assert.Equal(2, BO_STOCK.GetByJSID(7001, 304).JST_QTY);

            // The van's stock, from the asset's queue.
            var van = MyDataBase.GetItems<BO_STOCK>().Where(s => s.JOB_ID == 0 && s.JST_VAN == 501).OrderBy(s => s.STOCK_ID).ToList();
            // Van stock is stock with no job (JOB_ID 0) held on van 501.
            Assert.Equal(new[] { "Acme M100 SN-4001 1", "Acme Seal S-10 5" }, van.Select(s => s.Type + " " + s.Name + " " + s.JST_QTY));

            // Everything else, as the screens list it.
            Assert.Equal(new[] { "Collection", "Install" }, BO_JobTYpe.GetAllNameFull());
            Assert.Equal(new[] { "Break", "Driving", "Training" }, BO_Activity.GetAllName());
            Assert.Equal(new[] { "Food", "Travel" }, BO_Expense_Category.GetAllGroup().OrderBy(g => g));
            Assert.Equal(new[] { "Fuel", "Parking" }, BO_Expense_Category.GetAllByGroup("Travel").Select(c => c.Name));
            Assert.Equal(new[] { "Office", "Stores" }, BO_Message_Book.GetAll().Select(b => b.Name));
            Assert.Equal(new[] { "Dispatcher", "Office" }, BO_PhoneBook.GetAll().Select(p => p.PhoneBookName));
            Assert.Equal(new[] { "Alert", "Welcome" }, BO_Message_In.GetAllMessage().Select(m => m.Subject).OrderBy(s => s));
            // Skip(1) leaves out the first asset in GetAll's order.
            Assert.Equal(new[] { "AB12 CDE", "TR-0077" }, BO_Asset.GetAll().Skip(1).Select(a => a.REG));
            Assert.Equal(new[] { "Lights", "Wheels" }, BO_Asset_Defect.GetAllGroup(501));
            Assert.Equal(new[] { "Headlights", "Indicators", "Tyres" }, BO_Asset_Defect.GetAll(501).Select(d => d.TypeName));
            Assert.True(BO_Asset_Defect.GetByID(21).Photo);
            Assert.Equal(new[] { "Acme", "Volt" }, BO_STOCK_CONS.GetAllMake());
            Assert.Equal(new[] { "Gate code", "Tested", "Seal number" }, new[] { JOBCUST.GetByID(1).Text, STOCKCUST.GetByID(1).Text, STOCKCUST.GetByID(2).Text });
            Assert.Equal("Manuals", BO_Library.GetByBOID(1).Name);
            Assert.Equal("Wear your safety boots. Isolate the supply before work.", File.ReadAllText(file));
        }

        [Fact]
        public void AFailedSendKeepsTheRowsAndTheirOrder()
        {
            Assert.True(Register("DEMO01"));
            Assert.True(Login("5678"));
            BO_Message_Out.SendHelpMessage("first");
            BO_Message_Out.SendHelpMessage("second");

            // A single pass against the unreachable address, then the real address is restored.
            BO_Outbox.Server = Unreachable;
            BO_Outbox.ProcessData();
            BO_Outbox.Server = Server.Url;

            var rows = MyDataBase.GetItems<BO_Outbox>().OrderBy(r => r.ID).ToList();
            // The first row has one recorded failure and the second none, because the pass did not
            // go on to the second row.
            Assert.Equal(new[] { 1, 0 }, rows.Select(r => r.NBERROR));
            // Before the first row's retry time comes round, a second pass sends neither row, even
            // though the second row has never failed.
            BO_Outbox.ProcessData();
            Assert.Empty(Sent("ROADCREW").Intersect(new[] { "first", "second" }));

            // Its retry time comes: both go, in their order.
            rows[0].NextDateSend = DateTime.Now;
            // Makes the failed row due now.
            rows[0].Save();
            BO_Outbox.ProcessData();
            // Intersect keeps the order of Sent, so this also checks the order of arrival.
            Assert.Equal(new[] { "first", "second" }, Sent("ROADCREW").Intersect(new[] { "first", "second" }));
            Assert.Empty(MyDataBase.GetItems<BO_Outbox>());
        }

        [Fact]
        public void AJobCreatedOnTheDeviceTakesItsServerIdFromTheJobnewReply()
        {
            Assert.True(Register("DEMO01"));
            Assert.True(Login("1234"));
            // GetDetails answers through the instance event, which completes the wait with the
            // filled contact.
            var contact = new BO_CONTACT { ContactId = 2002 };
            var details = new TaskCompletionSource<BO_CONTACT>();
            contact.ON_CONTACT_SEARCH_REP2 += c => details.TrySetResult(c);
            contact.GetDetails(Context);
            Assert.Equal("Riverside Garage", Wait(details).ContactName);
            // Seeds job type 1 when this test runs without the full sync before it.
            if (BO_JobTYpe.GetByID(1) == null)
            {
                // The type the sync brings, when the sync test has not run first.
                new BO_JobTYpe { BO_ID = 1, LABEL = "Install", JobResOK = "Installed|", JobResNOK = "No access|", WS = "" }.Save();
            }

            // As the new-job screen does it: JOBNEW queued, the job made at once under a temporary uid.
            string uid = Guid.NewGuid().ToString();
            new BO_JOBNEWBO { _CONTACT_ID = 2002, _TYPE_ID = 1, _NOW = true, _NOTE = "Extra visit", _UID = uid }.Save();
            var job = new BO_Job();
            int id = job.CreateJob(uid, 2002, 1);
            // Accepting the job queues a JOBSTATUS behind the JOBNEW.
            Assert.True(job.SetStatus(BO_JOB_JobStatus.JobAccepted));

            // One pass sends both rows. The JOBNEW reply gives the local job its server id before
            // the status row goes out.
            BO_Outbox.ProcessData();

            var local = BO_Job.GetByID(id);
            var accepted = Server.Received("JOBSTATUS").Last()["Body"];
            Assert.NotEqual(id, local.JobId);
            // The temporary uid is cleared, and the status was sent under the new id with the
            // value 6 that JobAccepted produced.
            Assert.Equal(new object[] { null, local.JobId, 6 }, new object[] { local.uid, (int)accepted["_ID"], (int)accepted["_STATUS"] });
            Assert.Equal(uid.ToUpper(), (string)Server.Received("JOBNEW").Last()["Body"]["_UID"], ignoreCase: true);
            Assert.Empty(MyDataBase.GetItems<BO_Outbox>());
        }

        /// <summary>
        /// Searches through the static event and waits for its list, then returns only the contact
        /// names.
        /// </summary>
        static List<string> Search(string text)
        {
            var answer = new TaskCompletionSource<List<BO_CONTACT>>();
            BO_CONTACT.CONTACT_SEARCH_REP handler = list => answer.TrySetResult(list);
            BO_CONTACT.ON_CONTACT_SEARCH_REP += handler;
            try
            {
                BO_CONTACT.SearchContact(text, Context);
                return Wait(answer).Select(c => c.ContactName).ToList();
            }
            finally
            {
                BO_CONTACT.ON_CONTACT_SEARCH_REP -= handler;
            }
        }

        [Fact]
        public void AContactSearchReturnsWhatTheServerHoldsAndEndsOnFailureToo()
        {
            Assert.True(Register("DEMO01"));
            Assert.True(Login("1234"));
            Assert.Equal(new[] { "Acme Bakery", "Central Depot" }, Search("leeds"));

            // NEW_CONTACT's create call (a plain POST); the server then finds the contact.
            var create = new { _GROUP_ID = 1, _NAME = "Harbour Cafe", _PERSON = "Ann", _STREET = "3 Quay Side", _TOWN = "Whitby", _POSTCODE = "YO21 1AA",
                _EMAIL = "", _TEL = "", _LATITUDE = 54.486, _LONGITUDE = -0.615 };
            // A direct POST to the server with the customer id taken from the registered device.
            var reply = JObject.Parse(ServerHelper.GetData(BO_Outbox.Server + "?C=" + BO_Device.GetCurrent().CustomerID + "&U=9101&R=101&M=CREATECONTACT", JsonConvert.SerializeObject(create)));
            Assert.Equal("Ok", (string)reply["Status"]);
            Assert.Equal(new[] { "Harbour Cafe" }, Search("whitby"));

            BO_Outbox.Server = Unreachable;
            try
            {
                // A failed search still raises the event, with an empty list, so Wait returns
                // instead of timing out.
                Assert.Empty(Search("leeds"));
            }
            finally
            {
                BO_Outbox.Server = Server.Url;
            }
        }

        [Fact]
        public void AnActionedDefectLeavesTheAssetsOpenDefects()
        {
            Assert.True(Register("DEMO01"));
            Assert.True(Login("1234"));
            // Asks the server for asset 501's open defects, waits for the answer, then reads them
            // back from the local store.
            Func<List<string>> open = () =>
            {
                var answer = new TaskCompletionSource<bool>();
                BO_Asset_Open_Defect.ASSET_REP handler = ok => answer.TrySetResult(ok);
                BO_Asset_Open_Defect.ON_ASSET_REP += handler;
                try
                {
                    BO_Asset_Open_Defect.VerifyAsset(501, Context);
                    Assert.True(Wait(answer));
                }
                finally
                {
                    BO_Asset_Open_Defect.ON_ASSET_REP -= handler;
                }
                return BO_Asset_Open_Defect.GetAll(501).Select(d => d.Name + ": " + d.Notes).ToList();
            };
            Assert.Equal(new[] { "Tyres: Front left tyre worn" }, open());

            // Marks the defect as actioned, which queues an upload; ProcessData sends it before
            // the list is read again.
            BO_Asset_Open_Defect.GetAll(501)[0].Actioned("Tyre replaced");
            BO_Outbox.ProcessData();

            Assert.Empty(open());
        }
    }
}
