using Android.App;
using Android.Content;
using DeviceStandIn;
using Xunit;

namespace ELRIZA.Tests
{
    /// <summary>
    /// The app on the device stand-in, driven as a user does, against the server replacement.
    /// </summary>
    public class DeviceTests : AppTest
    {
        [Fact]
        public void AFreshDeviceRegistersLogsInByPinAndOpensTheHomeScreen()
        {
            // A fresh start: an empty database and a phone the server does not know.
            Boot("350000000000017");
            Assert.IsType<MAIN_COMPANY>(Device.Top);
            Assert.True(Device.WaitUntil(() => Ui.TopDialog is AlertDialog && !(Ui.TopDialog is ProgressDialog), 15));
            Assert.Contains("This company ID is not known.", Ui.Screen());
            Ui.Press(DialogButtonType.Positive);

            // Back before registering: the PIN screen, without an error; opening the app again asks again.
            Device.Back();
            Assert.IsType<MAIN_SCREEN>(Device.Top);
            Assert.Null(Ui.TopDialog);
            Device.Back();
            Device.Launch();
            Assert.IsType<MAIN_COMPANY>(Device.Top);
            Assert.True(Device.WaitUntil(() => Ui.TopDialog is AlertDialog && !(Ui.TopDialog is ProgressDialog), 15));
            Ui.Press(DialogButtonType.Positive);

            // A code the server does not know: one try, one alert.
            Ui.Type(Ui.Find("COMPANYID"), "NOPE01");
            Ui.Tap(Ui.Find("NEXTBUTTON"));
            Assert.True(Device.WaitUntil(() => Ui.TopDialog is AlertDialog && !(Ui.TopDialog is ProgressDialog), 15));
            Ui.Press(DialogButtonType.Positive);
            Assert.Null(Ui.TopDialog);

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
    }
}
