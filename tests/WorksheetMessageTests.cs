using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using DeviceStandIn;
using ELRIZA.MVC.BO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ELRIZA.Tests
{
    /// <summary>
    /// Job worksheets, messages, the phone book and help, driven as Alice (PIN 1234) on the sample data.
    /// </summary>
    public class WorksheetMessageTests : AppTest
    {
        /// <summary>
        /// Casts the view found by id to an AdapterView, so an id that names another kind of view
        /// throws InvalidCastException.
        /// </summary>
        static AdapterView List(string id)
        {
            return (AdapterView)Ui.Find(id);
        }

        /// <summary>
        /// Expects a logged-in user on the main menu, and returns only once the job's details
        /// screen is on top.
        /// </summary>
        void OpenJob(string customer)
        {
            Ui.Tap(Ui.Find("MENU_BT_JOB"));
            Until(() => Device.Top is JOB_LISTL);
            Pick("joblist", customer);
            Until(() => Device.Top is JOB_DETAILSL);
        }

        /// <summary>
        /// Opens question N of the worksheet on screen, fills it in and saves it.
        /// </summary>
        static void Answer(int row, Action fill)
        {
            // The row is a position in the worksheet list on screen, not a question id: in the
            // arrival test, row 1 is uploaded as question 122.
            Ui.Pick(List("InventoryListView2"), row);
            Until(() => Device.Top is JOB_WORKSHEET_DETAILS);
            fill();
            // The fill action may open dialogs, a scanner or a drawing screen, so the details
            // screen must be back on top before saving.
            Until(() => Device.Top is JOB_WORKSHEET_DETAILS);
            // The two worksheet layouts name their save button differently; "button2" is used only
            // when "buttonNext" is not found.
            Ui.Tap(Ui.Find("buttonNext") ?? Ui.Find("button2"));
            Until(() => Device.Top is JOB_WORKSHEET_LIST);
        }

        /// <summary>
        /// The last answer to that question the server got in a WORKSHEET upload.
        /// </summary>
        JToken Uploaded(int question)
        {
            Func<JToken, bool> of = a => (int)a["_QUESTION_ID"] == question;
            // Waits until at least one WORKSHEET upload has an answer for this question.
            Until(() => Server.Received("WORKSHEET").Any(w => w["Body"]["_ANSWERS"].Any(of)));
            // Flattens the answers of every upload in the order received and takes the last match,
            // so a question saved twice yields its latest save.
            return Server.Received("WORKSHEET").SelectMany(w => w["Body"]["_ANSWERS"]).Last(of);
        }

        /// <summary>
        /// Reads values in (question, key) pairs: (124, "_ANSWER", 124, "_NOTE") gives 4 / 2 = 2
        /// values. A trailing unpaired item is dropped, and each pair waits on its own.
        /// </summary>
        string[] Uploaded(params object[] questionAndKey)
        {
            return Enumerable.Range(0, questionAndKey.Length / 2)
                .Select(i => (string)Uploaded((int)questionAndKey[2 * i])[(string)questionAndKey[2 * i + 1]]).ToArray();
        }

        [Fact]
        public void ArrivalChecksBlockOnSiteUntilAnsweredAndAreUploaded()
        {
            LogIn("1234");
            OpenJob("Acme Bakery");
            Ui.Tap(Ui.Find("BT_START"));
            // The second tap is refused while the arrival checks are unanswered, so after the
            // dialog the button still reads "On site".
            Ui.Tap(Ui.Find("BT_START"));
            Assert.Contains("Please fill in the worksheet first.", Dialog());
            Ui.Press(DialogButtonType.Positive);
            Assert.Equal("On site", Text("BT_START"));

            Ui.Tap(Ui.Find("BT_REFUSE"));
            Until(() => Device.Top is JOB_WORKSHEET_LIST);
            Ui.Tap(Ui.Find("btnYes"));
            Answer(1, () => Ui.Type(Ui.Find("editText"), "4711"));
            Answer(2, () => Ui.Type(Ui.Find("editText"), "231.5"));
            Answer(3, () => { Ui.Type(Ui.Find("editText"), "Side gate"); Ui.Type(Ui.Find("EditText1"), "Ring first"); });
            // Items 0 and 2 are checked and uploaded together as "Dog, Asbestos".
            Answer(4, () => { Ui.Tap(Ui.Find("picker")); Ui.PickItem(0); Ui.PickItem(2); Ui.Press(DialogButtonType.Positive); });
            Answer(5, () => Assert.Equal("No answer needed", Text("editText")));
            Assert.Equal("Arrival checks (1/1 )", Text("UP"));
            Ui.Tap(Ui.Find("OK"));

            // Question 121 is not opened with Answer; its "true" comes from the steps before the
            // rows were filled in.
            Assert.Equal(new[] { "true", "4711", "231.5", "Side gate", "Ring first", "Dog, Asbestos" },
                Uploaded(121, "_ANSWER", 122, "_ANSWER", 123, "_ANSWER", 124, "_ANSWER", 124, "_NOTE", 125, "_ANSWER"));
            Until(() => Device.Top is JOB_DETAILSL);
            Ui.Tap(Ui.Find("BT_START"));
            // With the checks uploaded, the same button has moved on to "Start job".
            Assert.Equal("Start job", Text("BT_START"));
        }

        [Fact]
        public void CompletionSheetAfterFinishingListsAnUnsignedSignatureAndKeepsAReopenedTime()
        {
            LogIn("1234");
            // The office has put the completion sheet on the collection job too.
            var job = BO_Job.GetByBOID(7002);
            // The job now lists worksheets 14 and 13, and it is saved before the questions of
            // sheet 13 are loaded for job 7002.
            job.JobWorksheet = "14|13|";
            job.Save();
            BO_WorkSheetReponse.LoadWithBO_WorksheetQuestion(7002, 13);
            OpenJob("Riverside Garage");
            Ui.Tap(Ui.Find("BT_REFUSE"));
            Until(() => Device.Top is JOB_WORKSHEET_LIST);
            Ui.Tap(Ui.Find("btnYes"));
            Ui.Tap(Ui.Find("OK"));
            Until(() => Device.Top is JOB_DETAILSL);

            // The result finishes the job; then the completion sheet is checked.
            Ui.Tap(Ui.Find("BT_CALENDAR"));
            Until(() => Device.Top is JOB_RESULT);
            Ui.Pick(List("sp_JOB_RESULT_RES"), 1);
            Ui.Tap(Ui.Find("JOB_RESULT_BACK_BT"));
            Press(DialogButtonType.Positive);
            // Finishing is held back by the unsigned signature question on the completion sheet,
            // which the dialog names.
            Assert.Contains("Completion:Customer signature", Dialog());
            Ui.Press(DialogButtonType.Positive);
            Ui.Tap(Ui.Find("JOB_RESULT_POD_BT"));
            Until(() => Device.Top is JOB_DETAILSL);
            Ui.Tap(Ui.Find("BT_REFUSE"));
            Until(() => Device.Top is JOB_WORKSHEET_LIST);
            Ui.Tap(Ui.Find("tag1"));

            // Row 4 is saved twice. The reopened screen keeps 14:30, and the last save adds the
            // note, so both uploaded values come from that save.
            Answer(4, () => { Ui.Tap(Ui.Find("TV_DATE")); Ui.SetTime(14, 30); Ui.Press(DialogButtonType.Positive); });
            Answer(4, () => { Assert.Equal("14:30", Text("TV_DATE")); Ui.Type(Ui.Find("EditText1"), "Late"); });
            Answer(0, () => { Ui.Type(Ui.Find("editText"), "Sam Mechanic"); Ui.Stroke(Ui.Pad()); });
            // Quantity 2 at amount 10 matches the uploaded figures: 2 × 10 = 20 before VAT, and 20
            // × 1.2 = 24 at 20 percent.
            Answer(1, () => { Ui.Type(Ui.Find("editText"), "Seals"); Ui.Type(Ui.Find("kktextviewPROD"), "2"); Ui.Type(Ui.Find("kktextview1"), "."); Ui.Type(Ui.Find("kktextview1"), "10"); });
            Answer(2, () =>
            {
                // The date dialog is followed by a time dialog, and the answer is uploaded as
                // day/month/year hours:minutes.
                Ui.Tap(Ui.Find("TV_DATE"));
                Ui.SetDate(2027, 1, 20);
                Ui.Press(DialogButtonType.Positive);
                Ui.SetTime(9, 15);
                Ui.Press(DialogButtonType.Positive);
            });
            Answer(3, () =>
            {
                Ui.Tap(Ui.Find("fab"));
                // Turned, the screen finds the photo again by its stored path.
                Device.Rotate();
                // The photo's file must already exist on disk for the screen to find it again
                // after rotation.
                Assert.True(File.Exists(Util._file.Path));
                Ui.Tap(Ui.Find("fab"));
                Until(() => Device.Top is JOB_WORKSHEET_EDIT);
                Ui.Tap(Ui.Find("btn_red"));
                Ui.Stroke(Ui.Pad());
                Ui.Tap(Ui.Find("buttonSaveToPNG"));
            });
            Answer(5, () => { Ui.Tap(Ui.Find("picker")); Ui.PickItem(1); });
            // Here the field opens the scanner, and Until retries Scan until the scanner is there
            // to take it.
            Answer(6, () => { Ui.Tap(Ui.Find("TV_DATE")); Until(() => Device.Scan("MTR-99")); });
            Assert.Equal("Completion (2/2 )", Text("tag1"));
            Ui.Tap(Ui.Find("OK"));

            Assert.Equal(new[] { "14:30", "Late", "Sam Mechanic", "20/01/2027 09:15", "Fair", "MTR-99", "Seals", "2", "10", "20", "24" },
                Uploaded(135, "_ANSWER", 135, "_NOTE", 131, "_ANSWER", 133, "_ANSWER", 136, "_ANSWER", 137, "_ANSWER",
                    132, "_ANSWER", 132, "_QTY", 132, "_AMOUNTHT", 132, "_VATPERCENT", 132, "_AMOUNTTTC"));
            // The stroke drawn on the signature pad is uploaded as _POD, and the edited photo as
            // _PICTURE.
            Assert.NotEmpty((string)Uploaded(131)["_POD"]);
            Assert.NotEmpty((string)Uploaded(134)["_PICTURE"]);

            // Signed, the signature is no longer missing: the result goes on to finishing.
            Until(() => Device.Top is JOB_DETAILSL);
            Ui.Tap(Ui.Find("BT_CALENDAR"));
            Until(() => Device.Top is JOB_RESULT);
            Ui.Tap(Ui.Find("JOB_RESULT_BACK_BT"));
            // With the signature now given, the result screen goes straight to the finish
            // question.
            Assert.Contains("Do you want to finish this job now?", Dialog());
        }

        [Fact]
        public void MessagesAreReadRepliedToAndWritten()
        {
            LogIn("1234");
            // Two messages are unread before the list is opened.
            Until(() => Text("Main_Screen_Messages_Count") == "2");
            Ui.Tap(Ui.Find("MENU_BT_MESSAGE"));
            Until(() => Device.Top is MESSAGE_LISTL);
            Pick("lvJobs", "Welcome");
            Until(() => Device.Top is MESSAGE_DETAILS);
            Assert.Equal("Your jobs for today are ready.", Text("Message"));
            // Opening message 6001 sends exactly one MESSAGEREAD.
            Until(() => Server.Received("MESSAGEREAD").Count == 1);
            Assert.Equal(6001, (int)Server.Received("MESSAGEREAD")[0]["Body"]["_MESSAGE_ID"]);

            // Answer 1 is the reply "Call me", sent with message 6001 as its parent.
            Ui.Pick(List("spin_answers"), 1);
            Ui.Tap(Ui.Find("JobBT2"));
            Press(DialogButtonType.Positive);
            Until(() => Device.Top is MESSAGE_COMPOSE);
            Ui.Tap(Ui.Find("MENU_CONTEXT3_OK"));
            Until(() => Device.Top is MESSAGE_LISTL);
            Ui.Tap(Ui.Find("JobBT2"));
            Until(() => Device.Top is MESSAGE_COMPOSE);
            // A message started from the list has parent 0; recipient choice 1 goes out as id 2.
            Ui.Pick(List("MESSAGE_SENDER"), 1);
            Ui.Type(Ui.Find("MESSAGE_SUBJECT"), "Parts");
            Ui.Tap(Ui.Find("MENU_CONTEXT3_OK"));

            Until(() => Server.Received("MESSAGESEND").Count == 2);
            var sent = Server.Received("MESSAGESEND").Select(m => m["Body"]).ToList();
            Assert.Equal(new object[] { 6001, 1, "Call me", 0, 2, "Parts" }, new object[] { (int)sent[0]["_PARENT_ID"], (int)sent[0]["_TO_ID"],
                (string)sent[0]["_SUBJECT"], (int)sent[1]["_PARENT_ID"], (int)sent[1]["_TO_ID"], (string)sent[1]["_SUBJECT"] });
            Ui.Tap(Ui.Find("Menu1btLink1"));
            Until(() => Device.Top is MAIN_APP_SCREEN);
            // Reading one of the two messages leaves one unread.
            Assert.Equal("1", Text("Main_Screen_Messages_Count"));
        }

        [Fact]
        public void PhoneBookListsTheUsersEntriesAndCallsOne()
        {
            LogIn("1234");
            Ui.Tap(Ui.Find("MENU_BT_PHONE"));
            Until(() => Device.Top is Phone_Book_LIST);
            var list = List("lvphonebook");
            Assert.Equal(new[] { "Dispatcher | +447700900123", "Office | +441130000100" },
                Enumerable.Range(0, list.Count).Select(i => Ui.RowText(Ui.Row(list, i))));
            // Clearing the log first leaves only what the pick writes.
            Device.TakeLog();
            Ui.Pick(list, 0);
            Assert.Contains("external app: phone call tel:+447700900123", Device.TakeLog());
        }

        [Fact]
        public void HelpCallsTheOfficeAndSendsTheHelpMessageWithThePosition()
        {
            // The launcher takes the phone's position as it opens.
            Device.Gps(53.8, -1.55);
            LogIn("1234");
            Ui.Tap(Ui.Find("MENU_BT_HELP"));
            Until(() => Device.Top is Help_screen);
            // Clearing the log first keeps the check to this tap's call.
            Device.TakeLog();
            Ui.Tap(Ui.Find("btHome"));
            Assert.Contains("external app: phone call tel:+441134960000", Device.TakeLog());
            // Back from the call, the app shows its home screen.
            Until(() => Device.Top is MAIN_APP_SCREEN);
            Ui.Tap(Ui.Find("MENU_BT_HELP"));
            Until(() => Device.Top is Help_screen);
            Ui.Type(Ui.Find("editText1"), "Flat tyre on the A64");
            Ui.Tap(Ui.Find("btOK"));

            Until(() => Server.Received("ROADCREW").Count == 1);
            var help = Server.Received("ROADCREW")[0]["Body"];
            // The help message carries the position set with Gps before login.
            Assert.Equal(new object[] { "Flat tyre on the A64", 53.8, -1.55 }, new object[] { (string)help["_MESSAGE"], (double)help["_LATITUDE"], (double)help["_LONGITUDE"] });
        }
    }
}
