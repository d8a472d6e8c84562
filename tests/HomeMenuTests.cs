using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using DeviceStandIn;
using ELRIZA.MVC.BO;
using ELRIZA.MVC.SQL;
using Xunit;

namespace ELRIZA.Tests
{
    /// <summary>
    /// The vehicle choice, the home screen's side menu and F-keys, the driver score, the settings and the
    /// tracking of a first session, driven as a user does.
    /// </summary>
    public class HomeMenuTests : AppTest
    {
        static int Open<T>()
        {
            return Device.BackStack.Count(a => a is T);
        }

        [Fact]
        public void PickedVehicleIsAssociatedAndTheHomeScreenOpens()
        {
            // The first login's asset list is read before the sync brings the assets; the second has them.
            LogIn("5678");
            Assert.IsType<ASSET_LIST>(Device.Top);
            Ui.Tap(Ui.Find("BT_OK"));
            Until(() => Device.Top is MAIN_SCREEN);
            Pin("5678");
            Until(() => Device.Top is ASSET_LIST);
            Ui.Pick((AdapterView)Ui.Find("Assetlistview1"), 2);
            Ui.Tap(Ui.Find("BT_CANCEL"));

            Until(() => Device.Top is MAIN_APP_SCREEN && Text("Main_Screen_ID") == "Bob Engineer");
            Until(() => Server.Received("ASSETASSOCIATE").Count == 1);
            Assert.Equal(502, (int)Server.Received("ASSETASSOCIATE")[0]["Body"]["_ASSET_ID"]);
        }

        [Fact]
        public void SideMenuOpensItsScreenOnceAndFKeysDoOnlyTheScreensAction()
        {
            LogIn("1234");
            // Navigation is another app: the home screen is stopped and started again.
            Ui.Tap(Ui.Find("MENU_BT_GPS"));
            Ui.Tap(Ui.Find("Main_Menu_Job_Part"));
            Assert.Equal(1, Open<JOB_LISTL>());

            // F1 is the job list's own "all jobs" filter.
            Device.Key(Keycode.F1);
            Assert.IsType<JOB_LISTL>(Device.Top);

            Ui.Tap(Ui.Find("MENU_HEADER_BT"));
            Ui.Tap(Ui.Find(Ui.Find("activity_menu"), "MENU_BT_MESSAGE"));
            Assert.IsType<MESSAGE_LISTL>(Device.Top);
            Assert.Equal(1, Open<MESSAGE_LISTL>());

            // The messages list's Home, then End shift after another app was in front.
            Ui.Tap(Ui.Find("Menu1btLink1"));
            Until(() => Device.Top is MAIN_APP_SCREEN);
            Ui.Tap(Ui.Find("MENU_BT_GPS"));
            Ui.Tap(Ui.Find("MENU_BT_ENDSHIFT"));
            Assert.True(Device.Top is MAIN_SCREEN, string.Join(",", Device.BackStack.Select(a => a.GetType().Name)));
            Assert.Null(BO_User.GetLastCurrent());
        }

        [Fact]
        public void DriverScorePeriodsAskTheirDaysAndRowsShowTheServersValuesUnderTheirLabels()
        {
            LogIn("1234");
            Ui.Tap(Ui.Find("Footer_DriverScore_Area"));
            Until(() => Device.Top is Driver_Main && !(Ui.TopDialog is ProgressDialog));

            string shown = string.Join("|", Regex.Matches(Ui.Describe(Ui.Find("MAIN")), "TextView(?: \\w+)? \"([^\"]*)\"")
                .Select(m => m.Groups[1].Value));
            foreach (string row in new[] { "Group average|7|.1", "Rank|2|/5", "Distance|312|.4mi", "Speeding|8|.2", "Idling|6|.5",
                "Harsh braking|7|.9", "Acceleration|8|.0", "Cornering|7|.4" })
            {
                Assert.Contains(row, shown);
            }

            // Each reply is kept under the days it was asked for (the home screen's footer asks 30).
            foreach (var period in new[] { ("button3", 1), ("driver_last_week", 7), ("driver_last_two_weeks", 14) })
            {
                Ui.Tap(Ui.Find(period.Item1));
                Until(() => MyDataBase.GetItems<BO_Score>().Any(s => s.NBDAYS == period.Item2));
            }
            Assert.Equal(new[] { 0, 1, 7, 14, 30 }, MyDataBase.GetItems<BO_Score>().Select(s => s.NBDAYS).OrderBy(d => d).ToArray());
        }

        [Fact]
        public void OrientationChosenInSettingsIsSavedOnTheDevice()
        {
            LogIn("1234");
            Ui.Tap(Ui.Find("MENU_BT_LOGOFF"));
            Assert.IsType<Setting_Screen>(Device.Top);

            Ui.Pick((AdapterView)Ui.Find("sp_o"), 1);

            TestSetup.ForgetCurrent();
            Assert.Equal(2, BO_Device.GetCurrent().DeivceOrientation);
        }

        [Fact]
        public void FirstLoginTracksAMovingCourseAsATrip()
        {
            LogIn("1234");
            // North, east, then south: the turn is wider than Alice's HeadingMax, so a point is sent.
            foreach (var fix in new[] { (53.800, -1.550), (53.801, -1.550), (53.801, -1.548), (53.800, -1.548) })
            {
                Device.Gps(fix.Item1, fix.Item2, speed: 12);
            }

            Until(() => Server.Received("TRIP").Count > 0 && Server.Received("TRIPPOINT").Count > 0, 30);
            Assert.Equal(53.8, (double)Server.Received("TRIP")[0]["Body"]["_START_LATITUDE"], 3);
        }
    }
}
