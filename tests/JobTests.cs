/*
 * Exercises Alice's two sample jobs through the job list and the job details screens, and checks
 * the messages the server replacement receives. The helpers chain together: JobList logs in and
 * opens the list, and Open picks a row by contact and waits for the details screen.
 * AnswerWorksheet and ConfirmStock start and end on the details screen, while FinishCollection
 * ends back on the list. Statuses reads one job's JOBSTATUS values in the order the server got
 * them. The checks on other apps read the device log, which is drained with TakeLog just before
 * the action.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using DeviceStandIn;
using ELRIZA.MVC;
using ELRIZA.MVC.BO;
using ELRIZA.MVC.SQL;
using Xunit;

namespace ELRIZA.Tests
{
    /// <summary>
    /// Alice's jobs (7001 Install at Acme Bakery, 7002 Collection at Riverside Garage, which arrives started):
    /// the list, the workflow, the result, photos, attachments and the other apps a job calls.
    /// </summary>
    public class JobTests : AppTest
    {
        static void Tap(string id)
        {
            Ui.Tap(Ui.Find(id));
        }

        /// <summary>
        /// Logs Alice in, closes the new-job alert and opens the job list.
        /// </summary>
        void JobList()
        {
            LogIn("1234");
            Tap("MENU_BT_JOB");
        }

        static void Open(string contact)
        {
            // Pick taps the first row whose text contains the contact. The details screen may open
            // after a delay, so the test waits for it.
            Pick("joblist", contact);
            Until(() => Device.Top is JOB_DETAILSL);
        }

        /// <summary>
        /// From the job details: answers the first question of the worksheet with Yes and comes back.
        /// </summary>
        static void AnswerWorksheet()
        {
            // BT_REFUSE opens the worksheet. Its first row is picked and answered Yes, and button2
            // and then OK lead back to the details.
            Tap("BT_REFUSE");
            Ui.Pick((ListView)Ui.Find("InventoryListView2"), 0);
            Tap("buttonYES");
            Tap("button2");
            Tap("OK");
        }

        /// <summary>
        /// From the job details: confirms each stock line that is not done, and comes back.
        /// </summary>
        static void ConfirmStock()
        {
            Tap("BT_UPDATE");
            // Runs at most once for each row present at the start. The list is looked up again on
            // every pass because confirming changes its rows, and FirstOrDefault falls back to row
            // 0 if every row already shows Done.
            for (int n = ((ListView)Ui.Find("listView")).Count; n > 0; n--)
            {
                var list = (ListView)Ui.Find("listView");
                Ui.Pick(list, Enumerable.Range(0, list.Count).FirstOrDefault(i => !Ui.RowText(Ui.Row(list, i)).Contains("Done")));
                Tap("Confirm");
            }
            // The menu button returns to the job details.
            Tap("menu");
        }

        /// <summary>
        /// From the details of the collection 7002: its worksheet, then the result with notes, name and a
        /// signature; the type finishes on the result, after the question.
        /// </summary>
        static void FinishCollection()
        {
            AnswerWorksheet();
            Tap("BT_CALENDAR");
            // Result item 1 is sent as Collected, as the result test checks.
            Ui.Pick((Spinner)Ui.Find("sp_JOB_RESULT_RES"), 1);
            Ui.Type(Ui.Find("et_JOB_RESULT_NOTE"), "Meter collected");
            Ui.Type(Ui.Find("et_JOB_RESULT_SIGNNAME"), "Sam M");
            Ui.Stroke(Ui.Pad());
            Tap("JOB_RESULT_BACK_BT");
            // The result screen's Back asks whether to finish, and Yes returns to the list.
            Assert.Contains("Do you want to finish this job now?", Dialog());
            Press(DialogButtonType.Positive);
            Until(() => Device.Top is JOB_LISTL);
        }

        int[] Statuses(int job)
        {
            // Filters to one job and keeps the server's order. After the full workflow, for
            // example, this gives 6, 8, 10, 11, 10 for 7001.
            return Server.Received("JOBSTATUS").Where(s => (int)s["Body"]["_ID"] == job).Select(s => (int)s["Body"]["_STATUS"]).ToArray();
        }

        [Fact]
        public void TheListFiltersTheSampleJobsAndAcceptAllAcceptsTheOpenOne()
        {
            JobList();
            Assert.Equal("All open jobs (2)", Text("joblisttitle"));
            Tap("jobfilter1");
            Assert.Equal("All jobs (2)", Text("joblisttitle"));
            Tap("jobfilter3");
            // Counts how many of now + 60 min and now + 240 min still fall today. At 21:00 both do
            // (2); at 22:30 only the first does (1), since the second lands at 02:30.
            int today = new[] { 60, 240 }.Count(m => DateTime.Now.AddMinutes(m).Date == DateTime.Today);
            Assert.Equal("Open jobs today (" + today + ")", Text("joblisttitle"));

            // The tracking service started at login takes the GPS; in Leeds, York is about 22 miles off.
            Device.Gps(53.80, -1.55);
            Tap("jobfilter7");
            Assert.Equal("Jobs by distance (1)", Text("joblisttitle"));
            // Tapping jobfilter11 twice raises the distance in jobfilter10 to 30 and lists both
            // jobs. jobfilter12 then lowers it to 20, and one job drops out.
            Tap("jobfilter11");
            Tap("jobfilter11");
            Assert.Equal(new[] { "30", "Jobs by distance (2)" }, new[] { Text("jobfilter10"), Text("joblisttitle") });
            Tap("jobfilter12");
            Assert.Equal(new[] { "20", "Jobs by distance (1)" }, new[] { Text("jobfilter10"), Text("joblisttitle") });

            // 7002 is started already: only 7001 is accepted.
            Tap("jobfilter8");
            // Waits until no JOBSTATUS is left in the outbox, so the server's list is complete
            // before it is compared.
            Until(() => !MyDataBase.GetItems<BO_Outbox>().Any(o => o.MessageType == "JOBSTATUS"));
            Assert.Equal(new[] { "7001 6" }, Server.Received("JOBSTATUS").Select(s => s["Body"]["_ID"] + " " + s["Body"]["_STATUS"]));

            // A job whose contact has no coordinates is still listed.
            BO_Job york = BO_Job.GetByBOID(7002);
            // Both coordinates are cleared and saved, and the all-open filter must still count the
            // job.
            york.JobContact_ContactCenter_Latitude = york.JobContact_ContactCenter_Longitude = null;
            york.Save();
            Tap("jobfilter2");
            Assert.Equal("All open jobs (2)", Text("joblisttitle"));
        }

        [Fact]
        public void AJobGoesFromAcceptToFinishPastItsWorksheetAndStockChecks()
        {
            JobList();
            // Only one job is started at a time: the collection, started on arrival, is finished first.
            Open("Riverside Garage");
            FinishCollection();
            Open("Acme Bakery");

            // BT_START is the single workflow button. Each tap either moves on or raises an alert
            // about the step still missing: first the worksheet, then the drive question (answered
            // No), then the stock scan.
            Tap("BT_START");
            Tap("BT_START");
            Assert.Contains("Please fill in the worksheet first.", Dialog());
            Press(DialogButtonType.Positive);
            AnswerWorksheet();
            Tap("BT_START");
            Assert.Contains("Do you want to drive to the job now?", Dialog());
            Press(DialogButtonType.Negative);
            Tap("BT_START");
            Assert.Contains("Please scan the items first.", Dialog());
            Press(DialogButtonType.Positive);
            ConfirmStock();
            Tap("BT_START");
            // BT_CONFIG pauses the job and the status icon shows pause. The next BT_START resumes
            // it and the icon shows onjob.
            Tap("BT_CONFIG");
            Assert.Contains("drawable/pause", Ui.Describe(Ui.Find("imageView2")));
            Tap("BT_START");
            Assert.Contains("drawable/onjob", Ui.Describe(Ui.Find("imageView2")));

            // Finishing: the meter and the seals are dropped first, then a result is asked for.
            Tap("BT_START");
            Assert.Contains("Please scan the items first.", Dialog());
            Press(DialogButtonType.Positive);
            ConfirmStock();
            Tap("BT_START");
            Assert.Contains("Do you want to finish the job?", Dialog());
            Press(DialogButtonType.Positive);
            // A missing result blocks finishing, so result item 2 is picked on the result screen
            // before BT_START is tried again.
            Assert.Contains("Please enter the work order.", Dialog());
            Press(DialogButtonType.Positive);
            Tap("BT_CALENDAR");
            Ui.Pick((Spinner)Ui.Find("sp_JOB_RESULT_RES"), 2);
            Tap("JOB_RESULT_BACK_BT");
            Tap("BT_START");
            Press(DialogButtonType.Positive);
            Assert.Contains("Completion:Customer signature", Dialog());

            // Two results arrive: the collection's first, then this job's Installed. The local
            // record's JobStatus is expected to be 6.
            Until(() => Server.Received("JOBRESULT").Count == 2, 30);
            Assert.Equal("Installed", (string)Server.Received("JOBRESULT")[1]["Body"]["_JOBRESULT"]);
            Assert.Equal(new[] { 6, 8, 10, 11, 10 }, Statuses(7001));
            Assert.Equal(6, BO_Job.GetByBOID(7001).JobStatus);
        }

        [Fact]
        public void DecliningSendsTheReason()
        {
            JobList();
            // Turned, the details' Back opens the list once.
            Open("Acme Bakery");
            Device.Rotate();
            // After the turn, Back must leave exactly one job list on the back stack.
            Device.Back();
            Until(() => Device.Top is JOB_LISTL);
            Assert.Single(Device.BackStack.OfType<JOB_LISTL>());
            Open("Acme Bakery");
            // On this job BT_CALENDAR opens the refusal screen. The reason is sent as _COMMENT
            // with status 7.
            Tap("BT_CALENDAR");
            Ui.Type(Ui.Find("et_JOB_REFUSE_REASON"), "Shop closed");
            Tap("JOB_REFUSE_OK_BT");
            Until(() => Server.Received("JOBSTATUS").Count == 1);
            Assert.Equal(new object[] { 7001, 7, "Shop closed" }, new object[] {
                (int)Server.Received("JOBSTATUS")[0]["Body"]["_ID"], (int)Server.Received("JOBSTATUS")[0]["Body"]["_STATUS"], (string)Server.Received("JOBSTATUS")[0]["Body"]["_COMMENT"] });
        }

        [Fact]
        public void TheResultCarriesNotesNameAndSignature()
        {
            JobList();
            Open("Riverside Garage");
            FinishCollection();
            Until(() => Server.Received("JOBRESULT").Count == 1);
            var result = Server.Received("JOBRESULT")[0]["Body"];
            Assert.Equal(new object[] { 7002, "Collected", "Meter collected", "Sam M" },
                new object[] { (int)result["_ID"], (string)result["_JOBRESULT"], (string)result["_JOBNOTES"], (string)result["_CUSTOMERPODNAME"] });
            // The signature travels as text that starts with four numbers joined by semicolons and
            // then a bar, for example 1;2.5;3;4|.
            Assert.Matches(@"^([\d.]+;){3}[\d.]+\|", (string)result["_CUSTOMERPOD"]);
        }

        [Fact]
        public void DeletingAPhotoKeepsTheOthersNumberedAndTheirUploadsApart()
        {
            JobList();
            Open("Riverside Garage");
            // Without a camera app, Pictures does nothing.
            Device.Features.Remove("android.hardware.camera");
            // The camera feature is put back in finally, so a tap that throws cannot leave later
            // steps without a camera.
            try
            {
                Tap("BT_DETAILS");
            }
            finally
            {
                Device.Features.Add("android.hardware.camera");
            }
            Assert.IsType<JOB_DETAILSL>(Device.Top);
            // Two taps take two photos, and the counter reads 2 of 2.
            Tap("BT_DETAILS");
            Tap("BT_DETAILS");
            Assert.Equal("Picture 2/2", Text("textView5"));
            // The second photo is marked up, then the first deleted: the marked one becomes number 1.
            Tap("BT_ADD");
            Ui.Stroke(Ui.Pad());
            Tap("buttonSaveToPNG");
            Tap("BT_ADD");
            Tap("btn_del");
            Assert.Equal("Picture 1/1", Text("textView5"));
            Tap("BT_DETAILS");
            Assert.Equal("Picture 2/2", Text("textView5"));
            // After a turn the viewer shows the first of the two photos.
            Device.Rotate();
            Assert.Equal("Picture 1/2", Text("textView5"));
            // JobImages starts with an empty entry before the first bar. The files keep gapless
            // numbers after the delete.
            Assert.Equal(new[] { "", "JOB_7002_1.jpg", "JOB_7002_2.jpg" }, BO_Job.GetByBOID(7002).JobImages.Split('|').Select(Path.GetFileName));

            FinishCollection();
            Until(() => Server.Received("jobpicture").Count == 2);
            var pictures = Server.Received("jobpicture").Select(p => p["Body"]).ToList();
            // Each photo is uploaded under its own name, and the marked-up one is the first. Their
            // data must differ.
            Assert.Equal(new[] { "PICTURE1", "PICTURE2" }, pictures.Select(p => (string)p["_PICUTRE_NAME"]));
            Assert.NotEqual((string)pictures[0]["_PICTURE_DATA"], (string)pictures[1]["_PICTURE_DATA"]);
        }

        [Fact]
        public void AJobFileIsListedAndOpened()
        {
            JobList();
            Open("Acme Bakery");
            var list = (ListView)Ui.Find("listView1");
            Assert.Equal(new[] { "Site plan.txt", "Wiring.txt" }, Enumerable.Range(0, list.Count).Select(i => Ui.RowText(Ui.Row(list, i))));
            // Drains the log so only the entries from the pick below are read.
            Device.TakeLog();
            Ui.Pick(list, 1);
            // The attachment is written to external storage's Pictures folder under the name the
            // test expects, then handed to a viewer as text/plain.
            string file = Path.Combine(Device.ExternalStorage, "Pictures", "9101Wiring.txt");
            Assert.Contains("external app: viewer view file://" + file + " (text/plain)", Device.TakeLog());
            Assert.Equal("Live to terminal 1, neutral to terminal 3.", File.ReadAllText(file));
        }

        [Fact]
        public void NavigateAndCallStartTheMapsAndThePhone()
        {
            JobList();
            Open("Acme Bakery");
            Device.TakeLog();
            Tap("BT_ITEM");
            // The maps link must end with the job's coordinates as daddr.
            Assert.Contains(Device.TakeLog(), l => l.StartsWith("external app: browser view http://maps.google.com/maps?") && l.EndsWith("&daddr=53.7997,-1.5492"));
            // Back from another app, the home screen shows.
            Tap("MENU_BT_JOB");
            Open("Acme Bakery");
            Tap("BT_PUSH");
            // The dialer is launched with the contact's number.
            Assert.Contains("external app: phone call tel:0113 000 0001", Device.TakeLog());
        }

        [Fact]
        public void TheJobTypeChangesAndTheHistoryShowsThePastJob()
        {
            JobList();
            Open("Acme Bakery");
            Tap("BT_SPEND");
            // BT_SPEND lists the job types, and the current one shows as 1 Install. Picking item 0
            // switches the job to Collection, which is sent as type id 2.
            Assert.Contains("1 Install", Dialog());
            Ui.PickItem(0);
            Assert.Equal("Collection", Text("start_job"));
            Until(() => Server.Received("JOBEDIT").Count == 1);
            Assert.Equal(new[] { 7001, 2 }, new[] { (int)Server.Received("JOBEDIT")[0]["Body"]["_ID"], (int)Server.Received("JOBEDIT")[0]["Body"]["_TYPE_ID"] });

            Assert.Equal("History", Text("BT_WEATHER"));
            Tap("BT_WEATHER");
            Until(() => Device.Top is JOB_HISTORY);
            // The history screen lists the customer's past job with its type and reference.
            Assert.Contains("Type / REF : Install / JOB-6901", Ui.Screen());
        }
    }
}
