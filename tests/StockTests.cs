using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using DeviceStandIn;
using ELRIZA.MVC;
using ELRIZA.MVC.BO;
using Xunit;

namespace ELRIZA.Tests
{
    /// <summary>
    /// Job stock, van stock, stock at a contact, contacts and new jobs, as Alice (1234, van 501) uses them.
    /// </summary>
    public class StockTests : AppTest
    {
        /// <summary>
        /// Logs Alice in and opens the job list.
        /// </summary>
        void Jobs()
        {
            LogIn("1234");
            Ui.Tap(Ui.Find("MENU_BT_JOB"));
        }

        /// <summary>
        /// Logs Alice in and opens the stock list of her job at that contact.
        /// </summary>
        void JobStock(string contact)
        {
            Jobs();
            Pick("joblist", contact);
            Ui.Tap(Ui.Find("BT_UPDATE"));
            Assert.IsType<STOCK_LIST>(Device.Top);
        }

        static string Rows(string list, int count = 0)
        {
            Until(() => ((AdapterView)Ui.Find(list)).Count >= count);
            var view = (AdapterView)Ui.Find(list);
            return string.Join("\n", Enumerable.Range(0, view.Count).Select(i => Ui.RowText(Ui.Row(view, i))));
        }

        /// <summary>
        /// Waits until the server has n uploads of that type and gives the last one's body.
        /// </summary>
        Newtonsoft.Json.Linq.JToken Uploaded(string m, int n = 1)
        {
            Until(() => Server.Received(m).Count >= n, 30);
            return Server.Received(m)[n - 1]["Body"];
        }

        /// <summary>
        /// Waits until the item's fields show, which the server's answer fills in.
        /// </summary>
        static void Fields()
        {
            Until(() => Ui.Find("listView_Question") is AdapterView list && list.Count == 2);
        }

        [Fact]
        public void AJobItemTakesItsFieldsUsageAndConfirmAndIsRemoved()
        {
            JobStock("Acme Bakery");
            // The scanner opens in place of the list and finds the item by its serial.
            Ui.Tap(Ui.Find("scan"));
            Assert.True(Device.Scan("SN-4002"), Ui.Screen());
            Assert.IsType<STOCK_DETAILS>(Device.Top);
            Fields();
            Ui.Pick((AdapterView)Ui.Find("listView_Question"), 1);
            Assert.Equal("Seal number", Text("lbl_Desc"));
            Ui.Tap(Ui.Find("menubt"));
            Fields();

            // The yes/no field answered with its button is uploaded on leaving, and so is a change of it.
            Ui.Tap(Ui.Find("bt_Yes"));
            Ui.Tap(Ui.Find("back"));
            Assert.Equal("1", (string)Uploaded("STOCKITEMSAVEFIELDS").First(f => (int)f["_ID"] == 1)["_VALUE"]);
            Pick("listView", "SN-4002");
            Fields();
            Ui.Tap(Ui.Find("bt_No"));
            Ui.Tap(Ui.Find("back"));
            Assert.Equal("0", (string)Uploaded("STOCKITEMSAVEFIELDS", 2).First(f => (int)f["_ID"] == 1)["_VALUE"]);

            // Usage and confirm: the pickup at the depot is done.
            Pick("listView", "SN-4002");
            Fields();
            Ui.Type(Ui.Find("nbUsage"), "12");
            Ui.Tap(Ui.Find("Confirm"));
            Assert.Equal(12.0, (double)Uploaded("STOCKUSAGE")["usage"]);
            Assert.Equal(2003, (int)Uploaded("STOCKMOVE")["_PICKUP_CONTACT_ID"]);
            Assert.Contains("Usage 12.0 | Pick up Central Depot | Done on", Rows("listView"));

            Pick("listView", "SN-4002");
            Ui.Tap(Ui.Find("Remove"));
            var back = Uploaded("STOCKMOVE", 2);
            Assert.Equal(new[] { 4002, 2001, 501 }, new[] { (int)back["_ITEM_ID"], (int)back["_PICKUP_CONTACT_ID"], (int)back["_DROPOFF_ASSET_ID"] });
            Assert.DoesNotContain("SN-4002", Rows("listView"));
        }

        [Fact]
        public void VanItemsMoveToAJobOnceAndTheVanListFollows()
        {
            JobStock("Riverside Garage");
            Ui.Tap(Ui.Find("vanstock"));
            Assert.Equal("Acme M100 | M100-A(SN-4001)\nAcme Seal | Quantity:5", Rows("View1"));

            // F8 opens the scanner; the scanned serial goes to the job, with no warning.
            Device.Key(Keycode.F8);
            Assert.True(Device.Scan("SN-4001"), Ui.Screen());
            Assert.IsType<STOCK_LIST>(Device.Top);
            Assert.Equal(4001, (int)Uploaded("STOCKMOVE")["_ITEM_ID"]);

            // The van no longer offers the serial; two seals go to the job.
            Ui.Tap(Ui.Find("vanstock"));
            Assert.Equal("Acme Seal | Quantity:5", Rows("View1"));
            Ui.Pick((AdapterView)Ui.Find("View1"), 0);
            Ui.Type(Ui.Find("NUMBER_PICKER"), "2");
            Ui.Tap(Ui.Find("Msure_BT"));
            Assert.Equal(new[] { 2, 2002 }, new[] { (int)Uploaded("STOCKMOVE", 2)["_DROPOFF_QUANTITY"], (int)Uploaded("STOCKMOVE", 2)["_DROPOFF_CONTACT_ID"] });
            string rows = Rows("listView");
            Assert.Contains("Acme M100 SN-4001 M100-A", rows);
            Assert.Contains("Acme Seal S-10 S-10\nQuantity : 2", rows);
            Ui.Tap(Ui.Find("vanstock"));
            Assert.Equal("Acme Seal | Quantity:3", Rows("View1"));
        }

        [Fact]
        public void AConsignmentAddsToTheVanAndRegistersASerialAtTheChosenContact()
        {
            Jobs();
            Ui.Tap(Ui.Find("jobfilter13"));
            Ui.Tap(Ui.Find("b2"));
            Ui.Type(Ui.Find("EditText02"), "Depot");
            Rows("job_list", 1);
            Ui.Pick((AdapterView)Ui.Find("job_list"), 0);
            Until(() => Device.Top is VAN_STOCK_CONS_CREATE);
            Ui.Pick((AdapterView)Ui.Find("SP_MODEL"), 1);
            Ui.Type(Ui.Find("TB_QTY"), "4");
            Ui.Tap(Ui.Find("CONTEXT_MENU_CONTENT_2"));
            Assert.Contains("Acme Seal | Quantity:9", Rows("View1"));

            Ui.Tap(Ui.Find("buttonC"));
            Assert.True(Device.Scan("SN-9999"), Ui.Screen());
            Until(() => Device.Top is VAN_STOCK_CONS_SERIAL);
            Ui.Type(Ui.Find("TB_MAKE"), "Volt");
            Until(() => ((Spinner)Ui.Find("SP_SELECT1")).Count == 1);
            Ui.Tap(Ui.Find("CONTEXT_MENU_CONTENT_2"));
            Assert.Equal(2003, (int)Uploaded("STOCKITEMCREATE")["_CONTACT_ID"]);
            Assert.Contains("Volt V2 | V2-X(SN-9999)", Rows("View1"));
        }

        [Fact]
        public void AnItemAtTheJobsContactIsTakenOntoTheJob()
        {
            JobStock("Acme Bakery");
            Ui.Tap(Ui.Find("jobstock"));
            Until(() => Rows("QuestionList") == "Volt V2 | V2-X SN-4003");
            Ui.Tap(Ui.Find("T2RIGHT"));
            Assert.True(Device.Scan("SN-4003"), Ui.Screen());
            Press(DialogButtonType.Negative);
            var move = Uploaded("STOCKMOVE");
            Assert.Equal(new[] { 4003, 2001, 2001 }, new[] { (int)move["_ITEM_ID"], (int)move["_PICKUP_CONTACT_ID"], (int)move["_DROPOFF_CONTACT_ID"] });
            Assert.Contains("Volt V2 SN-4003", Rows("listView"));
        }

        [Fact]
        public void ANewJobForAContactTakesTheServersIdAndTheContact()
        {
            // A fix before the PIN screen, which takes the position it starts with.
            Device.Gps(53.80, -1.55);
            Jobs();
            Ui.Tap(Ui.Find("jobfilter14"));
            Ui.Type(Ui.Find("EditText02"), "Ba");
            Assert.False(Requested("GET M=CONTACTLIST"));
            Ui.Type(Ui.Find("EditText02"), "Bakery");
            Rows("job_list", 1);
            Ui.Pick((AdapterView)Ui.Find("job_list"), 0);
            Until(() => Device.Top is CONTACT_NEW_JOB);
            Ui.Tap(Ui.Find("CONTACT_NEW_JOB_AddBu"));
            Press(DialogButtonType.Positive);
            Assert.Equal(2001, (int)Uploaded("JOBNEW")["_CONTACT_ID"]);
            Until(() => BO_Job.GetByBOID(8001) != null);
            Assert.Equal(2001, BO_Job.GetByBOID(8001).JobContactId);

            Ui.Tap(Ui.Find("BT_RESCHEDULE"));
            Ui.Type(Ui.Find("CONTACT_ADDRESS1_VALUE"), "3 High Street");
            Ui.Tap(Ui.Find("MENU_BT2"));
            Until(() => Ui.Screen().Contains("The address was updated."));
            var update = Uploaded("UPDATECONTACT");
            Assert.Equal(new object[] { 2001, "3 High Street" }, new object[] { (int)update["_CONTACT_ID"], (string)update["_STREET"] });

            // A new contact, found by the search afterwards.
            Press(DialogButtonType.Positive);
            Ui.Tap(Ui.Find("BT_ETA"));
            Ui.Tap(Ui.Find("jobfilter14"));
            Ui.Tap(Ui.Find("Button04"));
            Until(() => Requested("GET M=COORDCHECK") && !(Ui.TopDialog is ProgressDialog));
            Ui.Type(Ui.Find("CONTACT_NAME"), "Hilltop Farm");
            Ui.Type(Ui.Find("POPUP_ASSET_NO_STREE"), "9 Hill Lane");
            Ui.Type(Ui.Find("POPUP_TOWN"), "Leeds");
            Ui.Type(Ui.Find("POPUP_PostCode"), "LS1 1AA");
            Ui.Tap(Ui.Find("BT_OK"));
            Until(() => Device.Top is CONTACT_NEW_JOB);
            Assert.Equal("Hilltop Farm", (string)Uploaded("CREATECONTACT")["_NAME"]);
            Ui.Tap(Ui.Find("CONTACT_NEW_JOB_DraftBu"));
            Ui.Tap(Ui.Find("jobfilter14"));
            Ui.Type(Ui.Find("EditText02"), "Hilltop");
            Until(() => Rows("job_list") == "Hilltop Farm");

            // Without a date the office sends the job.
            Ui.Pick((AdapterView)Ui.Find("job_list"), 0);
            Until(() => Device.Top is CONTACT_NEW_JOB);
            Ui.Tap(Ui.Find("CONTACT_NEW_JOB_Bu"));
            Until(() => Rows("joblist").Contains("Hilltop Farm"), 30);
        }
    }
}
