/*
 * Feeds login replies straight into BO_User's reply handler, with no server involved, and checks
 * what ends up in the local database. Login hooks a handler onto the static verify event, sets the
 * code being tried and passes the reply text to DataRep, then unhooks the handler and returns what
 * the event reported. Register gives the device row a customer and device id first. The tests
 * check the stored fields, that only one user is current, that a refusal stores nothing, and how
 * the current expense sheet is found.
 */
using System.Linq;
using ELRIZA.MVC.BO;
using ELRIZA.MVC.SQL;
using Xunit;

namespace ELRIZA.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// A canned reply. The expected values at the first test's field check come from it: the
        /// string SecondMin "30" is stored as the number 30, and NoPrivate true shows up as the
        /// device's Private flag.
        /// </summary>
        const string Reply = "{\"Culture\":\"en-GB\",\"Name\":\"Ann Driver\",\"Id\":41,\"UserId\":7,\"Currency\":\"£\",\"TimeZone\":\"GMT\","
            + "\"Distance\":\"mi\",\"OneJobAtTime\":true,\"DeleteJob\":48,\"ShowJob\":24,\"GroupId\":3,\"ForceVehicleCheck\":false,"
            + "\"QuickVehicleCheck\":false,\"ForceTimeSheetEnd\":false,\"ForceTimeSheet\":false,\"CanEditSheetTime\":true,"
            + "\"CanEditExpTime\":false,\"PrintName\":true,\"EditJob\":true,\"JobIssueWorksheetOptional\":false,\"NoPrivate\":true,"
            + "\"Configuration\":{\"PhoneTrack\":2,\"SecondMin\":\"30\",\"HeadingMax\":45}}";

        /// <summary>
        /// Returns null if the event was never raised, true or false if it was.
        /// </summary>
        static bool? Login(string code, string reply)
        {
            bool? result = null;
            // The delegate is kept in a local so the exact instance that was added can be removed
            // in finally.
            BO_User.VerifyUserResponse handler = r => result = r;
            BO_User.OnVerifyUserResponse += handler;
            try
            {
                TestSetup.ForgetCurrent();
                BO_User.CurCode = code;
                // Called synchronously, so any event fires before the handler is unhooked.
                BO_User.DataRep(reply, null);
            }
            finally
            {
                BO_User.OnVerifyUserResponse -= handler;
            }
            return result;
        }

        static void Register()
        {
            TestSetup.ForgetCurrent();
            // Reuses an existing device row if there is one, otherwise makes a new one.
            var device = BO_Device.GetCurrent() ?? new BO_Device();
            device.CustomerID = "C-1";
            device.DeviceID = "D-1";
            device.save();
        }

        [Fact]
        public void LoginReplyStoresTheUserAndMakesItTheOnlyCurrentOne()
        {
            Register();
            // A user who is already current, so the test can show that the login takes that place
            // from them.
            new BO_User { Code = "L-OTHER", IsCurrent = true }.Save();

            Assert.True(Login("L-1234", Reply));

            var users = MyDataBase.GetItems<BO_User>().ToList();
            var user = users.Single(u => u.Code == "L-1234");
            Assert.Equal(new object[] { "Ann Driver", 41, 7, 3, "£", "mi", true, 48, 24, 2, 30, 45, false },
                new object[] { user.Name, user.User_ID, user.Web_User_ID, user.Group_ID, user.Currency, user.Distance, user.OneJOB,
                    user.NBHOURDEL, user.NBHOURSHOW, user.TrackProfile, user.SecondSendPoint, user.HeadingMax, user.NOASSET });
            Assert.Equal(new[] { "L-1234" }, users.Where(u => u.IsCurrent).Select(u => u.Code).ToArray());
            // The user who was current before keeps a row of their own.
            Assert.Contains(users, u => u.Code == "L-OTHER");
            Assert.Equal(user.Code, BO_User.GetCurrent().Code);
            // Called again so the device row is fetched afresh after the login.
            TestSetup.ForgetCurrent();
            Assert.True(BO_Device.GetCurrent().Private);
        }

        [Fact]
        public void ReplyWithStatusRefusesAndStoresNothing()
        {
            Register();
            int before = MyDataBase.GetItems<BO_User>().Count();

            Assert.False(Login("L-REFUSED", "{\"Status\":\"Error\",\"Error\":\"misc_badCode\"}"));

            Assert.Equal(before, MyDataBase.GetItems<BO_User>().Count());
            Assert.DoesNotContain(MyDataBase.GetItems<BO_User>(), u => u.Code == "L-REFUSED");
        }

        [Fact]
        public void TheCurrentUsersExpenseSheetIsFoundAgainAndAnnouncedOnce()
        {
            Register();
            Assert.True(Login("L-EXP", Reply));
            // The header count before the lookups, so both GetCurrent calls together must add
            // exactly one header.
            int headers = MyDataBase.GetItems<BO_Outbox>().Count(o => o.MessageType == "EXPENSEHEADER");

            var sheet = BO_Expense_Main.GetCurrent();

            Assert.Equal(sheet.ID, BO_Expense_Main.GetCurrent().ID);
            Assert.Equal(headers + 1, MyDataBase.GetItems<BO_Outbox>().Count(o => o.MessageType == "EXPENSEHEADER"));
        }
    }
}
