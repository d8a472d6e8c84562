using System.Collections;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Widget;
using DeviceStandIn;
using ELRIZA.MVC.SQL;
using Xunit;

namespace ELRIZA.Tests
{
    /// <summary>
    /// The app on the device stand-in, driven as a user does, against the server replacement.
    /// </summary>
    public class DeviceTests : IClassFixture<ServerFixture>
    {
        [Fact]
        public void AFreshDeviceRegistersLogsInByPinAndOpensTheHomeScreen()
        {
            // A fresh start: an empty database and a phone the server does not know.
            Wipe();
            Device.PhoneDeviceId = "350000000000017";
            Device.Boot(typeof(MAIN_SCREEN).Assembly);
            try
            {
                Assert.IsType<MAIN_COMPANY>(Device.Top);
                Assert.True(Device.WaitUntil(() => Ui.TopDialog is AlertDialog && !(Ui.TopDialog is ProgressDialog), 15));
                Assert.Contains("This company ID is not known.", Ui.Screen());
                Ui.Press(DialogButtonType.Positive);

                Ui.Type(Ui.Find("COMPANYID"), "DEMO01");
                Ui.Tap(Ui.Find("NEXTBUTTON"));
                Assert.True(Device.WaitUntil(() => Device.Top is MAIN_SCREEN, 15));

                // A PIN the server does not know is refused with the alert; the pad is cleared for the next try.
                foreach (string key in new[] { "btp9", "btp9", "btp9", "btp9", "btnlogin" })
                {
                    Ui.Tap(Ui.Find(key));
                }
                Assert.True(Device.WaitUntil(() => Ui.TopDialog is AlertDialog && !(Ui.TopDialog is ProgressDialog), 15), Ui.Screen());
                Assert.Contains("Wrong password", Ui.Screen());
                Ui.Press(DialogButtonType.Positive);
                Assert.IsType<MAIN_SCREEN>(Device.Top);

                foreach (string key in new[] { "btp1", "btp2", "btp3", "btp4", "btnlogin" })
                {
                    Ui.Tap(Ui.Find(key));
                }
                // Alice has a van, so the home screen opens; her two open jobs come with the sync.
                Assert.True(Device.WaitUntil(() => Device.Top is MAIN_APP_SCREEN && Text("Main_Screen_Count") == "2", 30), Ui.Screen());
                Assert.Equal("Alice Driver", Text("Main_Screen_ID"));
            }
            finally
            {
                ShutDown();
            }
        }

        static string Text(string id)
        {
            var view = Ui.Find(id) as TextView;
            return view == null ? null : view.Text;
        }

        class Table
        {
            public string name { get; set; }
        }

        /// <summary>
        /// Empties every table, as a fresh install's database is.
        /// </summary>
        static void Wipe()
        {
            foreach (var table in MyDataBase.GetList<Table>("SELECT name FROM sqlite_master WHERE type = 'table'"))
            {
                MyDataBase.ExecuteQuery("DELETE FROM \"" + table.name + "\"");
            }
            TestSetup.ForgetCurrent();
        }

        /// <summary>
        /// The test process outlives the app: the tracking service's sync loop is stopped (it ends after its
        /// 5 s pause) and may start again on the next boot, the app is killed and its data wiped.
        /// </summary>
        static void ShutDown()
        {
            var services = (IDictionary)typeof(Device).Assembly.GetType("DeviceStandIn.Runtime")
                .GetField("services", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (object service in services.Values)
            {
                var sync = service.GetType().GetField("Server", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(service) as ServerHelperBis;
                sync?.StopServer();
            }
            typeof(IxsaRia.IxsaRiaService).GetField("IsStart", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Device.Wait(6);
            Device.Kill();
            Device.Pump();
            Wipe();
        }
    }
}
