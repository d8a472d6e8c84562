/*
 * Drives Alice's working day through the app's screens and checks what the server replacement
 * receives. Each test logs in through Open and works one menu screen by taps, typing, the date and
 * time pickers and strokes on the signature pad. It then calls Sent, which waits for a received
 * message of a given kind whose body passes a filter, and compares that body's fields. Times are
 * compared as minute-precision UTC strings through the two Utc overloads, because the test picks
 * local times and reads the sent ones back as JSON dates.
 */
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
    /// Alice's day on the device: time sheet, expenses, vehicle check and outstanding defects.
    /// </summary>
    public class DriverDayTests : AppTest
    {
        /// <summary>
        /// Logs Alice in, closes the new-job alerts and opens the menu's screen.
        /// </summary>
        void Open(string menu)
        {
            LogIn("1234");
            // LogIn has already closed the sync's pop-ups, so this tap reaches the home screen's
            // menu button and not an alert.
            Ui.Tap(Ui.Find(menu));
        }

        /// <summary>
        /// Taps the button, picks the dialog's item when given, then the date and time.
        /// </summary>
        static void At(string button, int? item, DateTime time)
        {
            // The order matters: the date dialog is confirmed before the time dialog comes up.
            // Only year, month, day, hour and minute are entered, so seconds never reach the app.
            Ui.Tap(Ui.Find(button));
            if (item != null)
            {
                // PickItem chooses by index from the list dialog that the button opened, before
                // the date picker shows.
                Ui.PickItem(item.Value);
            }
            Ui.SetDate(time.Year, time.Month, time.Day);
            Ui.Press(DialogButtonType.Positive);
            Ui.SetTime(time.Hour, time.Minute);
            Ui.Press(DialogButtonType.Positive);
        }

        static string Utc(DateTime local)
        {
            // Converts with the machine's time zone and drops the seconds. For example, 08:00
            // local in a zone one hour ahead of UTC gives 07:00.
            return local.ToUniversalTime().ToString("yyyy-MM-dd HH:mm");
        }

        static string Utc(JToken date)
        {
            // The token is cast to DateTime and formatted with no zone conversion, so it can be
            // compared with the string from the other overload.
            return ((DateTime)date).ToString("yyyy-MM-dd HH:mm");
        }

        JObject Sent(string m, Func<JObject, bool> which = null)
        {
            // Polls for up to 30 s until any body of kind m passes the filter (a null filter
            // passes all). Otherwise Until fails the test and shows the screen.
            Until(() => Server.Received(m).Any(p => which == null || which((JObject)p["Body"])), 30);
            // Takes the last matching body, so a message that was sent more than once is checked
            // in its latest form.
            return (JObject)Server.Received(m).Select(p => p["Body"]).Last(b => which == null || which((JObject)b));
        }

        static void TapRowIcon(string list, int row)
        {
            // Taps the Button1 view inside that row instead of picking the row itself.
            Ui.Tap(Ui.Find(Ui.Row((ListView)Ui.Find(list), row), "Button1"));
        }

        [Fact]
        public void TimeSheetKeepsThePickedTimesAndSignsOffTheDay()
        {
            Open("MENU_BT_ACTIVITY");
            // A time one day ahead is refused with an alert, which must be closed before the next
            // entry.
            At("MENU_CONTEXT3_BACK", null, DateTime.Now.AddDays(1));
            Assert.Contains("This time has not passed yet.", Ui.Screen());
            Ui.Press(DialogButtonType.Positive);

            // Midnight yesterday, so every picked hour is in the past and on the same day.
            DateTime day = DateTime.Today.AddDays(-1);
            // Four entries are made: BACK at 08:00, 10:00 and 17:00, and OK with dialog item 1 at
            // 09:00. The title's count is then expected to be 3.
            At("MENU_CONTEXT3_BACK", null, day.AddHours(8));
            At("MENU_CONTEXT3_OK", 1, day.AddHours(9));
            At("MENU_CONTEXT3_BACK", null, day.AddHours(10));
            At("MENU_CONTEXT3_BACK", null, day.AddHours(17));
            Assert.Equal("Time sheet(3)", Text("TextViewTM1"));
            Ui.Tap(Ui.Find("MENU_CONTEXT3_OK"));
            Ui.Type(Ui.Find("Layout_Signature_Text"), "Long day");
            Ui.Stroke(Ui.Pad());
            Ui.Tap(Ui.Find("Layout_Signature_Button_ok"));

            // ACTIVITYEND must carry the typed note, a non-empty signature and 08:00 as the start.
            JObject end = Sent("ACTIVITYEND");
            Assert.Equal(new[] { "Long day", Utc(day.AddHours(8)) }, new[] { (string)end["_NOTES"], Utc(end["_START_DATE"]) });
            Assert.NotEmpty((string)end["_SIGN"]);
            // The two ACTIVITY messages are told apart by _ACTIVITY_ID. The one with 1 must span
            // 09:00 to 10:00, and the one with -1 must span 08:00 to 17:00.
            JObject driving = Sent("ACTIVITY", b => (int)b["_ACTIVITY_ID"] == 1);
            JObject shift = Sent("ACTIVITY", b => (int)b["_ACTIVITY_ID"] == -1);
            Assert.Equal(new[] { Utc(day.AddHours(9)), Utc(day.AddHours(10)), Utc(day.AddHours(8)), Utc(day.AddHours(17)) },
                new[] { Utc(driving["_START_DATE"]), Utc(driving["_END_DATE"]), Utc(shift["_START_DATE"]), Utc(shift["_END_DATE"]) });
        }

        [Fact]
        public void ExpensesWithAMarkedUpPhotoAndAnAmountAreSignedOff()
        {
            Open("MENU_BT_EXPENCE");
            Ui.Tap(Ui.Find("Expense_LIST_CREATE_BUTTON"));
            Ui.Pick((Spinner)Ui.Find("expcat"), 1);
            Ui.Type(Ui.Find("expref"), "P-1");
            // An empty amount and one of the decimal separator alone are 0 while typed, checked and left.
            foreach (string amount in new[] { "", "." })
            {
                // Each try raises its own alert, which is closed before the next amount is typed.
                Ui.Type(Ui.Find("other"), amount);
                Ui.Tap(Ui.Find("BT2"));
                Assert.Contains("Please enter the amount.", Ui.Screen());
                Ui.Press(DialogButtonType.Positive);
            }
            Ui.Type(Ui.Find("expref"), "P-1");
            Ui.Type(Ui.Find("other"), "6");
            // 9.25 hours after midnight yesterday is 09:15 local. Its UTC form must come back as
            // the item's _CREATE_DATE.
            DateTime paid = DateTime.Today.AddDays(-1).AddHours(9.25);
            At("expdate", null, paid);
            // A turn keeps what was picked and typed.
            Device.Rotate();

            Ui.Tap(Ui.Find("expbut"));
            // Util._file holds the path of the photo just taken. Its bytes are kept so they can be
            // compared after the markup.
            string photo = Util._file.Path;
            byte[] taken = File.ReadAllBytes(photo);
            // The second tap leads to markup, where a stroke and the PNG save change the photo
            // file in place.
            Ui.Tap(Ui.Find("expbut"));
            Ui.Stroke(Ui.Pad());
            Ui.Tap(Ui.Find("buttonSaveToPNG"));
            Ui.Tap(Ui.Find("expbut"));
            Assert.IsType<Expense_EDIT>(Device.Top);
            Device.Back();
            // Read again after markup: these bytes must differ from the photo as taken and equal
            // the picture that is sent.
            byte[] marked = File.ReadAllBytes(photo);
            Ui.Tap(Ui.Find("BT2"));

            // A second expense has group item 1 and no amount typed. It is sent with 10.0, and the
            // list title then counts two expenses.
            Ui.Tap(Ui.Find("Expense_LIST_CREATE_BUTTON"));
            Ui.Pick((Spinner)Ui.Find("expgroup"), 1);
            Ui.Type(Ui.Find("expref"), "L-1");
            Ui.Tap(Ui.Find("BT2"));
            Assert.Equal("Expense sheet(2)", Text("CurrentMenuName"));
            Ui.Tap(Ui.Find("Expense_LIST_SIGN_BUTTON"));
            Ui.Stroke(Ui.Pad());
            Ui.Tap(Ui.Find("Expense_LIST_DONE_BUTTON"));

            // Only a header whose _POD is non-empty is accepted, which is the signed one.
            Assert.NotEmpty((string)Sent("EXPENSEHEADER", b => (string)b["_POD"] != "")["_POD"]);
            JObject parking = Sent("EXPENSEITEM", b => (string)b["_REF"] == "P-1");
            JObject lunch = Sent("EXPENSEITEM", b => (string)b["_REF"] == "L-1");
            // Types and amounts sit in one array, so a mismatch shows all four values at once.
            Assert.Equal(new object[] { 2, 6.0, 3, 10.0 }, new object[] { (int)parking["_EXPENSE_TYPE"], (double)parking["_AMOUNTTTC"], (int)lunch["_EXPENSE_TYPE"], (double)lunch["_AMOUNTTTC"] });
            Assert.NotEqual(taken, marked);
            Assert.Equal(marked, (byte[])parking["_PICTURE"]);
            Assert.Equal(Utc(paid), Utc(parking["_CREATE_DATE"]));
        }

        [Fact]
        public void VehicleCheckWithAFailedItemIsSignedWithTheMileage()
        {
            Open("MENU_BT_CHECK");
            // A check sent for another asset leaves the van's check undone.
            new BO_ASSET_DEFECT_HEADER { ASSET_ID = BO_User.GetCurrent().FixedAssetID + 1, STATUS = (int)STATUSS.sent, CREATE_DATE = DateTime.UtcNow }.Save();
            Assert.False(BO_ASSET_DEFECT_HEADER.IsCheckDone());
            Ui.Tap(Ui.Find("BT_CHANGE"));
            Ui.PickItem(1);
            Ui.Pick((ListView)Ui.Find("list"), 0);
            Ui.Type(Ui.Find("text"), "Front left tyre worn");
            Ui.Tap(Ui.Find("buttadd"));
            // Adding a second time with a longer note still leaves one defect, and it carries the
            // later note.
            Ui.Type(Ui.Find("text"), "Front left tyre worn, 1.5 mm left");
            Ui.Tap(Ui.Find("buttadd"));
            Ui.Stroke(Ui.Pad());
            Ui.Tap(Ui.Find("BT_SAVE"));
            Ui.Tap(Ui.Find("ok_BT"));
            Assert.Equal("Wheels (1)", Text("GROUP"));

            Ui.Tap(Ui.Find("BT_CHANGE"));
            Ui.PickItem(0);
            // BT_SIGN's text is empty after row 0's icon is tapped and non-empty after row 1's.
            TapRowIcon("list", 0);
            Assert.Equal("", Text("BT_SIGN"));
            TapRowIcon("list", 1);
            Assert.NotEqual("", Text("BT_SIGN"));
            Ui.Type(Ui.Find("ieditText1"), "42117");
            Ui.Tap(Ui.Find("BT_SIGN"));
            Ui.Stroke(Ui.Pad());
            Ui.Tap(Ui.Find("up_BT"));

            JObject check = Sent("DDC");
            Assert.Equal(67781, (int)Sent("ODOMETER")["_ODOMETER"]);
            // Single fails unless exactly one defect is sent.
            var defect = (JObject)((JArray)check["_DEFECTS"]).Single();
            Assert.Equal(new object[] { 21, "Front left tyre worn, 1.5 mm left" }, new object[] { (int)defect["_DEFECT_TYPE_ID"], (string)defect["_NOTE"] });
            Assert.NotEmpty((byte[])defect["_PICTURE"]);
            // After the upload, the check counts as done for the van itself.
            Assert.True(BO_ASSET_DEFECT_HEADER.IsCheckDone());
        }

        [Fact]
        public void AnActionedDefectIsSentAndLeavesTheList()
        {
            Open("MENU_BT_CHECK");
            Ui.Tap(Ui.Find("BT_OUT"));
            // The outstanding-defects list may open after a delay, so the test waits for it
            // instead of asserting at once.
            Until(() => Device.Top is ASSET_OUT_LIST);
            Ui.Pick((ListView)Ui.Find("lvitems"), 0);
            Ui.Type(Ui.Find("tBCommentInput"), "New tyre fitted");
            Ui.Tap(Ui.Find("btDelivered"));

            // The row leaves the list at once. The DEFECTACTION message is then awaited
            // separately.
            Assert.Equal(0, ((ListView)Ui.Find("lvitems")).Count);
            JObject action = Sent("DEFECTACTION");
            Assert.Equal(new object[] { 501, 21, "New tyre fitted" }, new object[] { (int)action["_ASSET_ID"], (int)action["_DEFECT_TYPE_ID"], (string)action["_NOTE"] });
        }
    }
}
